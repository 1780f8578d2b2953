using System;
using System.Windows.Forms;

namespace DDRAnalyzer
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            comboBox1.SelectedItem = Version.DDR1st;
            comboBox2.SelectedItem = Version.DDRX3;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Analyzer.Analyze(true);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Analyzer.Show(textBox1, checkBox1.Checked, this, checkBox2.Checked);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Analyzer.ShowPages(this);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Analyzer.ShowVersion(textBox1, this, (Version)comboBox1.SelectedItem, (Version)comboBox2.SelectedItem);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Analyzer.ShowProperty(textBox1, this);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Analyzer.ShowNAME(textBox1, this, FirstChar(textBox2), FirstChar(textBox3));
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Analyzer.ShowArtist(textBox1, this, FirstChar(textBox2), FirstChar(textBox3));
        }

        private void button7_Click(object sender, EventArgs e)
        {
            Analyzer.ShowBPM(textBox1, this, (int)numericUpDown2.Value, (int)numericUpDown3.Value);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Analyzer.ShowNotes(textBox1, this, comboBox3.SelectedIndex);
        }

        /// <summary>
        /// An empty box gives '\0', which Analyzer reads as no bound.
        /// </summary>
        private static char FirstChar(TextBox textBox)
        {
            return textBox.Text == "" ? '\0' : textBox.Text[0];
        }
    }
}
