/*
 * Provides owners for native memory: each type frees its buffer, HGLOBAL string or handle when
 * disposed and then clears the field. FreeHandle and NativeHandle.Release only free a non-empty
 * value, so calling them again does nothing.
 */
using System;
using System.Runtime.InteropServices;
using Config;
using DBWalletDotNet;

namespace msclr.interop
{
    internal class NativeBuffer : GlobalFlags, IDisposable
    {
        private unsafe sbyte* buffer;

        /// <summary>
        /// The pointer is passed to WalletNative.FreeMemory even when it is null; setting it to
        /// null afterwards keeps later calls from seeing the freed address.
        /// </summary>
        private unsafe void ReleaseBuffer()
        {
            WalletNative.FreeMemory(buffer);
            buffer = null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseBuffer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class HGlobalUnicodeString : GlobalFlags, IDisposable
    {
        private IntPtr handle;

        /// <summary>
        /// Copies text into unmanaged memory as UTF-16 and writes its address to *result; that
        /// pointer stays valid only until this object is disposed.
        /// </summary>
        public unsafe HGlobalUnicodeString(char** result, string text)
        {
            handle = Marshal.StringToHGlobalUni(text);
            *result = (char*)handle.ToPointer();
        }

        private void FreeHandle()
        {
            if (handle != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(handle);
                handle = IntPtr.Zero;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            FreeHandle();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal partial struct NativeHandle
{
    private uint value;

    /// <summary>
    /// Reads the value once, releases it only if non-zero and then zeroes it, so a handle is passed
    /// to ReleaseNativeHandle at most once per set value.
    /// </summary>
    public static unsafe void Release(NativeHandle* handle)
    {
        uint current = handle->value;

        if (current != 0u)
        {
            WalletNative.ReleaseNativeHandle(current);
            handle->value = 0;
        }
    }
}
