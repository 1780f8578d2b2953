using Xunit;

namespace DDRAnalyzer.Tests
{
    public class ParserTests
    {
        [Theory]
        [InlineData("-", 0)]
        [InlineData("", 0)]
        [InlineData("''12''", 12)]
        [InlineData("&color(red){''13''}", 13)]
        [InlineData("&color(red){14}", 14)]
        [InlineData("&color(red){SA};15", 15)]
        [InlineData("COLOR(red):16", 16)]
        public void ParseLevel(string cell, int level)
        {
            Assert.Equal(level, Analyzer.ParseLevel(cell));
        }

        [Fact]
        public void ParseNotes()
        {
            Notes notes = Analyzer.ParseNotes("320/12(40)");
            Assert.Equal(new[] { 320, 12, 40 }, new[] { notes.normal, notes.freeze, notes.shock });
            notes = Analyzer.ParseNotes("250/10");
            Assert.Equal(new[] { 250, 10, 0 }, new[] { notes.normal, notes.freeze, notes.shock });
            Assert.Equal(0, Analyzer.ParseNotes("/()").normal);
            Assert.Equal(0, Analyzer.ParseNotes("1/2/3").normal);
        }
    }
}
