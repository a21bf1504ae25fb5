/*
 * Extension methods for byte arrays: one copies a slice of an array into a new array, and the
 * other joins two arrays into one new array.
 */
using System;

namespace ServerCommonLibrary
{
    public static class ByteExtension
    {
        public static byte[] SubArray(this byte[] mydata, int index, int count)
        {
            if (count < mydata.Length)
            {
                // When count is less than the array length, a new array of count bytes is filled
                // from index onward; for example, count 4 on a 10-byte array copies 4 bytes.
                byte[] data = new byte[count];
                Buffer.BlockCopy(mydata, index, data, 0, count);
                return data;
            }
            else
                return mydata;
        }

        public static byte[] Concat(this byte[] data, byte[] val)
        {
            byte[] buff;
            // The result holds data first, then val, so 3 bytes plus 2 bytes gives a 5-byte array.
            buff = new byte[data.Length + val.Length];
            Buffer.BlockCopy(data, 0, buff, 0, data.Length);
            Buffer.BlockCopy(val, 0, buff, data.Length, val.Length);
            return buff;
        }
    }
}
