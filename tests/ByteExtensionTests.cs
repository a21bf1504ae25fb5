/*
 * Checks the byte-array helpers. SubArray must copy a range, so that changing the part leaves the
 * source as it was. Concat must build a new array holding both inputs in order and leave the
 * inputs unchanged.
 */
using ServerCommonLibrary;
using Xunit;

namespace ServerCommonLibrary.Tests
{
    public class ByteExtensionTests
    {
        [Fact]
        public void SubArrayCopiesTheRangeOrReturnsTheSameArrayWhenCountIsNotBelowLength()
        {
            byte[] data = { 1, 2, 3, 4, 5 };

            byte[] part = data.SubArray(1, 3);
            part[0] = 9;

            Assert.Equal(new byte[] { 9, 3, 4 }, part);
            Assert.Equal(2, data[1]);
            // Start 2 with count 5 still gives back the source itself, because the count reaches
            // the length of the array.
            Assert.Same(data, data.SubArray(2, 5));
        }

        [Fact]
        public void ConcatJoinsBothInOrderIntoANewArray()
        {
            byte[] first = { 1, 2 };
            byte[] second = { 3 };

            byte[] joined = first.Concat(second);

            Assert.Equal(new byte[] { 1, 2, 3 }, joined);
            Assert.Equal(new byte[] { 1, 2 }, first);
            Assert.Equal(new byte[] { 3 }, second);
        }
    }
}
