/*
 * Reads a whole file into a byte array, or returns null if the file does not exist. It reads
 * 10240-byte blocks into a growing buffer, then copies out exactly the bytes that were read.
 */
using System;

using System.IO;
using System.Net.Sockets;

namespace ServerCommonLibrary
{
    public static class Helper
    {
        public static byte[] GetFile(string file)
        {
            // Get file buffer
            if (!File.Exists(file))
                return null;

            using FileStream reader = new FileStream(file, FileMode.Open, FileAccess.Read);

            const int SIZE = 10240;
            // The buffer starts at 1,024,000 bytes.
            byte[] currentData = new byte[SIZE * 100]; // give us 1MB

            int readed = reader.Read(currentData, 0, SIZE);

            int total = 0;
            while (readed > 0)
            {
                total += readed;
                // The buffer doubles before any read that might not fit: at a total of 1,024,000
                // bytes, the next 10240-byte read would overflow, so the buffer grows to
                // 2,048,000.
                if (total + SIZE > currentData.Length)
                    Array.Resize(ref currentData, currentData.Length * 2);
                readed = reader.Read(currentData, total, SIZE);
            }
            reader.Close();

            // The result is trimmed to the bytes actually read, so an empty file gives an empty
            // array.
            byte[] final = new byte[total];
            Buffer.BlockCopy(currentData, 0, final, 0, total);

            return final;
        }
    }
}
