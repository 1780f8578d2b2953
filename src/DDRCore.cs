/*
 * Models charts and songs for a dance-game database. Each Song owns one Music slot per difficulty,
 * and its constructor points every slot back to that song. Because of this, sorting charts by note
 * counts can fall back to the owning song's name. The comparers implement the non-generic
 * IComparer and cast both arguments to Song or Music. Most of them sort descending by a number and
 * then ascending by name. Distance.LD computes a Levenshtein edit distance between two strings.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Diagnostics;

namespace DDRAnalyzer {
    /**
     * 譜面情報を持った構造体
     * これ単体ではどの曲のものか分からないので注意
     */
    public struct Music {
        public Difficulty difficulty;			// ここの譜面の難易度
        public int level;						// ここの譜面のレベル
        public Notes notes;						// ここの譜面に関する情報
        public string property;					// ここの譜面のpropertyコメント? 変なやつ用
        public Song song;						// 必ずここに自分のいる曲構造体を入れること

        /**
         * 難易度の文字列を取得(TXTデータベースで使われているやつ)
         */
        public string GetDifficultyString() {
            // These labels are the same strings Song.getMusicIndex accepts, so the two convert
            // back and forth. Any other difficulty value yields an empty string.
            switch (difficulty) {
                case Difficulty.Basic:      return "(楽)";
                case Difficulty.Difficult:  return "(踊)";
                case Difficulty.Expert:     return "(激)";
                case Difficulty.Challenge:  return "(鬼)";
                default:                    return "";
            }
        }

        /**
         * 配点合計が一番高いものを探せるようにするために使う
         */
        public int GetWeightedNotes() {
            // Freeze and shock arrows carry points as well as normal notes.
            return notes.normal + notes.freeze + notes.shock;
        }
    }

    /**
     * 曲情報を持った構造体
     */
    public class Song {
        /// <summary>
        /// Sizes the musics array so that each Difficulty up to Challenge, cast to int, is a valid
        /// index.
        /// </summary>
        public const int MAX_MUSICS = (int)Difficulty.Challenge + 1;

        public string name;					// 曲名
        public List<string> nameAlias;      // 曲名の別案(一応まとめとくけど、表示されない)
        public string artist;				// アーティスト
        public BPM bpm;						// BPM(xml用)
        public BPM actualBpm;				// BPM(TXT用)
        public Version version;				// バージョン
        public bool delete;					// XML用
        public Music[] musics;				// この曲の譜面情報

        public Song() {
            name = null;
            nameAlias = null;
            musics = new Music[MAX_MUSICS];
            for (int i = 0; i < MAX_MUSICS; ++i) {
                // Music is a struct, so assigning through the array element writes into the stored
                // value itself. Every slot, filled or not, ends up pointing back to this song.
                musics[i].song = this;
            }
        }

        /**
         * 文字列から譜面のインデックスを取得する
         */
        public int getMusicIndex(string difficulty) {
            switch (difficulty) {
                case "(楽)": return (int)Difficulty.Basic;
                case "(踊)": return (int)Difficulty.Difficult;
                case "(激)": return (int)Difficulty.Expert;
                case "(鬼)": return (int)Difficulty.Challenge;
            }
            // An unknown label fails the assertion only in debug builds. Release builds return -1,
            // which must not be used as an index into musics.
            Debug.Assert(false);
            return -1;
        }

        /**
         * 実際のBPM情報とゲームで表示されるBPMのmin,maxが同値か判定する
         */
        public bool isActualBpmSame() {
            if ((actualBpm.min == bpm.min) && (actualBpm.max == bpm.max)) return true;
            return false;
        }

        /**
         * レベル最大値を返す 譜面がない譜面は無視する
         */
        public int getMaxLevel() {
            // Starting at 0 means absent charts (level 0) never win, and a song with no charts
            // returns 0.
            int level = 0;
            foreach (var m in musics) {
                if (level < m.level) level = m.level;
            }
            return level;
        }

        /**
         * どこかの譜面のpropertyにpが含まれる場合にtrueを返す
         */
        public bool propertyContains(string p) {
            foreach (var m in musics) {
                // A level of 0 marks an absent chart, so its property is ignored even if set.
                if (m.level == 0) continue;
                if (m.property == null) continue;
                if (m.property.Contains(p)) return true;
            }
            return false;
        }
    }

    public class SongVersionComparer : IComparer {
        public int Compare(object x, object y) {
            Song a = (Song)x;
            Song b = (Song)y;
            // Newer, larger versions come first. Ties fall back to String.Compare, which uses
            // culture-sensitive order.
            if (b.version != a.version) return (int)b.version - (int)a.version;
            return String.Compare(a.name, b.name);
        }
    }
    public class SongNameComparer : IComparer {
        public int Compare(object x, object y) {
            Song a = (Song)x;
            Song b = (Song)y;
            return String.Compare(a.name, b.name);
        }
    }
    public class SongArtistComparer : IComparer {
        public int Compare(object x, object y) {
            Song a = (Song)x;
            Song b = (Song)y;
            var r = String.Compare(a.artist, b.artist);
            if (r != 0) return r;
            return String.Compare(a.name, b.name);
        }
    }
    public class SongBPMComparer : IComparer {
        public int Compare(object x, object y) {
            Song a = (Song)x;
            Song b = (Song)y;
            // Higher maximum BPM sorts first. For example, a.max 200 and b.max 150 returns -50, so
            // a comes first.
            if (b.actualBpm.max != a.actualBpm.max) return b.actualBpm.max - a.actualBpm.max;
            return String.Compare(a.name, b.name);
        }
    };

    public class LevelComparer : IComparer {
        public int Compare(object x, object y) {
            Song a = (Song)x;
            Song b = (Song)y;
            int aLevel = a.getMaxLevel();
            int bLevel = b.getMaxLevel();
            // Higher top level sorts first, then ties go by name.
            if (bLevel != aLevel) return bLevel - aLevel;
            return String.Compare(a.name, b.name);
        }
    };

    public class MusicNotesComparer : IComparer {
        public int Compare(object x, object y) {
            Music a = (Music)x;
            Music b = (Music)y;

            // Compares normal, then freeze, then shock counts, each descending. A full tie falls
            // back to the owning song's name, so each Music's song must be set.
            if (b.notes.normal != a.notes.normal) return b.notes.normal - a.notes.normal;
            if (b.notes.freeze != a.notes.freeze) return b.notes.freeze - a.notes.freeze;
            if (b.notes.shock != a.notes.shock) return b.notes.shock - a.notes.shock;

            return String.Compare(a.song.name, b.song.name);
        }
    };

    // [共通クラス] 距離計算用のクラス
    public class Distance {

        // レーべンシュタイン距離
        public static int LD(String s, String t) {
            int n = s.Length;
            int m = t.Length;
            // d[i, j] holds the distance between the first i characters of s and the first j
            // characters of t.
            int[,] d = new int[n + 1, m + 1];

            // Step 1
            if (n == 0) return m;
            // An empty string returns the other string's length, e.g. "" against "abc" gives 3.
            if (m == 0) return n;

            // Step 2
            int i;
            // The first column and row are the cost of deleting or inserting every character up to
            // that point.
            for (i = 0; i <= n; d[i, 0] = i++) ;
            int j;
            for (j = 0; j <= m; d[0, j] = j++) ;

            // Step 3
            for (i = 1; i <= n; i++) {
                //Step 4
                for (j = 1; j <= m; j++) {
                    // Step 5
                    int cost = t.Substring(j - 1, 1) == s.Substring(i - 1, 1) ? 0 : 1;

                    // Step 6
                    d[i, j] = System.Math.Min(System.Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }
            // Example: "ab" against "ac" gives d[1,1]=0, d[1,2]=1 and d[2,1]=1. Then
            // d[2,2]=min(1+1, 1+1, 0+1)=1.
            return d[n, m];
        }
    }
}
