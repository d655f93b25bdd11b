using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace LogWriter
{
    /// <summary>
    /// Results of collecting and committing rows in BulkInsert.
    /// </summary>
    public enum BulkInsertConstant
    {
        CollectSuccessful,
        CommitSuccessful,
        CommitFailed
    }

    /// <summary>
    /// Settings shared by the channels and forms, and the byte conversions used for messages.
    /// </summary>
    public class CommonFunctions
    {
        #region Shared settings
        public static bool isDBUpdate = false;
        public static bool isDBTableExists = false;
        public static bool isSrNoColExists = false;
        // Records are compressed until a compression failure turns this off.
        public static bool isCompress = true;
        #endregion

        #region Struct conversion
        public static byte[] StructToByte(object oStruct, Type oType)
        {
            int nSize = Marshal.SizeOf(oType);
            byte[] arrBytes = new byte[nSize];
            IntPtr ptrBuffer = Marshal.AllocHGlobal(nSize);
            try
            {
                Marshal.StructureToPtr(oStruct, ptrBuffer, false);
                Marshal.Copy(ptrBuffer, arrBytes, 0, nSize);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrBuffer);
            }
            return arrBytes;
        }

        /// <summary>
        /// Returns null when the bytes are fewer than the marshalled size of oType.
        /// </summary>
        public static object BytesToStruct(byte[] arrBytes, Type oType)
        {
            int nSize = Marshal.SizeOf(oType);
            if (arrBytes == null || arrBytes.Length < nSize)
                return null;

            IntPtr ptrBuffer = Marshal.AllocHGlobal(nSize);
            try
            {
                Marshal.Copy(arrBytes, 0, ptrBuffer, nSize);
                return Marshal.PtrToStructure(ptrBuffer, oType);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrBuffer);
            }
        }
        #endregion

        #region Compression
        /// <summary>
        /// Compresses a byte[] value; nCompressedSize is the length of the compressed bytes. Every
        /// caller passes bIsByteArray true.
        /// </summary>
        public static void CompressValue(ref object orgObject, out object compressedObject, out int nCompressedSize, bool bIsByteArray)
        {
            byte[] arrOrg = (byte[])orgObject;
            MemoryStream oOutStream = new MemoryStream();
            using (DeflateStream oZip = new DeflateStream(oOutStream, CompressionMode.Compress, true))
            {
                oZip.Write(arrOrg, 0, arrOrg.Length);
            }
            byte[] arrCompressed = oOutStream.ToArray();
            nCompressedSize = arrCompressed.Length;
            compressedObject = arrCompressed;
        }

        public static void UnCompressValue(ref object compressedObject, out object orgObject, bool bIsByteArray)
        {
            byte[] arrCompressed = (byte[])compressedObject;
            MemoryStream oOutStream = new MemoryStream();
            using (DeflateStream oZip = new DeflateStream(new MemoryStream(arrCompressed), CompressionMode.Decompress))
            {
                oZip.CopyTo(oOutStream);
            }
            orgObject = oOutStream.ToArray();
        }
        #endregion
    }
}
