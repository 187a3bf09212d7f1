/*
 * Checks FileContent's two directions: a file's bytes turned into a string and written back to a
 * new file in a given folder, and the error path for a file that does not exist. Errors come back
 * through a ref string, which is null after success and holds a message after failure.
 */
using System.IO;
using GALRARIX.FileCommon;
using Xunit;

namespace BasketballScoreboardStandard.Tests.FileCommon
{
    public class FileContentTests
    {
        [Fact]
        public void FileTurnedToStringAndWrittenBackComesBackTheSame()
        {
            string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Dir);
            string Source = Path.Combine(Dir, "logo.png");
            byte[] Bytes = { 0, 1, 2, 250, 255, 10, 13, 65, 66, 67 };
            File.WriteAllBytes(Source, Bytes);
            // Err starts non-null, so the null asserted after the call shows the method cleared
            // it.
            string Err = "old";

            string Content = FileContent.FileContentToString(Source, ref Err);
            Assert.Null(Err);
            string Written = FileContent.FileContentFromStringAsFilePath(Content, Dir, ".png", null, ref Err);

            Assert.Null(Err);
            Assert.EndsWith(".png", Written);
            // The write makes a new file with the given extension rather than reusing the source
            // name.
            Assert.NotEqual(Source, Written);
            Assert.Equal(Bytes, File.ReadAllBytes(Written));
            Directory.Delete(Dir, true);
        }

        [Fact]
        public void MissingFileGivesNullAndAnErrorMessage()
        {
            string Err = null;
            string Content = FileContent.FileContentToString(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), ref Err);
            Assert.Null(Content);
            Assert.False(string.IsNullOrEmpty(Err));
        }
    }
}
