using System.IO;
using System.Text;
using fensaren.JALVEVO.Integration.CommonLib.Extension;
using Xunit;

namespace Backend.Tests
{
    public class CommonLibTests
    {
        [Fact]
        public void MatchTreatsStarAsAnyTextIgnoringCase()
        {
            // The star stands for any text, and the literal parts match regardless of case.
            Assert.True("sales*.CSV".Match("Sales-2026.csv"));
            Assert.True("*".Match("anything"));
            Assert.False("sales*.csv".Match("sales.txt"));
            // Empty input fails a pattern that has literal characters.
            Assert.False("a*b".Match(""));
        }

        [Fact]
        public void IndentPrefixesTabs()
        {
            Assert.Equal("\t\tx", "x".Indent(2));
        }

        [Fact]
        public void CopyToOverwritesOrAppends()
        {
            var output = new MemoryStream(Encoding.ASCII.GetBytes("old content"));
            // Overwrite truncates to the copied length, so nothing of "old content" is left.
            new MemoryStream(Encoding.ASCII.GetBytes("new")).CopyTo(output, StreamCopyMethod.Overwrite, 2);
            Assert.Equal("new", Encoding.ASCII.GetString(output.ToArray()));

            // Append writes after the current end without truncating.
            new MemoryStream(Encoding.ASCII.GetBytes("+1")).CopyTo(output, StreamCopyMethod.Append);
            Assert.Equal("new+1", Encoding.ASCII.GetString(output.ToArray()));
        }

        [Fact]
        public void FileChecksSeeLockedAndMissingFiles()
        {
            var file = new FileInfo(Path.GetTempFileName());
            using (file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // The handle opened with FileShare.None counts as a lock only while it stays open.
                Assert.True(file.IsFileLocked());
            }
            Assert.False(file.IsFileLocked());
            Assert.True(file.ExistsEx());

            file.Delete();
            Assert.False(new FileInfo(file.FullName).ExistsEx());
            // A deleted file is reported as not locked, not as an error.
            Assert.False(file.IsFileLocked());
        }

        [Fact]
        public void FileSizeStringPicksTheUnit()
        {
            Assert.Equal("512B", 512L.ToFileSizeString());
            // The comma is replaced so the check holds under cultures with a decimal comma. 1536
            // bytes / 1024 = 1.5KB.
            Assert.Equal("1.5KB", 1536L.ToFileSizeString().Replace(',', '.'));
            Assert.Equal("3MB", (3L * 1024 * 1024).ToFileSizeString());
            Assert.Equal("2GB", (2L * 1024 * 1024 * 1024).ToFileSizeString());
        }
    }
}
