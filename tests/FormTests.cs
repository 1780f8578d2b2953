using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DDRAnalyzer.Tests
{
    /// <summary>
    /// One window for all tests: Analyze runs on Load and appends to the static allList.
    /// </summary>
    public class FormFixture : IDisposable
    {
        public Form1 Form;

        public FormFixture()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Form = new Form1();
            Form.Show();
        }

        public void Dispose()
        {
            Form.Close();
        }
    }

    public class FormTests : IClassFixture<FormFixture>
    {
        private readonly Form1 form;

        public FormTests(FormFixture fixture)
        {
            form = fixture.Form;
        }

        private T Get<T>(string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        private string Click(string button)
        {
            Get<Button>(button).PerformClick();
            return Get<TextBox>("textBox1").Text;
        }

        private static Song Find(string name)
        {
            foreach (Song song in Analyzer.allList)
                if (song.name == name)
                    return song;
            return null;
        }

        [Fact]
        public void LoadReadsTheSixFiles()
        {
            Assert.Equal(5, Analyzer.allList.Count);
            Song crane = Find("Paper Crane");
            Assert.Equal("Kagami", crane.artist);
            Assert.Equal(280, crane.musics[3].notes.normal);
            Assert.Equal("変拍子", Find("Morning Star").musics[2].property);
        }

        [Fact]
        public void VersionFoldersAndFuzzyMatch()
        {
            Song horizon = Find("Blue Horizon");
            Assert.Equal("Sora Amane", horizon.artist);
            Assert.Equal(420, horizon.musics[3].notes.normal);
            Assert.Null(Find("Blue Horizen"));
            Assert.Equal(Version.DDRMAX, horizon.version);
            Assert.Equal(Version.DDRX2, Find("夜明けの鐘").version);
            Assert.Equal(Version.DDRX3, Find("Morning Star").version);
            Assert.Equal(Version.DDRX3, Find("Tidal Force").version);
        }

        [Fact]
        public void LevelTable()
        {
            form.numericUpDown1.Value = 13;
            Get<CheckBox>("checkBox1").Checked = false;
            Get<CheckBox>("checkBox2").Checked = false;
            string text = Click("button1");
            Assert.Contains("|CENTER:0|CENTER:1|CENTER:1|CENTER:0|", text);
            Assert.Contains("|CENTER:&tooltip(250){夜明けの鐘(踊)}|CENTER:260|", text);
            Assert.Contains("|CENTER:&tooltip(180){夜明けの鐘(踊)}|CENTER:&tooltip(300){Tidal Force(激)}|CENTER:180|", text);
            Assert.Contains("[[Tidal Force(激)]]\r\n[[夜明けの鐘(踊)]]\r\n", text);

            Get<CheckBox>("checkBox1").Checked = true;
            text = Click("button1");
            Assert.Contains("|X2|[[夜明けの鐘(踊)]]|180&br()(90-180)|250 / 10|連続停止|", text);

            Get<CheckBox>("checkBox2").Checked = true;
            text = Click("button1");
            Assert.Contains("**足19", text);
            Assert.Contains("|X3|[[Morning Star(激)]]|150&br()(75-300)|320 / 12 (40)|変拍子|", text);
            Assert.DoesNotContain("夜明けの鐘", text);
        }

        [Fact]
        public void PagesAreWrittenIntoTheLevelFolder()
        {
            form.numericUpDown1.Value = 14;
            Click("button2");
            string page = File.ReadAllText(Path.Combine("14", "Morning Star(激).txt"));
            Assert.StartsWith("|TITLE|ARTIST|BPM|NOTES / FRE|ETC|\r\n|Morning Star|RevenG|150&br()(75-300)|320 / 12 (40)||", page);

            File.WriteAllText("15", "");
            form.numericUpDown1.Value = 15;
            Assert.Throws<IOException>(() => Click("button2"));
            File.Delete("15");
        }

        [Fact]
        public void VersionTable()
        {
            Get<ComboBox>("comboBox1").SelectedItem = Version.DDRX2;
            Get<ComboBox>("comboBox2").SelectedItem = Version.DDRX2;
            string text = Click("button3");
            Assert.Contains("|X2|夜明けの鐘|Asahi|RIGHT:180&br()(90-180) |CENTER:2|CENTER:[[13>夜明けの鐘(踊)]]|", text);
            Assert.Contains("|X2|Paper Crane|", text);
            Assert.DoesNotContain("Morning Star", text);
        }

        [Fact]
        public void PropertyTables()
        {
            string text = Click("button4");
            int odd = text.IndexOf("|Morning Star|");
            int stops = text.IndexOf("|夜明けの鐘|");
            Assert.True(odd > 0 && stops > odd);
            Assert.DoesNotContain("Paper Crane", text);
        }

        [Fact]
        public void NameAndArtistBounds()
        {
            Get<TextBox>("textBox2").Text = "N";
            Get<TextBox>("textBox3").Text = "T";
            string text = Click("button5");
            Assert.Contains("|Paper Crane|", text);
            Assert.Contains("|Tidal Force|", text);
            Assert.DoesNotContain("Morning Star", text);

            Get<TextBox>("textBox2").Text = "R";
            Get<TextBox>("textBox3").Text = "";
            text = Click("button6");
            Assert.Contains("|&tooltip(RevenG){NAOKI}|", text);
            Assert.Contains("|Sora Amane|", text);
            Assert.DoesNotContain("Kagami", text);
        }

        [Fact]
        public void BpmBounds()
        {
            Get<NumericUpDown>("numericUpDown2").Value = 150;
            Get<NumericUpDown>("numericUpDown3").Value = 280;
            string text = Click("button7");
            Assert.Contains("|Blue Horizon|", text);
            Assert.Contains("|夜明けの鐘|", text);
            Assert.DoesNotContain("Morning Star", text);
            Assert.DoesNotContain("Paper Crane", text);
        }

        [Fact]
        public void NotesBands()
        {
            Get<ComboBox>("comboBox3").SelectedIndex = 0;
            string text = Click("button8");
            Assert.Contains("|MAX|[[Blue Horizon(鬼)>Blue Horizon(鬼)]]|140-280|420 / 30 (8)|CENTER:16|\r\n|X2|[[夜明けの鐘(激)>", text);
            Assert.DoesNotContain("Paper Crane", text);

            Get<ComboBox>("comboBox3").SelectedIndex = 1;
            Assert.Contains("|[[Paper Crane(鬼)>", Click("button8"));

            Get<ComboBox>("comboBox3").SelectedIndex = -1;
            Assert.DoesNotContain("\r\n|", Click("button8"));
        }
    }
}
