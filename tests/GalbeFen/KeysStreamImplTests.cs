/*
 * Checks that Write turns each four bytes of its buffer into one unsigned key in Keys, and that
 * Reset empties Keys.
 */
using System;
using GalbeFen;
using Xunit;

namespace Tests.GalbeFen
{
    public class KeysStreamImplTests
    {
        [Fact]
        public void WriteCollectsOneKeyEveryFourBytesAndResetEmpties()
        {
            var stream = new KeysStreamImpl();
            var bytes = new byte[8];
            BitConverter.GetBytes(0x11223344u).CopyTo(bytes, 0);
            BitConverter.GetBytes(7u).CopyTo(bytes, 4);
            // A count of 8 bytes yields two keys, 0x11223344 and 7.
            stream.Write(bytes, 8, IntPtr.Zero);
            Assert.Equal(new uint[] { 0x11223344u, 7u }, stream.Keys);
            stream.Reset();
            Assert.Empty(stream.Keys);
        }
    }
}
