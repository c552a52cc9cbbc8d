// Example: the host's part for MELDAVIA: calls gcMPI against the dongle (here its stand-in) and prints the codes.
using System;
using MELDAVIA;

namespace MeldaviaExample
{
    internal static class Program
    {
        private static void Main()
        {
            gcMPI mpi = new gcMPI();
            Console.WriteLine("Open: " + mpi.Open(0));
            Console.WriteLine("SubmitPassword: " + mpi.SubmitPassword("User", "Read", 0));
            string data = "";
            Console.WriteLine("ReadMem: " + mpi.ReadMem(mpi.DOMemory, 0, 16, ref data));
            string text = "example";
            Console.WriteLine("Encrypt: " + mpi.Encrypt("AES", 0, ref text));
            Console.WriteLine("CalcRSAEncOutputSize(100, 512): " + mpi.CalcRSAEncOutputSize(100, 512));
        }
    }
}
