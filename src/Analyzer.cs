/*
 * Reads song data from several text files into one shared list of Song objects and renders that
 * list as wiki-markup tables or as one page file per chart. Analyze runs the parsers in a fixed
 * order: songname.txt creates the songs, and each later file finds its songs through GetSong by
 * exact name, by alias or by near match, then adds aliases, chart properties, artist, BPM, levels,
 * note counts and version. Each Show method copies allList into an array, sorts the copy with its
 * own comparer, filters it directly or through a SongTableConfig, and puts the built text into a
 * TextBox. ShowPages writes files to disk instead of filling a TextBox.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DDRAnalyzer
{
    class Analyzer
    {
        /// <summary>
        /// Filter settings read by GetSongTable. The constructor's defaults let every song through:
        /// the BPM window spans the whole int range, the version window runs from DDR1st to DDRX3,
        /// a '\0' character bound turns that bound off, and an empty property turns the property
        /// test off.
        /// </summary>
        public class SongTableConfig
        {
            /// <summary>
            /// Only each song's actual maximum BPM is tested against this window, on both sides.
            /// </summary>
            public BPM actualBpm;
            public Version verMax;
            public Version verMin;
            /// <summary>
            /// The name and artist bounds are compared with string.Compare against the first
            /// character of the song name or artist, and both ends are inclusive.
            /// </summary>
            public char nameMax;
            public char nameMin;
            public char artMax;
            public char artMin;
            /// <summary>
            /// When this is not empty, a song passes only if its propertyContains returns true for
            /// this text.
            /// </summary>
            public string property;

            public SongTableConfig()
            {
                actualBpm.max = Int32.MaxValue;
                actualBpm.min = Int32.MinValue;
                verMax = Version.DDRX3;
                verMin = Version.DDR1st;
                nameMax = '\0';
                nameMin = '\0';
                artMax = '\0';
                artMin = '\0';
                property = "";
            }
        }

        /// <summary>
        /// Shared song store. Analyze fills it, and each Show method sorts a copy, so the list
        /// keeps its load order. Each call to Analyze appends a fresh set of songs without clearing
        /// it.
        /// </summary>
        public static ArrayList allList = new ArrayList();

        /// <summary>
        /// spMode is handed on to ParseTextFiles.
        /// </summary>
        public static void Analyze(bool spMode)
        {
            ParseTextFiles(allList, spMode);
        }

        public static void Show(TextBox textBox, bool detail, Form1 form, bool allX3)
        {
            // The sort runs on an array copy; GetTable then walks that copy, so the order of the
            // level sections' detail rows follows the song name.
            IComparer comparer = new SongNameComparer();
            Array array = allList.ToArray();
            Array.Sort(array, comparer);

            textBox.Text = GetTable(array, detail, form, allX3);
        }

        /// <summary>
        /// Both version bounds are inclusive, and they are tested with the enum's ordering. For
        /// example, min DDRMAX and max DDRX keep only songs whose version enum value lies between
        /// those two values.
        /// </summary>
        public static void ShowVersion(TextBox textBox, Form1 form, Version min, Version max)
        {
            IComparer comparer = new SongVersionComparer();
            Array array = allList.ToArray();
            Array.Sort(array, comparer);

            SongTableConfig config = new SongTableConfig();
            config.verMax = max;
            config.verMin = min;

            textBox.Text = GetSongTable(array, form, config);
        }

        /// <summary>
        /// Builds two tables, one per property text, from the same sorted array. The second call
        /// appends its own header row after the first table.
        /// </summary>
        public static void ShowProperty(TextBox textBox, Form1 form)
        {
            IComparer comparer = new LevelComparer();
            Array array = allList.ToArray();
            Array.Sort(array, comparer);

            SongTableConfig config = new SongTableConfig();
            config.property = "変拍子";

            textBox.Text = GetSongTable(array, form, config);
            config.property = "連続停止";
            textBox.Text += GetSongTable(array, form, config);
        }

        /// <summary>
        /// Lists only songs whose name starts with a character between min and max inclusive, as
        /// judged by string.Compare.
        /// </summary>
        public static void ShowNAME(TextBox textBox, Form1 form, char min, char max)
        {
            IComparer comparer = new SongNameComparer();
            Array array = allList.ToArray();
            Array.Sort(array, comparer);

            SongTableConfig config = new SongTableConfig();
            config.nameMax = max;
            config.nameMin = min;

            textBox.Text = GetSongTable(array, form, config);
        }

        /// <summary>
        /// Lists songs whose actual maximum BPM lies in min..max. For example, min 150 and max 200
        /// keeps a song with actual BPM 120-180, because only the 180 is tested.
        /// </summary>
        public static void ShowBPM(TextBox textBox, Form1 form, int min, int max)
        {
            IComparer comparer = new SongBPMComparer();
            Array array = allList.ToArray();
            Array.Sort(array, comparer);

            SongTableConfig config = new SongTableConfig();
            config.actualBpm.min = min;
            config.actualBpm.max = max;

            textBox.Text = GetSongTable(array, form, config);
        }

        /// <summary>
        /// Same as ShowNAME, but the bounds are tested against the first character of the artist.
        /// </summary>
        public static void ShowArtist(TextBox textBox, Form1 form, char min, char max)
        {
            IComparer comparer = new SongArtistComparer();
            Array array = allList.ToArray();
            Array.Sort(array, comparer);

            SongTableConfig config = new SongTableConfig();
            config.artMax = max;
            config.artMin = min;

            textBox.Text = GetSongTable(array, form, config);
        }

        public static void ShowNotes(TextBox textBox, Form1 form, int threshold)
        {
            IComparer comparer = new MusicNotesComparer();
            ArrayList list = new ArrayList();

            int maxNotes = 0, minNotes = 0;
            // Picks a half-open band on the normal note count: 0 selects 300 and up, 1 selects 200
            // to 299, and 2 selects 0 to 199. Any other value leaves both bounds at 0, and then no
            // chart passes the test minNotes <= n < 0.
            switch (threshold)
            {
                case 0:
                    maxNotes = Int32.MaxValue;
                    minNotes = 300;
                    break;
                case 1:
                    maxNotes = 300;
                    minNotes = 200;
                    break;
                case 2:
                    maxNotes = 200;
                    minNotes = 0;
                    break;
            }

            // Collects Music entries rather than songs, so one song can give several rows. A level
            // of 0 marks a chart that does not exist. Deleted songs are still collected here and
            // are dropped later in GetNotesTable.
            foreach (Song song in allList)
                for (int i = 0; i < Song.MAX_MUSICS; i++)
                {
                    Music music = song.musics[i];
                    if (music.level == 0)
                        continue;
                    int normalNotes = music.notes.normal;
                    if (minNotes <= normalNotes && normalNotes < maxNotes)
                        list.Add(music);
                }

            Array array = list.ToArray();
            Array.Sort(array, comparer);

            textBox.Text = GetNotesTable(array, form);
        }

        public static void ShowPages(Form1 form)
        {
            // Writes one page file for each chart whose level equals the form's number, deleted
            // songs included. Each file goes into a folder named after that level.
            int level = (int)form.numericUpDown1.Value;

            foreach (Song song in allList)
            {
                foreach (Music music in song.musics)
                {
                    if (music.level == level)
                    {
                        // The page opens with a one-row table: title with '/' replaced by a space,
                        // artist, displayed BPM, notes / freeze with shock in parentheses when it
                        // is not 0, and a deleted marker cell.
                        string page = "|TITLE|ARTIST|BPM|NOTES / FRE|ETC|\r\n";
                        page = page + "|" + song.name.Replace('/', ' ') + "|";
                        page = page + song.artist + "|";
                        if (song.bpm.min == song.bpm.max)
                        {
                            page += song.bpm.min.ToString();
                        }
                        else
                        {
                            page = page + song.bpm.min.ToString() + "-" + song.bpm.max.ToString();
                        }
                        // The actual BPM range is added on a second line of the cell only when
                        // isActualBpmSame reports a difference from the displayed range.
                        if (!song.isActualBpmSame())
                        {
                            page = page + "&br()(" + song.actualBpm.min.ToString() + "-" + song.actualBpm.max.ToString() + ")";
                        }
                        page += "|";
                        if (music.notes.shock != 0)
                        {
                            page = page + music.notes.normal.ToString() + " / " +
                                music.notes.freeze.ToString() + " (" + music.notes.shock.ToString() + ")|";
                        }
                        else
                        {
                            page = page + music.notes.normal.ToString() + " / " +
                                music.notes.freeze.ToString() + "|";
                        }
                        if (song.delete)
                        {
                            page += "削除曲|";
                        }
                        else
                        {
                            page += "|";
                        }

                        page += "\r\n\r\n";
                        page += "* 属性\r\n-\r\n\r\n//* 譜面\r\n* 動画\r\n&youtube(){425,350}\r\n\r\n//*プレイ動画\r\n//&youtube(){425,350}\r\n";
                        page += "* 解説\r\n#comment()\r\n\r\n";
                        page += "* コメント(私的なことや感想はこちら)\r\n#comment()\r\n";

                        // The file name is the song name with '/' replaced by a space, plus the
                        // difficulty string. This is the same page name that GetTable,
                        // GetSongTable and GetNotesTable use in their links.
                        WriteTextFile(song.name.Replace('/', ' ') + music.GetDifficultyString() + ".txt", level, page);
                    }
                }
            }
        }

        /// <summary>
        /// The order matters. songname.txt must create the songs first, and aliases must load
        /// before the wiki files, so that GetSong can match names written differently. notes.txt
        /// runs last, so its version overwrites the DDRX3 that x3.txt may set.
        /// </summary>
        private static void ParseTextFiles(ArrayList list, bool spMode)
        {
            ParseListFile(list, "songname.txt");
            ParseAliasFile(list, "alias.txt");
            ParsePropertyFile(list, "property.txt");
            ParseWikiFile(list, "x3.txt", true);
            ParseWikiFile(list, "x3old.txt", false);
            ParseWikiNoteFile(list, "notes.txt", false);
        }

        private static void ParseListFile(ArrayList list, string fileName)
        {
            // Code page 932 is Shift-JIS. Each trimmed line becomes one song, and a line is
            // dropped when the same text has already been read, so the songs keep the order of
            // their first appearance.
            StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding(932));
            string line = null;
            ArrayList distinctlist = new ArrayList();
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (!distinctlist.Contains(line))
                    distinctlist.Add(line);
            }
            reader.Close();

            foreach (string name in distinctlist)
            {
                Song song = new Song();
                song.name = name;
                list.Add(song);
            }
        }

        private static void ParseAliasFile(ArrayList list, string fileName)
        {
            // UTF-16 file made of blocks. The first line of a block names the song, each later
            // line is an alias for it, and a blank line closes the block.
            StreamReader reader = new StreamReader(fileName, Encoding.Unicode);
            string line = null;
            string songName = null;
            while ((line = reader.ReadLine()) != null)
            {
                // Resetting songName makes the next non-blank line the header of a new block.
                if (line == "")
                {
                    songName = null;
                    continue;
                }
                if (songName == null)
                {
                    songName = line;
                    continue;
                }

                // The block header is itself resolved through GetSong, so it can match by name, by
                // an earlier alias or by near match. An alias listed twice is stored once.
                Song song = GetSong(list, songName);
                if (song.nameAlias == null)
                    song.nameAlias = new List<string>();
                if (!song.nameAlias.Contains(line))
                    song.nameAlias.Add(line);
            }
            reader.Close();
        }

        private static void ParsePropertyFile(ArrayList list, string fileName)
        {
            StreamReader reader = new StreamReader(fileName, Encoding.Unicode);
            string line = null;
            while ((line = reader.ReadLine()) != null)
            {
                // Only table rows that split into 7 parts are used; the empty texts before the
                // first '|' and after the last '|' count among the 7. A row whose second part
                // contains "VER" is a header and is skipped.
                string[] split = line.Split('|');
                if (split.Length != 7)
                    continue;
                if (split[1].Contains("VER"))
                    continue;

                // The cell is cut by position: its first 2 and last 5 characters are dropped to
                // give the song name, and the 3 characters just before the last 2 give the chart
                // code. For example, a cell 20 characters long yields name characters 2 to 14 and
                // code characters 15 to 17. The code is passed to getMusicIndex to choose the
                // chart, and part 5 becomes that chart's property.
                int length = split[2].Length;
                string song = split[2].Substring(2, length - 7);
                string mix = split[2].Substring(length - 5, 3);
                Song s = GetSong(list, song);
                s.musics[s.getMusicIndex(mix)].property = split[5];
            }
            reader.Close();
        }

        private static void ParseWikiFile(ArrayList list, string fileName, bool x3)
        {
            // Reads Shift-JIS wiki table rows and sets the artist, displayed and actual BPM, and
            // the four chart levels. Lines starting with "//" are skipped.
            StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding(932));
            string line = null;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.StartsWith("//"))
                {
                    continue;
                }
                // When x3 is true, everything up to and including the first '|' is dropped before
                // the line is split, so both files must end up with 16 parts.
                if (x3)
                    line = line.Substring(line.IndexOf('|') + 1);

                string[] split = line.Split('|');
                if (split.Length != 16)
                {
                    continue;
                }
                // Header rows, empty name cells, and name cells that are only "~" or ">" hold no
                // song and are skipped.
                if (split[1] == "曲名")
                {
                    continue;
                }
                if (split[1] == "~")
                {
                    continue;
                }
                if (split[1] == "")
                {
                    continue;
                }
                if (split[1] == ">")
                {
                    continue;
                }

                // The name cell is entity-decoded so that it can match songname.txt. A song found
                // nowhere is still built here, logged, and added to the list at the end of this
                // pass.
                string songName = convertName(split[1]);
                Song song = GetSong(list, songName);
                bool add = false;
                if (song == null)
                {
                    Debug.WriteLine("No song name in songname.txt " + songName);
                    song = new Song();
                    song.name = songName;
                    add = true;
                }
                song.artist = split[2];
                // This test uses the file name, not the x3 flag, so only a file named exactly
                // "x3.txt" sets the DDRX3 version.
                if (fileName == "x3.txt")
                    song.version = Version.DDRX3;

                if (split[4].Contains("&br"))
                {
                    // The break is written either as "&br;" or as "&br()".
                    string br = split[4].Contains("&br;") ? "&br;" : "&br()";
                    int index = split[4].IndexOf(br);
                    split[4] = split[4].Substring(0, index) + split[4].Substring(index + br.Length, split[4].Length - index - br.Length);
                }

                // After any break is removed, text in parentheses is the actual BPM and the rest
                // is the displayed BPM. For example, "100-200(150)" gives actual 150-150 and
                // displayed 100-200. Without parentheses both actual values start at -1.
                int bracket1 = split[4].IndexOf('(');
                int bracket2 = split[4].LastIndexOf(')');
                if (bracket1 != -1 && bracket2 != -1)
                {
                    string actualbpm = split[4].Substring(bracket1 + 1, bracket2 - bracket1 - 1);
                    song.actualBpm = ParseBPM(actualbpm);
                    split[4] = split[4].Substring(0, bracket1) + split[4].Substring(bracket2 + 1);
                }
                else
                    song.actualBpm.min = song.actualBpm.max = -1;


                song.bpm = ParseBPM(split[4]);
                // A -1 here, whether set above or returned by ParseBPM for a side it could not
                // read, is replaced by the same side of the displayed BPM. With no parentheses,
                // the actual BPM therefore equals the displayed BPM.
                if (song.actualBpm.min == -1)
                {
                    song.actualBpm.min = song.bpm.min;
                }
                if (song.actualBpm.max == -1)
                {
                    song.actualBpm.max = song.bpm.max;
                }

                // Parts 11 to 14 hold the four difficulty levels in a fixed order. Slots 0 to 3 of
                // musics are given both the difficulty and the level here, and the later passes
                // rely on that mapping.
                song.musics[0].difficulty = Difficulty.Basic;
                song.musics[0].level = ParseLevel(split[11]);
                song.musics[1].difficulty = Difficulty.Difficult;
                song.musics[1].level = ParseLevel(split[12]);
                song.musics[2].difficulty = Difficulty.Expert;
                song.musics[2].level = ParseLevel(split[13]);
                song.musics[3].difficulty = Difficulty.Challenge;
                song.musics[3].level = ParseLevel(split[14]);

                // A new song joins the list only after all its fields are set. Later rows in the
                // same file can then find it through GetSong.
                if (add) list.Add(song);
            }
            reader.Close();
        }

        /// <summary>
        /// Reads "min-max" or a single number. For example, "150-200" gives 150/200 and "150" gives
        /// 150/150. Text that is not a number gives -1/-1, a side that does not parse gives -1 for
        /// that side ("-200" gives -1/200), and more than one '-' gives 0/0.
        /// </summary>
        private static BPM ParseBPM(string bpm)
        {
            BPM result;
            if (bpm.Contains("-"))
            {
                string[] split = bpm.Split('-');
                if (split.Length == 2)
                {
                    if (!Int32.TryParse(split[0], out result.min))
                        result.min = -1;
                    if (!Int32.TryParse(split[1], out result.max))
                        result.max = -1;
                }
                else
                    result.max = result.min = 0;
            }
            else
            {
                if (!Int32.TryParse(bpm, out result.min))
                    result.max = result.min = -1;
                else
                    result.max = result.min;
            }
            return result;
        }

        /// <summary>
        /// Reads UTF-16 rows with 12 parts. Folder rows change the current version, and song rows
        /// take that version, the delete flag, and note counts from parts 7 to 10. Header rows,
        /// rows whose part 2 is "Be" and rows whose part 11 is "c" are skipped.
        /// </summary>
        private static void ParseWikiNoteFile(ArrayList list, string fileName, bool delete)
        {
            // Songs listed before any folder row get DDRX3. After that, each song takes the
            // version of the nearest folder row above it.
            Version currentVersion = Version.DDRX3;
            StreamReader reader = new StreamReader(fileName, Encoding.Unicode);
            string line = null;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.StartsWith("//"))
                {
                    continue;
                }

                string[] split = line.Split('|');

                if (split.Length != 12)
                {
                    continue;
                }
                if (split[1] == "曲名")
                {
                    continue;
                }
                if (split[2] == "Be")
                {
                    continue;
                }
                if (split[11] == "c")
                {
                    continue;
                }

                Song song = null;
                bool folder = false;
                // A row is treated as a folder heading when its decoded part 10 contains the
                // folder word. That same part is then passed to SetCurrentVersion.
                if (!convertName(split[10]).Contains("フォルダ"))
                {
                    // A "COLOR(...):" style prefix on the name is cut at the first ':' so that
                    // only the name is left for matching.
                    if (split[1].Contains("COLOR("))
                    {
                        int i = split[1].IndexOf(':');
                        if (i != -1)
                            split[1] = split[1].Substring(i + 1);
                    }
                    song = GetSong(list, convertName(split[1]));
                }
                else
                    folder = true;

                if (song != null)
                {
                    // These writes replace whatever earlier files set for the version and the note
                    // counts of all four charts.
                    song.version = currentVersion;
                    song.delete = delete;
                    song.musics[0].notes = ParseNotes(split[7]);
                    song.musics[1].notes = ParseNotes(split[8]);
                    song.musics[2].notes = ParseNotes(split[9]);
                    song.musics[3].notes = ParseNotes(split[10]);
                }
                else
                {
                    if (folder)
                        currentVersion = SetCurrentVersion(currentVersion, split[10]);
                    else
                        Debug.WriteLine(split[1]);
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Pulls the number out of a level cell that may be wrapped in wiki markup; "-" and an
        /// empty cell mean no chart and give 0. For example, "''9''" gives 9, and "COLOR(red):12"
        /// gives 12 because the text after the last ':' is kept.
        /// </summary>
        public static int ParseLevel(string str)
        {
            if (str == "-")
                return 0;
            if (str == "")
                return 0;

            int begin;
            int end;
            if (str.Contains("&color"))
            {
                // IndexOf returns -1 when the text is not found, and -1 + 2 gives 1, so begin == 1
                // means the cell has no "''" pair.
                begin = str.IndexOf("''") + 2;
                if (begin != 1)
                {
                    end = str.IndexOf("''", begin);
                    str = str.Substring(begin, end - begin);
                }
                else
                {
                    // Colored cells without "''" are read after the last ';' when they contain
                    // "SA", and between the first '{' and the next '}' otherwise.
                    if (str.Contains("SA"))
                    {
                        begin = str.LastIndexOf(";");
                        str = str.Substring(begin + 1);
                    }
                    else
                    {
                        begin = str.IndexOf("{") + 1;
                        end = str.IndexOf("}", begin);
                        str = str.Substring(begin, end - begin);
                    }
                }
            }
            else
            {
                begin = str.IndexOf("''") + 2;
                if (begin != 1)
                {
                    end = str.IndexOf("''", begin);
                    str = str.Substring(begin, end - begin);
                }
                else
                {
                    // When there is no ':', LastIndexOf gives -1, so the whole string is parsed.
                    begin = str.LastIndexOf(":");
                    str = str.Substring(begin + 1);
                }
            }

            // Int32.Parse throws on anything left over that is not a whole number. None of the
            // callers here catch that exception.
            return Int32.Parse(str);
        }

        /// <summary>
        /// Comma-separated variant of the note reader: a row must have 11 or 16 fields. spMode
        /// chooses note columns 2 to 5; otherwise columns 6 to 9 are used.
        /// </summary>
        private static void ParseNoteFile(ArrayList list, string fileName, bool spMode, bool delete)
        {
            Version currentVersion = Version.DDRX3;
            StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding(932));
            string line = null;
            while ((line = reader.ReadLine()) != null)
            {
                string[] split = line.Split(',');

                if (split.Length != 11 && split.Length != 16)
                {
                    continue;
                }
                if (split[0] == "曲名")
                {
                    continue;
                }
                if (split[1] == "Be")
                {
                    continue;
                }

                Song song = null;
                if (!convertName(split[0]).Contains("フォルダ"))
                {
                    song = GetSong(list, convertName(split[0]));
                }

                if (song != null)
                {
                    song.version = currentVersion;
                    song.delete = delete;
                    if (spMode)
                    {
                        song.musics[0].notes = ParseNotes(split[2]);
                        song.musics[1].notes = ParseNotes(split[3]);
                        song.musics[2].notes = ParseNotes(split[4]);
                        song.musics[3].notes = ParseNotes(split[5]);
                    }
                    else
                    {
                        song.musics[0].notes = ParseNotes(split[6]);
                        song.musics[1].notes = ParseNotes(split[7]);
                        song.musics[2].notes = ParseNotes(split[8]);
                        song.musics[3].notes = ParseNotes(split[9]);
                    }
                }
                else
                {
                    // Every row that does not resolve to a song is offered to SetCurrentVersion,
                    // not only folder rows. Unknown text is logged there, and the current version
                    // stays as it was.
                    currentVersion = SetCurrentVersion(currentVersion, split[0]);
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Keeps the text after the last ':' and matches it exactly against the known folder
        /// headings, some of which have more than one spelling. Unknown text is logged and returns
        /// the version that was passed in.
        /// </summary>
        private static Version SetCurrentVersion(Version current, string s)
        {
            int i = s.LastIndexOf(':');
            if (i != -1)
                s = s.Substring(i + 1);
            switch (s)
            {
                case "DDR X3 vs 2ndMIX フォルダ":
                case "DDR X3 vs 2ndMIX フォルダ (CROSSOVER DDR)":
                    current = Version.DDRX3;
                    break;
                case "DDR X2 フォルダ":
                    current = Version.DDRX2;
                    break;
                case "DDR X フォルダ":
                case "Ｘ-Specials（DDR 1st～EXTREME フォルダ）":
                    current = Version.DDRX;
                    break;
                case "SuperNOVA2フォルダ":
                    current = Version.DDRSuperNova2;
                    break;
                case "SuperNOVAフォルダ":
                    current = Version.DDRSuperNova;
                    break;
                case "EXTREMEフォルダ":
                    current = Version.DDRExtreme;
                    break;
                case "DDR MAX2 フォルダ":
                case "DDRMAX2 フォルダ":
                    current = Version.DDRMAX2;
                    break;
                case "DDR MAX フォルダ":
                case "DDRMAX フォルダ":
                    current = Version.DDRMAX;
                    break;
                case "DDR 5thMIX フォルダ":
                    current = Version.DDR5th;
                    break;
                case "DDR 4thMIX フォルダ":
                    current = Version.DDR4th;
                    break;
                case "DDR 3rdMIX フォルダ":
                    current = Version.DDR3rd;
                    break;
                case "DDR 2ndMIX フォルダ":
                case "DDR 2ndREMIX フォルダ":
                    current = Version.DDR2nd;
                    break;
                case "DDR 1st フォルダ":
                    current = Version.DDR1st;
                    break;
                default:
                    Debug.WriteLine(s);
                    break;
            }
            return current;
        }

        /// <summary>
        /// Short label for the VER column. A version not listed here gives an empty string.
        /// </summary>
        private static string GetVersionString(Version ver)
        {
            switch (ver)
            {
                case Version.DDR1st:
                    return "1st";
                case Version.DDR2nd:
                    return "2nd";
                case Version.DDR3rd:
                    return "3rd";
                case Version.DDR4th:
                    return "4th";
                case Version.DDR5th:
                    return "5th";
                case Version.DDRMAX:
                    return "MAX";
                case Version.DDRMAX2:
                    return "MAX2";
                case Version.DDRExtreme:
                    return "EXT";
                case Version.DDRSuperNova:
                    return "SN";
                case Version.DDRSuperNova2:
                    return "SN2";
                case Version.DDRX:
                    return "X";
                case Version.DDRX2:
                    return "X2";
                case Version.DDRX3:
                    return "X3";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Reads "normal/freeze" or "normal/freeze(shock)". For example, "350/12(5)" gives 350, 12
        /// and 5. "-", "/" and "/()" give all zeros, and so does any text that does not split into
        /// exactly two parts around '/'.
        /// </summary>
        public static Notes ParseNotes(string str)
        {
            Notes result;
            result.normal = 0;
            result.freeze = 0;
            result.shock = 0;

            if (str == "-" || str == "/" || str == "/()")
                return result;

            string[] split = str.Split('/');
            if (split.Length == 2)
            {
                result.normal = Int32.Parse(split[0]);
                if (!Int32.TryParse(split[1], out result.freeze))
                {
                    // Splitting "12(5)" on '(' and ')' gives "12", "5" and "", so the first two
                    // pieces are the freeze count and the shock count.
                    string[] split2 = split[1].Split(new char[2] { '(', ')' });
                    result.freeze = Int32.Parse(split2[0]);
                    result.shock = Int32.Parse(split2[1]);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks for an exact match on the name or any alias first, in list order, and returns the
        /// first match.
        /// </summary>
        private static Song GetSong(ArrayList list, string songName)
        {
            foreach (Song song in list)
            {
                if (songName == song.name)
                    return song;
                if (song.nameAlias != null)
                    foreach (string alt in song.nameAlias)
                    {
                        if (songName == alt)
                        {
                            return song;
                        }
                    }
            }

            // With no exact match, keeps the song with the lowest Distance.LD value between the
            // upper-cased names; the first song wins a tie. An empty list leaves distance at
            // Int32.MaxValue, and the method returns null.
            int distance = Int32.MaxValue;
            Song songReturn = null;
            foreach (Song song in list)
            {
                int d = Distance.LD(songName.ToUpper(), song.name.ToUpper());
                if (d < distance)
                {
                    distance = d;
                    songReturn = song;
                }
            }
            // The allowed distance is a third of the searched name's length, capped at 10. For
            // example, a 12-character name allows 4, and a 45-character name allows 10 instead of
            // 15. Accepted near matches are logged.
            int threshold = songName.Length / 3;
            if (threshold > 10)
                threshold = 10;
            if (distance <= threshold)
            {
                Debug.WriteLine(songReturn.name + "\r\n" + songName + "\r\n");
                return songReturn;
            }
            return null;
        }

        /// <summary>
        /// The folder is the level number, relative to the working directory, and it is created if
        /// missing. On any exception the name is retried with ':', '"' and '?' replaced by
        /// full-width forms.
        /// </summary>
        private static void WriteTextFile(string fileName, int level, string page)
        {
            try
            {
                string directory = level.ToString();
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                StreamWriter writer = new StreamWriter(directory + "\\" + fileName);
                writer.Write(page);
                writer.Close();
            }
            catch (Exception)
            {
                string s = fileName.Replace(':', '：');
                s = s.Replace('"', '”');
                s = s.Replace('?', '？');
                // Nothing left to replace: retrying the same name would recurse without end.
                if (s == fileName)
                    throw;
                WriteTextFile(s, level, page);
            }
        }

        /// <summary>
        /// Builds the level overview text. It uses one level from numericUpDown1, or levels 19 down
        /// to 1 when allX3 is set. Each level gets a summary (chart counts per difficulty,
        /// min/max/average notes, min/max/average BPM) or an allX3 heading, followed by detail rows
        /// or a plain list of links.
        /// </summary>
        private static string GetTable(Array list, bool detail, Form1 form, bool allX3)
        {
            string text = "";
            int maxLevel = (int)form.numericUpDown1.Value;
            int minLevel = (int)form.numericUpDown1.Value;
            if (allX3)
            {
                maxLevel = 19;
                minLevel = 1;
            }

            // All counters and the min/max holders are reset for each level, so every summary
            // covers only charts of that one level.
            for (int level = maxLevel; level >= minLevel; level--)
            {
                int maxNormalNotes = Int32.MinValue;
                int minNormalNotes = Int32.MaxValue;
                int sumWeightedNotes = 0;

                int sumWeightedNotesAll = 0;
                int sumBpmMid = 0;
                int basic = 0, difficult = 0, expert = 0, challenge = 0;
                int countAll = 0;

                string maxName = "";
                string minName = "";

                int maxBpm = Int32.MinValue;
                int minBpm = Int32.MaxValue;

                int count = 0;
                string maxBpmName = "";
                string minBpmName = "";

                foreach (Song song in list)
                {
                    // Deleted songs are left out of all counts and averages.
                    if (song.delete)
                        continue;
                    foreach (Music music in song.musics)
                    {
                        if (music.level != 0)
                        {
                            if (music.notes.normal != 0)
                            {
                                countAll++;
                                sumWeightedNotesAll += music.GetWeightedNotes();
                            }
                        }

                        // The difficulty counts include charts with no note count, but the note
                        // statistics below use only charts whose normal count is not 0.
                        if (music.level == level)
                        {
                            switch (music.difficulty)
                            {
                                case Difficulty.Basic:
                                    basic++;
                                    break;
                                case Difficulty.Difficult:
                                    difficult++;
                                    break;
                                case Difficulty.Expert:
                                    expert++;
                                    break;
                                case Difficulty.Challenge:
                                    challenge++;
                                    break;
                            }

                            if (music.notes.normal != 0)
                            {
                                count++;
                                sumWeightedNotes += music.GetWeightedNotes();
                                // Adds the midpoint of the displayed BPM range, not the actual
                                // BPM, over the same charts as count.
                                sumBpmMid += (song.bpm.min + song.bpm.max) / 2;
                                if (maxNormalNotes < music.notes.normal)
                                {
                                    maxNormalNotes = music.notes.normal;
                                    maxName = music.song.name + music.GetDifficultyString();
                                }
                                if (minNormalNotes > music.notes.normal)
                                {
                                    minNormalNotes = music.notes.normal;
                                    minName = music.song.name + music.GetDifficultyString();
                                }
                            }

                            // The BPM extremes use the displayed range and include charts with a
                            // note count of 0. For example, a 100-200 song sets both the max and
                            // the min if no other chart goes beyond it.
                            if (maxBpm < song.bpm.max)
                            {
                                maxBpm = song.bpm.max;
                                maxBpmName = music.song.name + music.GetDifficultyString();
                            }
                            if (minBpm > song.bpm.min)
                            {
                                minBpm = song.bpm.min;
                                minBpmName = music.song.name + music.GetDifficultyString();
                            }
                        }
                    }
                }

                // Integer division truncates the averages. For example, two charts with BPM
                // midpoints 127 and 150 give 138, and 127 itself comes from (100 + 155) / 2.
                int notesAvg = count != 0 ? sumWeightedNotes / count : 0;
                int bpmMidAvg = count != 0 ? sumBpmMid / count : 0;
                int wnAvgAll = countAll != 0 ? sumWeightedNotesAll / countAll : 0;
                if (allX3)
                {
                    text += "\r\n\r\n**足" + level.ToString() + "\r\n";
                }
                else
                {
                    text += "|>|>|>|BGCOLOR(#F0F0F0):CENTER:曲数|>|>|BGCOLOR(#F0F0F0):CENTER:NOTES|>|>|BGCOLOR(#F0F0F0):CENTER:BPM|\r\n";
                    text += "|BGCOLOR(#FFFCDE):CENTER:楽|BGCOLOR(#FFD2D2):CENTER:踊|BGCOLOR(#CAFFD6):CENTER:激|BGCOLOR(#EDD9FF):CENTER:鬼|BGCOLOR(#FAFAFA):最小|BGCOLOR(#FAFAFA):最大|BGCOLOR(#FAFAFA):平均|BGCOLOR(#FAFAFA):最小|BGCOLOR(#FAFAFA):最大|BGCOLOR(#FAFAFA):平均|\r\n";
                    text += "|CENTER:" + basic + "|CENTER:"
                                   + difficult + "|CENTER:"
                                   + expert + "|CENTER:"
                                   + challenge + "|CENTER:&tooltip(" + minNormalNotes + "){" + minName + "}|CENTER:&tooltip(" + maxNormalNotes
                                   + "){" + maxName + "}|CENTER:" + notesAvg + "|";
                    text += "CENTER:&tooltip(" + minBpm + "){" + minBpmName + "}|CENTER:&tooltip(" + maxBpm + "){" + maxBpmName + "}|CENTER:" + bpmMidAvg + "|\r\n\r\n";
                }

                // Detail mode lists one row per chart of this level. In allX3 mode only songs with
                // version DDRX3 are listed.
                if (detail)
                {
                    text = text + "|BGCOLOR(#F0F0F0):VER|BGCOLOR(#F0F0F0):曲名|BGCOLOR(#F0F0F0):BPM|BGCOLOR(#F0F0F0):NOTES /&BR()FRE (SA)|BGCOLOR(#F0F0F0):属性|\r\n";
                    foreach (Song song in list)
                    {
                        if (allX3 && song.version != Version.DDRX3)
                            continue;
                        if (song.delete)
                            continue;
                        foreach (Music music in song.musics)
                        {
                            if (music.level == level)
                            {
                                GetTableLinePC(ref text, song, music);
                            }
                        }
                    }
                    // Outside allX3 mode, deleted songs get a separate section after the main
                    // rows.
                    if (!allX3)
                    {
                        text = text + "\r\n\r\n** 削除曲\r\n";
                        text = text + "|BGCOLOR(#F0F0F0):VER|BGCOLOR(#F0F0F0):曲名|BGCOLOR(#F0F0F0):BPM|BGCOLOR(#F0F0F0):NOTES /&BR()FRE (SA)|BGCOLOR(#F0F0F0):属性|\r\n";
                        foreach (Song song in list)
                        {
                            if (!song.delete)
                                continue;

                            foreach (Music music in song.musics)
                            {
                                if (music.level == level)
                                {
                                    GetTableLinePC(ref text, song, music);
                                }
                            }
                        }
                    }
                }
                else
                    foreach (Song song in list)
                    {
                        // Without detail, each chart of this level is listed as a link to its
                        // page, whose name matches the files ShowPages writes.
                        if (song.delete)
                            continue;

                        foreach (Music music in song.musics)
                        {
                            if (music.level == level)
                            {
                                string str = "[[" + song.name.Replace('/', ' ') + music.GetDifficultyString() + "]]";
                                str += "\r\n";
                                text += str;
                            }
                        }
                    }
            }

            return text;
        }

        /// <summary>
        /// Appends one detail row to str: version label, page link, displayed BPM (with the actual
        /// range on a second line when it differs), notes / freeze with shock in parentheses when
        /// it is not 0, and the chart's property.
        /// </summary>
        private static void GetTableLinePC(ref string str, Song song, Music music)
        {
            string text = "|" + GetVersionString(song.version) + "|";

            text = text + "[[" + song.name.Replace('/', ' ') + music.GetDifficultyString() + "]]|";

            if (song.bpm.min == song.bpm.max)
            {
                text += song.bpm.min.ToString();
            }
            else
            {
                text = text + song.bpm.min.ToString() + "-" + song.bpm.max.ToString();
            }
            if (!song.isActualBpmSame())
            {
                text = text + "&br()(" + song.actualBpm.min.ToString() + "-" + song.actualBpm.max.ToString() + ")";
            }
            text += "|";
            text = text + music.notes.normal.ToString() + " / " +
                music.notes.freeze.ToString();
            if (music.notes.shock != 0)
            {
                text = text + " (" + music.notes.shock.ToString() + ")|";
            }
            else
            {
                text += "|";
            }
            text = text + music.property + "|";
            text += "\r\n";
            str = str + text;
        }

        /// <summary>
        /// Each song passes every active filter in turn or is skipped. A passing song gives one
        /// row: version, name and artist with breaks inserted by insertBR, BPM, and one cell per
        /// chart.
        /// </summary>
        private static string GetSongTable(Array list, Form1 form, SongTableConfig conf)
        {
            string text = "|BGCOLOR(#F0F0F0):VER|BGCOLOR(#F0F0F0):曲名|BGCOLOR(#F0F0F0):Artist|BGCOLOR(#F0F0F0):BPM|BGCOLOR(#FFF9BD):CENTER:楽|BGCOLOR(#FFA4A4):CENTER:踊|BGCOLOR(#95FFAD):CENTER:激|BGCOLOR(#DBB3FF):CENTER:鬼|\r\n";
            foreach (Song song in list)
            {
                if (song.delete)
                    continue;
                // Only the actual maximum BPM is tested. For example, with the window 150..200, a
                // song whose actual BPM is 120-210 is dropped because 210 > 200.
                if (song.actualBpm.max < conf.actualBpm.min || conf.actualBpm.max < song.actualBpm.max)
                    continue;
                if (song.version < conf.verMin || conf.verMax < song.version)
                    continue;
                // string.Compare on the first character: a song passes when that character sorts
                // between nameMin and nameMax inclusive. A '\0' bound skips its test.
                if (conf.nameMax != 0 && string.Compare(conf.nameMax.ToString(), song.name[0].ToString()) < 0)
                    continue;
                if (conf.nameMin != 0 && string.Compare(conf.nameMin.ToString(), song.name[0].ToString()) > 0)
                    continue;
                if (conf.artMax != 0 && string.Compare(conf.artMax.ToString(), song.artist[0].ToString()) < 0)
                    continue;
                if (conf.artMin != 0 && string.Compare(conf.artMin.ToString(), song.artist[0].ToString()) > 0)
                    continue;
                if (conf.property != "" && !song.propertyContains(conf.property))
                    continue;

                string str = "|" + GetVersionString(song.version) + "|";
                str = str + insertBR(song.name.Replace('/', ' '), 30) + "|";
                // A known artist string is shown with its mapped name as a tooltip; otherwise the
                // artist is shown as plain text.
                if (getArtistInfo(song.artist) != null)
                    str = str + "&tooltip(" + insertBR(song.artist, 20) + "){" + getArtistInfo(song.artist) + "}|";
                else
                    str = str + insertBR(song.artist, 20) + "|";

                if (song.bpm.min == song.bpm.max)
                {
                    str = str + "RIGHT:" + song.bpm.min.ToString();
                }
                else
                {
                    str = str + "RIGHT:" + song.bpm.min.ToString() + "-" + song.bpm.max.ToString();
                }

                if (!song.isActualBpmSame())
                {
                    str = str + "&br()(" + song.actualBpm.min.ToString() + "-" + song.actualBpm.max.ToString() + ")";
                }

                str += " |";
                // A level of 0 prints "-", levels below 7 print as plain numbers, and levels of 7
                // and up print as a link labelled with the level that points to the chart's page.
                for (int i = 0; i < Song.MAX_MUSICS; i++)
                {
                    if (song.musics[i].level == 0)
                        str += "CENTER:-|";
                    else if (song.musics[i].level < 7)
                        str = str + "CENTER:" + song.musics[i].level.ToString() + "|";
                    else
                        str = str + "CENTER:" + "[[" + song.musics[i].level.ToString() + ">" + song.name.Replace('/', ' ') + song.musics[i].GetDifficultyString() + "]]|";
                }
                str += "\r\n";
                text += str;
            }
            return text;
        }

        /// <summary>
        /// Rows come from the sorted Music array, and deleted songs are dropped here. Charts of
        /// level 7 and up link their name label to the chart's page, and lower levels are plain
        /// text.
        /// </summary>
        private static string GetNotesTable(Array list, Form1 form)
        {
            string text = "|BGCOLOR(#F0F0F0):VER|BGCOLOR(#F0F0F0):曲名|BGCOLOR(#F0F0F0):BPM|BGCOLOR(#F0F0F0):NOTES /&BR()FRE (SA)|BGCOLOR(#F0F0F0):LV|\r\n";
            foreach (Music music in list)
            {
                if (music.song.delete)
                    continue;

                string str = "|" + GetVersionString(music.song.version) + "|";
                string s = music.song.name.Replace('/', ' ');
                string label = insertBR(s, 30);
                // The link uses the label with breaks for display but the unbroken name for the
                // target, so the target still matches the page file name.
                if (music.level < 7)
                    str = str + label + music.GetDifficultyString() + "|";
                else
                    str = str + "[[" + label + music.GetDifficultyString() + ">" + s + music.GetDifficultyString() + "]]|";

                if (music.song.bpm.min == music.song.bpm.max)
                {
                    str += music.song.bpm.min.ToString();
                }
                else
                {
                    str = str + music.song.bpm.min.ToString() + "-" + music.song.bpm.max.ToString();
                }
                if (!music.song.isActualBpmSame())
                {
                    str = str + "&br()(" + music.song.actualBpm.min.ToString() + "-" + music.song.actualBpm.max.ToString() + ")";
                }

                str += "|";
                if (music.notes.shock != 0)
                {
                    str = str + music.notes.normal.ToString() + " / " +
                        music.notes.freeze.ToString() + " (" + music.notes.shock.ToString() + ")|";
                }
                else
                {
                    str = str + music.notes.normal.ToString() + " / " +
                        music.notes.freeze.ToString() + "|";
                }

                str += "CENTER:" + music.level + "|";
                str += "\r\n";
                text = text + str;
            }
            return text;
        }

        /// <summary>
        /// Wrapper for when the caller does not need to know whether a break was added.
        /// </summary>
        private static string insertBR(string s, int length)
        {
            bool b = false;
            return insertBR(s, length, out b);
        }

        /// <summary>
        /// Strings shorter than length come back unchanged. Otherwise the words are joined again,
        /// and "&amp;br()" is added after a middle word once the running length passes length. For
        /// example, "aaaa bbbb cccc dddd" with length 8 gives "aaaa bbbb&amp;br() cccc dddd". No
        /// break follows the first or the last word, so a string with no spaces comes back
        /// unchanged.
        /// </summary>
        private static string insertBR(string s, int length, out bool inserted)
        {
            inserted = false;
            if (s.Length < length)
                return s;

            string[] split = s.Split(new char[1] { ' ' });

            string result = split[0];
            int l = result.Length;
            for (int i = 1; i < split.Length - 1; i++)
            {
                l += 1 + split[i].Length;
                result = result + " " + split[i];
                if (l > length)
                {
                    inserted = true;
                    result += "&br()";
                    l = 0;
                }
            }
            // The last word is skipped by the loop and appended here, so a break is never added
            // after it.
            if (split.Length != 1)
                result = result + " " + split[split.Length - 1];
            return result;
        }

        /// <summary>
        /// Turns the HTML entities found in wiki cells into plain characters, and "&amp;br;" into a
        /// space, so that cell text can match the names read from songname.txt.
        /// </summary>
        private static string convertName(string s)
        {
            // The order matters. "&amp;" is decoded after "&quot;", so "&amp;quot;" becomes
            // "&quot;" and is not decoded twice.
            s = s.Replace("&quot;", "\"");
            s = s.Replace("&amp;", "&");
            s = s.Replace("&ntilde;", "ñ");
            s = s.Replace("&hearts;", "♥");
            s = s.Replace("&#9829;", "♥");
            s = s.Replace("&#9825;", "♡");
            s = s.Replace("&#233;", "ė");
            s = s.Replace("&eacute;", "ė");
            s = s.Replace("&sup2;", "²");
            s = s.Replace("&#178;", "²");
            s = s.Replace("&br;", " ");
            s = s.Replace("&#24069;", "帅");
            s = s.Replace("&#35875;", "谣");
            s = s.Replace("&#220;", "Ü");
            return s;
        }

        /// <summary>
        /// Maps particular artist strings to a second name that GetSongTable shows as a tooltip.
        /// Any string not listed returns null, which means no tooltip.
        /// </summary>
        private static string getArtistInfo(string s)
        {
            switch (s)
            {
                case "RevenG":
                case "RE-VENGE":
                case "Reven-G改":
                case "8bit":
                case "DE-SIRE":
                case "DE-SIRE retunes":
                case "DE-SIRE改":
                case "DE-STRAD":
                case "RevenG VS DE-SIRE":
                case "180":
                case "190":
                case "190'":
                case "200":
                case "270":
                case "290":
                case "100-200-400":
                case "Ω":
                case "Z":
                case "ZZ":
                case "mitsu-o!":
                case "NM":
                case "N.M.R":
                case "Black∞Hole":
                case "WHITE WALL":
                    return "NAOKI";

                case "αTYPE-300":
                    return "jun";

                case "TЁЯRA":
                    return "NAOKI & jun";

                case "Zektbach":
                case "紅色リトマス":
                case "Caldeira feat.Teka Penteriche":
                case "Orange Lounge":
                    return "TOMOSUKE";

                case ".3K":
                case "SySF.":
                case "SySF":
                case "OKUYATOS":
                case "S.F.M.P.":
                case "CLI-MAX S.":
                    return "Sota Fujimori";

                case "CLUB SPICE":
                case "Scotty D.":
                case "U1":
                case "NPD3":
                case "Chang Ma":
                case "U1 Jewel style":
                case "Jonny Dynamite!":
                case "Scotty D. revisits U1":
                    return "2MB";

                case "D.J.Amuro":
                    return "dj TAKA";

                case "OutPhase":
                    return "dj TAKA & TaQ";

                case "DAISUKE ASAKURA":
                    return "浅倉大介";

                case "Lala Moore with CoCoRo*Co":
                case "iconoclasm":
                case "Morning Blue Dragon":
                case "Mr.Saturn":
                case "Cheryl Horrocks":
                    return "wac";

                case "yu_tokiwa.djw":
                    return "wac & 常盤ゆう";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps a value to a scale where the average is 50 and one standard deviation is 10. For
        /// example, value 70 with average 60 and deviation 10 gives 60.
        /// </summary>
        private static double GetStandardScore(double value, double avg, double standard)
        {
            return (value - avg) * 10f / standard + 50f;
        }
    }
}
