/*
 * Checks gcMPI's RSA output-size calculation, that its device calls return a nonzero status
 * without changing their ref arguments, and Module's conversions between .NET strings and native
 * character or byte buffers.
 */
using MELDAVIA;
using Xunit;

namespace Rallerel.Tests.Meldavia
{
    public class GcMpiTests
    {
        [Fact]
        public void CalcRSAEncOutputSize_BlocksPerKeySize()
        {
            var mpi = new gcMPI();
            // Each nonzero expected value is a multiple of the key length in bytes: 512 bits is 64
            // bytes and gives 128 for 100 or 63 bytes, 1024 bits gives one 128-byte block, and 300
            // bytes under 2048 bits give 512; empty input and a 4096-bit key both give 0.
            Assert.Equal(128u, mpi.CalcRSAEncOutputSize(100, 512));
            Assert.Equal(128u, mpi.CalcRSAEncOutputSize(63, 512));
            Assert.Equal(128u, mpi.CalcRSAEncOutputSize(100, 1024));
            Assert.Equal(512u, mpi.CalcRSAEncOutputSize(300, 2048));
            Assert.Equal(0u, mpi.CalcRSAEncOutputSize(0, 1024));
            Assert.Equal(0u, mpi.CalcRSAEncOutputSize(100, 4096));
        }

        [Fact]
        public void StandIn_RefusesEveryDeviceCall_AndLeavesDataUnchanged()
        {
            var mpi = new gcMPI();
            Assert.NotEqual(0u, mpi.Open(0));
            Assert.NotEqual(0u, mpi.SubmitPassword("User", "Read", 1234));
            string data = "before";
            // The asserts after each refused call check that the ref argument still holds its old
            // value.
            Assert.NotEqual(0u, mpi.ReadMem(mpi.DOMemory, 0, 16, ref data));
            Assert.Equal("before", data);
            string text = "secret";
            Assert.NotEqual(0u, mpi.Encrypt("AES", 1, ref text));
            Assert.Equal("secret", text);
        }

        [Fact]
        public unsafe void StringConversions_FillTheNativeBuffers()
        {
            sbyte* chars = stackalloc sbyte[8];
            Assert.Equal(4u, Module.String2szChars("User", chars, 8));
            Assert.Equal("User", new string(chars));
            // With a capacity of 4 only three characters are copied and counted, so the buffer
            // ends with the terminator that new string(sbyte*) stops at.
            Assert.Equal(3u, Module.String2szChars("Password", chars, 4));
            Assert.Equal("Pas", new string(chars));

            byte* bytes = stackalloc byte[8];
            // Two hex digits of either case make one byte, so six digits give 3 bytes; writing
            // them back yields 6 upper-case digits and a terminator within the 9-byte buffer.
            Assert.Equal(3u, Module.String2Bytes("0aFF10", bytes, 8));
            sbyte* hex = stackalloc sbyte[9];
            Assert.Equal(6u, Module.Bytes2szHexStr(bytes, 3, hex, 9));
            Assert.Equal("0AFF10", new string(hex));
        }
    }
}
