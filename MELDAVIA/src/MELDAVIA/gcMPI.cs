/*
 * Wraps the native MPI_ functions exposed by Module for managed callers and holds no state of its
 * own. Most methods turn their string, array or pointer arguments into native buffers, make one
 * MPI_ call, copy any output back into the caller's argument, release the buffers with
 * Module.delete and return the native status unchanged. Where a method writes back, it does so
 * only when that status is 0. Most operations come as string, Byte[] and IntPtr overloads; the
 * IntPtr ones hand the caller's memory straight to the native call. The read-only properties are
 * fixed constants for callers, and no method here reads them.
 */
using System;
using System.Security.Permissions;
using System.Reflection;
using System.Reflection.Emit;

namespace MELDAVIA
{
    public class gcMPI
    {
        /// <summary>
        /// These key sizes are fixed values for callers; CalcRSAEncOutputSize does not read them
        /// and derives its block size from its bits argument instead.
        /// </summary>
        public UInt32 b512RSAKeyLenInBytes
        {
            get 
            {
                return 130; /* (512 >> 3) + 2 */ ;
            }
        }

        public UInt32 b1024RSAKeyLenInBytes
        {
            get
            {
                return 258; /* (1024 >> 3) + 2 */ ;
            }
        }

        public UInt32 b2048RSAKeyLenInBytes
        {
            get
            {
                return 514; /* (2048 >> 3) + 2 */ ;
            }
        }

        public UInt16 MD4HashLenInBytes
        {
            get
            {
                return 32;
            }
        }

        /* data objects */
        public UInt32 DOExpirationDate
        {
            // The data-object numbers here are 1, 3, 4, 5 and 9; 2 and 6 through 8 are not
            // assigned in this class.
            get
            {
                return 1;
            }
        }

        public UInt32 DONumberOfDays
        {
            get
            {
                return 3;
            }
        }

        public UInt32 DOTimeAllowed
        {
            get
            {
                return 4;
            }
        }

        public UInt32 DOUsageCounter
        {
            get
            {
                return 5;
            }
        }

        public UInt32 DOMemory
        {
            get
            {
                return 9;
            }
        }

        /// <summary>
        /// Operation codes run from 1 to 7 without gaps. They share numeric values with the
        /// data-object numbers (OpSet and DOExpirationDate are both 1), so a caller must keep the
        /// two kinds apart by position in a call rather than by value.
        /// </summary>
        public UInt32 OpSet
        {
            get
            {
                return 1;
            }
        }

        public UInt32 OpGet
        {
            get
            {
                return 2;
            }
        }

        public UInt32 OpInc
        {
            get
            {
                return 3;
            }
        }

        public UInt32 OpDec
        {
            get
            {
                return 4;
            }
        }

        public UInt32 OpVerify
        {
            get
            {
                return 5;
            }
        }

        public UInt32 OpClear
        {
            get
            {
                return 6;
            }
        }

        public UInt32 OpUnlimited
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Unlimited is the largest UInt32, 4294967295, and has no numeric link to the OpUnlimited
        /// code 7.
        /// </summary>
        public UInt32 Unlimited
        {
            get
            {
                return UInt32.MaxValue;
            }
        }

        /// <summary>
        /// Computes a size from whole blocks of bits/8 bytes. The input is split into chunks of one
        /// byte less than a block, and one block is counted per chunk plus one more. Only 512, 1024
        /// and 2048 are accepted; any other key size yields 0.
        /// </summary>
        public UInt32 CalcRSAEncOutputSize(UInt32 InputSize, UInt32 bits)
        {
            // Zero input returns 0, the same value an unsupported bit count gives, so a 0 result
            // alone cannot tell the two cases apart.
            if (0 == InputSize)
                return 0;
            switch (bits)
            {
                case 512:
                case 1024:
                case 2048:
                    // Worked for 1024 bits: Divisor is 128 and chunks are 127 bytes. An input of
                    // 300 gives 300/127 = 2, plus 1 is 3, times 128 is 384. An input of 126 gives
                    // 0 + 1 = 1 block, or 128. An input of 127 gives 1 + 1 = 2 blocks, or 256.
                    UInt32 Divisor = bits >> 3;
                    return ((InputSize / (Divisor - (UInt32)1)) + 1) * Divisor;
            }
            return 0;
        }

        /// <summary>
        /// Converts both strings with String2szChars into buffers one byte longer than their
        /// character counts, then passes them to the native call. A null argument throws
        /// NullReferenceException when its Length is read.
        /// </summary>
        public unsafe UInt32 SetNetworkParameter(String ParamName, String ParamValue)
        {
            byte * szParamValue;
            byte * szParamName;
            UInt32 Length;

            Length = (UInt32)ParamName.Length + 1;
            szParamName = (byte *)Module.lc(Length);
            Module.String2szChars(ParamName, (sbyte *)szParamName, Length);

            Length = (UInt32)ParamValue.Length + 1;
            szParamValue = (byte *)Module.lc(Length);

            Module.String2szChars(ParamValue, (sbyte *)szParamValue, Length);

            UInt32 res = Module.MPI_SetNetworkParameter((sbyte *)szParamName, (sbyte *)szParamValue);

            // Both buffers are deleted as soon as the native call returns, so the native side must
            // not keep either pointer after the call.
            if (szParamName != null) Module.delete(szParamName);
            if (szParamValue != null) Module.delete(szParamValue);

            return res;
        }

        /// <summary>
        /// The password is a number passed by value, so only the type and access strings need
        /// native buffers.
        /// </summary>
        public unsafe UInt32 SubmitPassword(String PasswType, String Access, UInt32 Passw)
        {
            byte * szAccess;
            byte * szType;
            UInt32 Length;

            Length = (UInt32)PasswType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(PasswType, (sbyte *)szType, Length);

            Length = (UInt32)Access.Length + 1;
            szAccess = (byte *)Module.lc(Length);
            Module.String2szChars(Access, (sbyte *)szAccess, Length);

            UInt32 res = Module.MPI_SubmitPassword((sbyte *)szType, (sbyte *)szAccess, Passw);

            if (szType != null) Module.delete(szType);
            if (szAccess != null) Module.delete(szAccess);

            return res;
        }

        /// <summary>
        /// Copies the first PasswLen bytes of Passw into a native buffer with no extra byte and
        /// passes that count explicitly. When PasswLen is 0 the copy loop does not run.
        /// </summary>
        public unsafe UInt32 SubmitPasswordEx(String PasswType, String Access, Byte [] Passw, UInt32 PasswLen)
        {
            UInt32 pos;
            byte * szPassw;
            byte * szAccess;
            byte * szType;
            UInt32 Length;

            Length = (UInt32)PasswType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(PasswType, (sbyte *)szType, Length);

            Length = (UInt32)Access.Length + 1;
            szAccess = (byte *)Module.lc(Length);
            Module.String2szChars(Access, (sbyte *)szAccess, Length);

            szPassw = (byte *)Module.lc(PasswLen);
            for (pos = 0; pos < PasswLen; ++pos)
            {
                szPassw[pos] = Passw[pos];
            }

            UInt32 res = Module.MPI_SubmitPasswordEx((sbyte *)szType, (sbyte *)szAccess, szPassw, PasswLen);

            if (szType != null) Module.delete(szType);
            if (szAccess != null) Module.delete(szAccess);
            if (szPassw != null) Module.delete(szPassw);
            return res;
        }

        /// <summary>
        /// The password string gets the same extra byte as the other strings, but Length - 1 is
        /// passed as its length. For "abcd", Length is 5 and the native call receives 4, so the
        /// extra byte is never counted as password data.
        /// </summary>
        public unsafe UInt32 SubmitPasswordEx(String PasswType, String Access, String Passw)
        {
            byte * szPassw;
            byte * szAccess;
            byte * szType;
            UInt32 Length;

            Length = (UInt32)PasswType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(PasswType, (sbyte *)szType, Length);

            Length = (UInt32)Access.Length + 1;
            szAccess = (byte *)Module.lc(Length);
            Module.String2szChars(Access, (sbyte *)szAccess, Length);

            Length = (UInt32)Passw.Length + 1;
            szPassw = (byte *)Module.lc(Length);
            Module.String2szChars(Passw, (sbyte *)szPassw, Length);

            UInt32 res = Module.MPI_SubmitPasswordEx((sbyte *)szType, (sbyte *)szAccess, szPassw,Length -1);

            if (szType != null) Module.delete(szType);
            if (szAccess != null) Module.delete(szAccess);
            if (szPassw != null) Module.delete(szPassw);
            return res;
        }

        /// <summary>
        /// The password pointer goes to the native call as it is, and the caller keeps ownership of
        /// that memory. PasswLen bytes at that address must be readable for the whole call. Only
        /// the two string buffers made here are deleted.
        /// </summary>
        public unsafe UInt32 SubmitPasswordEx(String PasswType, String Access, System.IntPtr Passw, UInt32 PasswLen)
        {
            byte * szAccess;
            byte * szType;
            UInt32 Length;

            Length = (UInt32)PasswType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(PasswType, (sbyte *)szType, Length);

            Length = (UInt32)Access.Length + 1;
            szAccess = (byte *)Module.lc(Length);
            Module.String2szChars(Access, (sbyte *)szAccess, Length);

            UInt32 res = Module.MPI_SubmitPasswordEx((sbyte *)szType, (sbyte *)szAccess, (byte *)Passw.ToPointer(), PasswLen);

            if (szType != null) Module.delete(szType);
            if (szAccess != null) Module.delete(szAccess);
            return res;
        }


        /// <summary>
        /// Converts the type string the same way as the other methods and returns the native status
        /// from the erase call.
        /// </summary>
        public unsafe UInt32 ErasePassword(String PasswType)
        {
            byte * szType;
            UInt32 Length;

            Length = (UInt32)PasswType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(PasswType, (sbyte *)szType, Length);

            UInt32 res = Module.MPI_ErasePassword((sbyte *)szType);

            if (szType != null) Module.delete(szType);

            return res;
        }

        /// <summary>
        /// Open and Close need no conversion; the identifier goes straight through and the native
        /// status comes back unchanged.
        /// </summary>
        public unsafe UInt32 Open(UInt32 Identifier)
        {
            return Module.MPI_Open(Identifier);
        }

        public unsafe UInt32 Close(UInt32 Identifier)
        {
            return Module.MPI_Close(Identifier);
        }

        /// <summary>
        /// One byte more than DataLength is requested, so that a zero can be stored after the data
        /// the native call reads in.
        /// </summary>
        public unsafe UInt32 ReadMem(UInt32 MemoryNr, UInt32 MemoryAddress, UInt32 DataLength, ref String Data)
        {
            byte * szData = (byte *)Module.lc(DataLength + 1);
            UInt32 res;

            res = Module.MPI_ReadMem(MemoryNr, MemoryAddress, DataLength, (sbyte *)szData);
            // The zero goes in whatever the status, so that new String always stops inside the
            // buffer. A zero byte within the read data cuts the result short: if the read returns
            // 'a', 0, 'b' for DataLength 3, Data becomes "a".
            szData[DataLength] = 0x00;

            // On a non-zero status Data keeps whatever string the caller passed in.
            if (0 == res)
            {
                Data = new String((sbyte *)szData);
            }

            if (szData != null) Module.delete(szData);

            return res;
        }

        /// <summary>
        /// The read goes into a buffer of exactly DataLength bytes. It is copied into Data only
        /// when the status is 0; otherwise the array keeps its previous contents.
        /// </summary>
        public unsafe UInt32 ReadMem(UInt32 MemoryNr, UInt32 MemoryAddress, UInt32 DataLength, Byte [] Data)
        {
            byte * szData = (byte *)Module.lc(DataLength);

            UInt32 res = Module.MPI_ReadMem(MemoryNr, MemoryAddress, DataLength, (sbyte *)szData);
            if (0 == res)
            {
                Module.Bytes2Byte__gc(szData, Data, DataLength);
            }

            if (szData != null) Module.delete(szData);

            return res;
        }

        /// <summary>
        /// The native call writes straight into the caller's memory, which must hold at least
        /// DataLength bytes. No buffer is made or freed here.
        /// </summary>
        public unsafe UInt32 ReadMem(UInt32 MemoryNr, UInt32 MemoryAddress, UInt32 DataLength, System.IntPtr Data)
        {
            return Module.MPI_ReadMem(MemoryNr, MemoryAddress, DataLength, (sbyte *)Data.ToPointer());
        }

        /// <summary>
        /// Length is the character count. The buffer holds one byte more for the conversion, but
        /// only Length bytes are written: "abc" writes 3 bytes and no trailing byte.
        /// </summary>
        public unsafe UInt32 WriteMem(UInt32 MemoryNr, UInt32 MemoryAddress, String Data)
        {
            byte * szData;
            UInt32 Length = (UInt32)Data.Length;

            szData = (byte *)Module.lc(Length + 1);
            Module.String2szChars(Data, (sbyte *)szData, Length + 1);

            UInt32 res = Module.MPI_WriteMem(MemoryNr, MemoryAddress, Length, (sbyte *)szData);

            if (szData != null) Module.delete(szData);

            return res;
        }

        /// <summary>
        /// Copies the first DataLength elements of Data into a native buffer of the same size
        /// before the write.
        /// </summary>
        public unsafe UInt32 WriteMem(UInt32 MemoryNr, UInt32 MemoryAddress, UInt32 DataLength, Byte [] Data)
        {
            UInt32 pos;
            byte * szData = (byte *)Module.lc(DataLength);
            for (pos = 0; pos < DataLength; ++pos)
            {
                szData[pos] = Data[pos];
            }

            UInt32 res = Module.MPI_WriteMem(MemoryNr, MemoryAddress, DataLength, (sbyte *)szData);

            if (szData != null) Module.delete(szData);
            return res;
        }

        /// <summary>
        /// Writes from the caller's memory directly, and DataLength bytes there must be readable.
        /// </summary>
        public unsafe UInt32 WriteMem(UInt32 MemoryNr, UInt32 MemoryAddress, UInt32 DataLength, System.IntPtr Data)
        {
            return Module.MPI_WriteMem(MemoryNr, MemoryAddress, DataLength, (sbyte *)Data.ToPointer());
        }


        /// <summary>
        /// KeyByteLength first holds the buffer capacity, Key.Length + 1. It is then replaced by
        /// the count String2Bytes returns, so the native call receives that converted count rather
        /// than the string's length.
        /// </summary>
        public unsafe UInt32 SubmitEncryptionKey(String KeyType, String Key, UInt32 Offset)
        {
            UInt32 KeyByteLength;
            byte * szKey;
            byte * szType;
            UInt32 Length;

            Length = (UInt32)KeyType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(KeyType, (sbyte *)szType, Length);

            KeyByteLength = (UInt32)Key.Length + 1;
            szKey = (byte *)Module.lc(KeyByteLength);

            KeyByteLength = Module.String2Bytes(Key, szKey, KeyByteLength);

            UInt32 res = Module.MPI_SubmitEncryptionKey((sbyte *)szType, KeyByteLength, szKey, Offset);

            if (szKey != null) Module.delete(szKey);
            if (szType != null) Module.delete(szType); return res;
        }

        /// <summary>
        /// The key bytes are copied into a native buffer of exactly KeyLength bytes. The type
        /// string is converted as in the string overload.
        /// </summary>
        public unsafe UInt32 SubmitEncryptionKey(String KeyType, UInt32 KeyLength, Byte [] Key, UInt32 Offset)
        {
            UInt32 pos;
            byte * szKey;
            byte * szType;
            UInt32 Length;

            Length = (UInt32)KeyType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(KeyType, (sbyte *)szType, Length);

            szKey = (byte *)Module.lc(KeyLength);

            for (pos = 0; pos < KeyLength; ++pos)
            {
                szKey[pos] = Key[pos];
            }

            UInt32 res = Module.MPI_SubmitEncryptionKey((sbyte *)szType, KeyLength, szKey, Offset);

            if (szKey != null) Module.delete(szKey);
            if (szType != null) Module.delete(szType);

            return res;
        }

        /// <summary>
        /// The key pointer is passed unchanged with KeyLength; only the converted type string is
        /// allocated and freed here.
        /// </summary>
        public unsafe UInt32 SubmitEncryptionKey(String KeyType, UInt32 KeyLength, System.IntPtr Key, UInt32 Offset)
        {
            UInt32 Length;
            byte * szType;

            Length = (UInt32)KeyType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(KeyType, (sbyte *)szType, Length);

            UInt32 res = Module.MPI_SubmitEncryptionKey((sbyte *)szType, KeyLength, (byte *)Key.ToPointer(), Offset);

            if (szType != null) Module.delete(szType);
            return res;
        }


        /// <summary>
        /// szSource is both input and output: the native call transforms it in place. On success
        /// its SourceLen bytes are rewritten with Bytes2szHexStr into a new string, so the text in
        /// Data afterwards is in a different form from the text that went in.
        /// </summary>
        public unsafe UInt32 Encrypt(String Algorithm, UInt16 Seed, ref String Data)
        {
            UInt32 SourceLen;
            byte * szSource;
            byte * szResult;
            byte * szAlgorithm;
            UInt32 Length;
            UInt32 res;

            Length = (UInt32)Algorithm.Length + 1;
            szAlgorithm = (byte *)Module.lc(Length);
            Module.String2szChars(Algorithm, (sbyte *)szAlgorithm, Length);

            SourceLen = (UInt32)Data.Length;
            szSource = (byte *)Module.lc(SourceLen + 1);
            Module.String2szChars(Data, (sbyte *)szSource, SourceLen + 1);

            res = Module.MPI_Encrypt((sbyte *)szAlgorithm, Seed, (UInt16)SourceLen, (sbyte *)szSource);
            if (0 == res)
            {
                // The result buffer has room for two characters per source byte plus three more.
                // For 10 source bytes it is 10 * 2 + 3 = 23. It is deleted inside this branch,
                // after Data has been set from it.
                szResult = (byte *)Module.lc((SourceLen * 2) + 3);
                Module.Bytes2szHexStr(szSource, SourceLen, (sbyte *)szResult, (SourceLen * 2) + 3);
                Data = new String((sbyte *)szResult);
                if (szResult != null) Module.delete(szResult);
            }

            if (szSource != null) Module.delete(szSource);
            if (szAlgorithm != null) Module.delete(szAlgorithm);

            return res;
        }

        /// <summary>
        /// Works in place on Data: the first DataLength bytes are copied out, transformed, and on
        /// success copied back into the same array. The output length therefore equals the input
        /// length, and on failure Data is left untouched.
        /// </summary>
        public unsafe UInt32 Encrypt(String Algorithm, UInt16 Seed, UInt16 DataLength, Byte [] Data)
        {
            UInt32 i;
            UInt32 SourceLen;
            byte * szSource;
            byte * szAlgorithm;
            UInt32 Length;
            UInt32 res;

            Length = (UInt32)Algorithm.Length + 1;
            szAlgorithm = (byte *)Module.lc(Length);
            Module.String2szChars(Algorithm, (sbyte *)szAlgorithm, Length);

            SourceLen = ((UInt32)DataLength);
            szSource = (byte *)Module.lc(SourceLen);
            for (i = 0; i < SourceLen; ++i)
            {
                szSource[i] = Data[i];
            }

            res = Module.MPI_Encrypt((sbyte *)szAlgorithm, Seed, (UInt16)SourceLen, (sbyte *)szSource);
            if (0 == res)
            {
                Module.Bytes2Byte__gc(szSource, Data, SourceLen);
            }

            if (szSource != null) Module.delete(szSource);
            if (szAlgorithm != null) Module.delete(szAlgorithm);

            return res;
        }

        /// <summary>
        /// The native call transforms DataLength bytes of the caller's memory in place; only the
        /// algorithm string is allocated here.
        /// </summary>
        public unsafe UInt32 Encrypt(String Algorithm, UInt16 Seed, UInt16 DataLength, System.IntPtr Data)
        {
            UInt32 Length;
            byte * szAlgorithm;

            Length = (UInt32)Algorithm.Length + 1;
            szAlgorithm = (byte *)Module.lc(Length);
            Module.String2szChars(Algorithm, (sbyte *)szAlgorithm, Length);

            UInt32 res = Module.MPI_Encrypt((sbyte *)szAlgorithm, Seed, (UInt16)DataLength, (sbyte *)Data.ToPointer());

            if (szAlgorithm != null) Module.delete(szAlgorithm);

            return res;
        }

        /// <summary>
        /// Data is converted with String2Bytes, and the count it returns becomes the length passed
        /// to the native call. On success the same buffer is read back as a zero-terminated string,
        /// so the decrypted text ends at its first zero byte.
        /// </summary>
        public unsafe UInt32 Decrypt(String Algorithm, UInt16 Seed, ref String Data)
        {
            UInt32 Length;
            UInt32 SourceLen;
            UInt32 DataLen;
            byte * szData;
            byte * szAlgorithm;
            UInt32 res;


            Length = (UInt32)Algorithm.Length + 1;
            szAlgorithm = (byte *)Module.lc(Length);
            Module.String2szChars(Algorithm, (sbyte *)szAlgorithm, Length);

            DataLen = (UInt32)Data.Length;

            szData = (byte *)Module.lc(DataLen + 1);

            SourceLen = Module.String2Bytes(Data, szData, DataLen + 1);

            res = Module.MPI_Decrypt((sbyte *)szAlgorithm, Seed, (UInt16)SourceLen, (sbyte *)szData);
            if (0 == res)
            {
                Data = new String((sbyte *)szData);
            }

            if (szData != null) Module.delete(szData);
            if (szAlgorithm != null) Module.delete(szAlgorithm);

            return res;
        }

        /// <summary>
        /// Decrypt applies the in-place pattern of the Byte[] Encrypt to Data: DataLength bytes are
        /// copied out, decrypted, and copied back only when the status is 0.
        /// </summary>
        public unsafe UInt32 Decrypt(String Algorithm, UInt16 Seed, UInt16 DataLength, Byte [] Data)
        {
            UInt32 i;
            UInt32 SourceLen;
            byte * szSource;
            byte * szAlgorithm;
            UInt32 Length;
            UInt32 res;

            Length = (UInt32)Algorithm.Length + 1;
            szAlgorithm = (byte *)Module.lc(Length);
            Module.String2szChars(Algorithm, (sbyte *)szAlgorithm, Length);

            SourceLen = ((UInt32)DataLength);
            szSource = (byte *)Module.lc(SourceLen);
            for (i = 0; i < SourceLen; ++i)
            {
                szSource[i] = Data[i];
            }

            res = Module.MPI_Decrypt((sbyte *)szAlgorithm, Seed, (UInt16)SourceLen, (sbyte *)szSource);
            if (0 == res)
            {
                Module.Bytes2Byte__gc(szSource, Data, SourceLen);
            }


            if (szSource != null) Module.delete(szSource);
            if (szAlgorithm != null) Module.delete(szAlgorithm);

            return res;
        }

        /// <summary>
        /// Decrypts DataLength bytes of caller memory in place, and the caller keeps ownership of
        /// that memory.
        /// </summary>
        public unsafe UInt32 Decrypt(String Algorithm, UInt16 Seed, UInt16 DataLength, System.IntPtr Data)
        {
            UInt32 Length;
            byte * szAlgorithm;

            Length = (UInt32)Algorithm.Length + 1;
            szAlgorithm = (byte *)Module.lc(Length);
            Module.String2szChars(Algorithm, (sbyte *)szAlgorithm, Length);

            UInt32 res = Module.MPI_Decrypt((sbyte *)szAlgorithm, Seed, (UInt16)DataLength, (sbyte *)Data.ToPointer());

            if (szAlgorithm != null) Module.delete(szAlgorithm);

            return res;
        }

        /// <summary>
        /// Converts the key type with String2szChars, passes it to the native erase call and frees
        /// it before returning the status.
        /// </summary>
        public unsafe UInt32 EraseEncryptionKey(String KeyType)
        {
            UInt32 Length;
            byte * szType;

            Length = (UInt32)KeyType.Length + 1;
            szType = (byte *)Module.lc(Length);
            Module.String2szChars(KeyType, (sbyte *)szType, Length);

            UInt32 res = Module.MPI_EraseEncryptionKey((sbyte *)szType);

            if (szType != null) Module.delete(szType);

            return res;
        }

        /// <summary>
        /// The native call fills a buffer of exactly Length bytes. Data receives those bytes only
        /// on a 0 status; otherwise it keeps its previous contents.
        /// </summary>
        public unsafe UInt32 GetRandomSequence(UInt32 Length, Byte [] Data)
        {
            byte * szRandomData;

            szRandomData = (byte *)Module.lc(Length);

            UInt32 res = Module.MPI_GetRandomSequence(Length, szRandomData);
            if (0 == res)
            {
                Module.Bytes2Byte__gc(szRandomData, Data, Length);
            }

            if (szRandomData != null) Module.delete(szRandomData);

            return res;
        }

        /// <summary>
        /// The caller's pointer is passed as it is, so the native call writes Length bytes directly
        /// into that memory.
        /// </summary>
        public unsafe UInt32 GetRandomSequence(UInt32 Length, System.IntPtr Data)
        {
            return Module.MPI_GetRandomSequence(Length, Data.ToPointer());
        }
    }
}
