/*
 * Checks pure helpers: size and date formatting of stored strings, a grey offset on colours, and
 * shortening of long text.
 */
using System.Drawing;
using Xunit;

namespace uptodatedl.Tests
{
    public class RuleTests
    {
        [Fact]
        public void FileSizeAndDateConversion()
        {
            Assert.Equal("1,023 bytes", Global.convFileSize("1023"));
            // From 1024 up, sizes use binary units with two decimals plus the exact byte count, so
            // 1536 gives 1.50 KiB.
            Assert.Equal("1.50 KiB (1,536 bytes)", Global.convFileSize("1536"));
            Assert.Equal("1.00 MiB (1,048,576 bytes)", Global.convFileSize("1048576"));
            Assert.Equal("2.00 GiB (2,147,483,648 bytes)", Global.convFileSize("2147483648"));
            // Input that is not a plain number comes back unchanged.
            Assert.Equal("---", Global.convFileSize("---"));
            Assert.Equal("12 KB", Global.convFileSize("12 KB"));
            Assert.Equal("---", Global.convDate("---"));
            Assert.Equal("not a date", Global.convDate("not a date"));
        }

        [Fact]
        public void GreyLevelClampsEachComponent()
        {
            // Each channel shifts by the offset and is clamped to 0–255, so 250+20 gives 255 and
            // 10−20 gives 0.
            Assert.Equal(Color.FromArgb(255, 30, 148), Theme.addGreyLevel(Color.FromArgb(250, 10, 128), 20));
            Assert.Equal(Color.FromArgb(230, 0, 108), Theme.addGreyLevel(Color.FromArgb(250, 10, 128), -20));
        }

        [Fact]
        public void TextShortKeepsBothEnds()
        {
            string text = new string('a', 35) + new string('b', 30) + new string('c', 35);
            // 100 characters with a limit of 70 keep 35 from each end around an ellipsis.
            Assert.Equal(new string('a', 35) + "..." + new string('c', 35), Form1.textShort(text, 70));
            Assert.Equal("short", Form1.textShort("short", 70));
        }
    }
}
