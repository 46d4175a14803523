using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DBWalletDotNet
{
    /// <summary>
    /// The emoji table behind Emojis: Count zero-terminated UTF-16 emoji texts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct NativeEmojiTable
    {
        internal int Count;
        internal char** Emojis;
    }

    /// <summary>
    /// Process-level helpers: emoji tables and rendering, category ids, the sorting and Wine
    /// probes, the deliberate-exception hook, the stack check and native memory release.
    /// </summary>
    internal static unsafe class WalletNative
    {
        /// <summary>The emojis offered for card icons, in groups; the groups are split by '|'.</summary>
        private const string EmojiText =
            "☺ ☹ ☻ ♥ ♡|☀ ☁ ☂ ☃ ★ ☆|♠ ♣ ♦ ♤ ♧ ♢|☎ ✉ ✎ ✏ ✂|⚽ ⚾ ♔ ♕ ♖ ♗ ♘ ♙|"
            + "♩ ♪ ♫ ♬|☕ ⌛ ⌚ ⏰|✈ ⚓ ⛵ ⛽|☑ ✓ ✔ ✗ ✘|☮ ☯ ☢ ☣ ⚠ ⚡";

        private static readonly string[] EmojiList = EmojiText.Split(new[] { ' ', '|' });

        private static readonly object categoryIdLock = new object();

        private static long nextCategoryId = 1;

        /// <summary>Set by a test to make Wallet.Open fail before it touches the file.</summary>
        internal static bool throwDeliberateException;

        internal static int EmojiCount
        {
            get { return EmojiList.Length; }
        }

        /// <summary>Allocates count emoji tables, each holding every emoji.</summary>
        internal static void* New(uint count)
        {
            NativeEmojiTable* tables = (NativeEmojiTable*)NativeMethods.Allocate((uint)(count * sizeof(NativeEmojiTable)));
            for (uint i = 0; i < count; i++)
            {
                tables[i].Count = EmojiList.Length;
                tables[i].Emojis = (char**)NativeMethods.Allocate((uint)(EmojiList.Length * sizeof(char*)));
                for (int j = 0; j < EmojiList.Length; j++)
                {
                    tables[i].Emojis[j] = (char*)Marshal.StringToHGlobalUni(EmojiList[j]);
                }
            }
            return tables;
        }

        /// <summary>Frees count emoji tables that New allocated.</summary>
        internal static void Delete(NativeEmojiTable* tables, uint count)
        {
            for (uint i = 0; i < count; i++)
            {
                for (int j = 0; j < tables[i].Count; j++)
                {
                    NativeMethods.Free(tables[i].Emojis[j]);
                }
                NativeMethods.Free(tables[i].Emojis);
            }
            NativeMethods.Free(tables);
        }

        /// <summary>Draws the emoji, centred, into a transparent size x size bitmap.</summary>
        internal static Bitmap RenderEmoji(string emoji, int size)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, size * 0.75f, GraphicsUnit.Pixel))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                graphics.Clear(Color.Transparent);
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                graphics.DrawString(emoji, font, Brushes.Black, new RectangleF(0, 0, size, size), format);
            }
            return bitmap;
        }

        internal static char* GetDefaultTemplateKindStringForCardKind(short kind)
        {
            return NativeMethods.GetKindDescription(kind);
        }

        /// <summary>
        /// With -1, hands out the next category id; with an id in use, makes sure later ids come
        /// after it.
        /// </summary>
        internal static long ifMinusOnePeekNextCategoryIdElseUpdate(long id = -1)
        {
            lock (categoryIdLock)
            {
                if (id == -1)
                {
                    return nextCategoryId++;
                }
                nextCategoryId = Math.Max(nextCategoryId, id + 1);
                return nextCategoryId;
            }
        }

        /// <summary>Wine's ntdll exports wine_get_version; Windows' does not, and elsewhere there is no ntdll.</summary>
        internal static bool ProgramIsCurrentlyRunningUnderWine()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }
            IntPtr ntdll = GetModuleHandle("ntdll.dll");
            return ntdll != IntPtr.Zero && GetProcAddress(ntdll, "wine_get_version") != IntPtr.Zero;
        }

        /// <summary>Wine's culture-aware comparison differs from Windows', so under Wine names sort ordinally.</summary>
        internal static bool ProgramUsesOrdinalSorting()
        {
            return ProgramIsCurrentlyRunningUnderWine();
        }

        internal static bool shouldThrowException()
        {
            return throwDeliberateException;
        }

        internal static void EnsureSufficientStack()
        {
            RuntimeHelpers.EnsureSufficientExecutionStack();
        }

        internal static void FreeMemory(sbyte* memory)
        {
            NativeMethods.Free(memory);
        }

        /// <summary>A native handle is the address of a native allocation.</summary>
        internal static void ReleaseNativeHandle(uint handle)
        {
            NativeMethods.Free((void*)handle);
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandle(string moduleName);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(IntPtr module, string procName);
    }
}
