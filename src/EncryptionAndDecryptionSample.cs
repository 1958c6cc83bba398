using System;
using System.Runtime.InteropServices;

namespace DupliFinder
{
    public static class EncryptionAndDecryptionSample
    {
        /// <summary>
        /// Overwrites length bytes at destination with zeros, in managed code (there is no
        /// kernel32 here).
        /// </summary>
        public static void ZeroMemory(IntPtr destination, int length)
        {
            Marshal.Copy(new byte[length], 0, destination, length);
        }
    }
}
