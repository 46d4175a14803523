/*
 * Holds small native-interop helpers: emoji icon rendering, a native emoji table with disposal,
 * and a collection that disposes the objects it holds. CardIconsCpp makes sure COM is initialized
 * before handing rendering to WalletNative.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using DBWalletDotNet;

namespace eWallet
{
    public class CardIconsCpp
    {
        /// <summary>
        /// Static, so COM initialization is attempted only once per process, on whichever thread
        /// renders first.
        /// </summary>
        private static bool coInitializeExCalled;

        public unsafe static Bitmap RenderEmojiIcon(string emojiIconString, int iconSize)
        {
            if (!coInitializeExCalled)
            {
                // Requests a single-threaded apartment; the returned status is not checked, and
                // the flag is set either way.
                NativeMethods.CoInitializeEx(IntPtr.Zero, NativeMethods.COINIT_APARTMENTTHREADED);

                coInitializeExCalled = true;
            }

            return WalletNative.RenderEmoji(emojiIconString, iconSize);
        }
    }
}

namespace DBWalletDotNet
{

    public class Main
    {
        public Main()
        {

        }
    }
}

namespace Config
{
    internal class GlobalFlags
    {
        public static bool Enabled = true;
    }
}

namespace Disposables
{
    /// <summary>
    /// Disposes every IDisposable in Items in list order and skips other objects. Items are not
    /// removed, so a second Dispose disposes them again. Dispose(false) does nothing.
    /// </summary>
    internal class DisposableCollection : IDisposable
    {
        internal readonly LinkedList<object> Items = new LinkedList<object>();

        private void DisposeItems()
        {
            foreach (object item in Items)
            {
                IDisposable disposable = item as IDisposable;

                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeItems();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public class Sentinel
        {
        }
    }
}

public class Emojis : IDisposable
{
    private unsafe NativeEmojiTable* table;

    /// <summary>
    /// Allocates the native table with WalletNative.New(1u); Dispose frees it with the matching
    /// count.
    /// </summary>
    public unsafe Emojis()
    {
        table = (NativeEmojiTable*)WalletNative.New(1u);
    }

    public static int EmojiCount { get { return WalletNative.EmojiCount; } }

    /// <summary>
    /// A fixed value, not read from the native table like EmojiCount.
    /// </summary>
    public static int GroupCount { get { return 10; } }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Clearing the table makes a repeated Dispose a no-op.
        if (table != null)
        {
            WalletNative.Delete(table, 1u);
            table = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
