/*
 * Checks Helper.GetFile against real files in a temporary folder. Each test instance creates the
 * folder, and Dispose deletes it with its contents. A file of more than two megabytes must come
 * back byte for byte, an empty file as an empty array and a missing path as null.
 */
using System;
using System.IO;
using ServerCommonLibrary;
using Xunit;

namespace ServerCommonLibrary.Tests
{
    public class HelperTests : IDisposable
    {
        readonly string folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void GetFileReadsAFileLargerThanItsFirstBufferExactly()
        {
            byte[] content = new byte[1024 * 1024 * 2 + 12345];
            // The fixed seed makes the content the same on every run.
            new Random(7).NextBytes(content);
            string file = Path.Combine(folder, "large.bin");
            File.WriteAllBytes(file, content);

            Assert.Equal(content, Helper.GetFile(file));
        }

        [Fact]
        public void GetFileGivesAnEmptyArrayForAnEmptyFileAndNullForAMissingOne()
        {
            string file = Path.Combine(folder, "empty.bin");
            File.WriteAllBytes(file, new byte[0]);

            Assert.Empty(Helper.GetFile(file));
            Assert.Null(Helper.GetFile(Path.Combine(folder, "missing.bin")));
        }
    }
}
