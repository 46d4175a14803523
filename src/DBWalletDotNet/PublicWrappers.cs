/*
 * Wraps a wallet's categories, cards, passwords and clipboard access for .NET callers. Category is
 * a detached value object: Categories stores and hands out copies, so edits to a Category reach
 * the wallet only through Add, RawAdd or Update. Categories loads its id-to-category map only when
 * it is first needed, and every query requires an open wallet. All sorting goes through
 * Wallet.StringCompareForSort, which picks ordinal or current-culture comparison once per process.
 * Every Clipboard helper retries while the clipboard reports it cannot be opened, then gives up
 * with OpenClipboardFailedException.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Windows;
using System.IO;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using CategorySorting;
using ExceptionHub;

namespace DBWalletDotNet
{
#region Category
    /// <summary>
    /// Holds a category's name, id, parent id, icon and default card settings; setters check
    /// lengths and ranges but do not touch the wallet.
    /// </summary>
    public sealed class Category
    {
        /// <summary>
        /// Set by Categories when the category is added or updated; a copy made by SetFromCategory
        /// refers to the same owner.
        /// </summary>
        internal Categories OwnerCategories;

        private string name;

        private long id;

        private long parentId;

        private string customIcon;

        /// <summary>
        /// The standard icon and customIcon are mutually exclusive: setting one resets the other,
        /// and IconKind is derived from whether customIcon is null.
        /// </summary>
        private StandardIcon standardIcon = StandardIcon.Category;

        /// <summary>
        /// May be null or empty; DefaultCardTemplate then falls back to a template chosen by
        /// DefaultKind.
        /// </summary>
        internal string RawTemplate;

        internal CardKind DefaultKind = CardKind.GeneralPurpose;

        public Category()
        {
            name = null;
        }

        /// <summary>
        /// Copies the wallet's stored category rather than wrapping it, so changes to the new
        /// object stay local until passed to Categories.Update. An id missing from the map fails
        /// with argument error 370.
        /// </summary>
        public Category(Wallet wallet, long id)
        {
            if (wallet == null)
            {
                throw new ArgumentNullException("wallet");
            }

            if (!wallet.IsOpen)
            {
                throw Exceptions.WalletClosed();
            }

            if (!wallet.Categories.CategoryMap.ContainsKey(id))
            {
                throw Exceptions.ArgumentError(370u);
            }

            SetFromCategory(wallet.Categories.CategoryMap[id]);
        }

        public Category(Category category)
        {
            SetFromCategory(category);
        }

        /// <summary>
        /// Hashes by name only, so two categories with equal names and different ids get the same
        /// hash; a null name hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return name != null ? name.GetHashCode() : 0;
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                // Null is allowed; a name of 256 or more characters is rejected, while exactly 255
                // passes.
                if (value != null && value.Length > 255)
                {
                    throw Exceptions.FormattedArgumentError(116u, 255);
                }

                name = value;
            }
        }

        public long Id
        {
            get
            {
                return id;
            }
        }

        public long ParentId
        {
            get
            {
                return parentId;
            }

            set
            {
                parentId = value;
            }
        }

        public IconKind IconKind
        {
            get
            {
                // A non-null custom icon always wins, because the CustomIcon setter stores null
                // for an empty string.
                return customIcon == null ? IconKind.Standard : IconKind.Custom;
            }
        }

        public string CustomIcon
        {
            get
            {
                return customIcon;
            }

            set
            {
                // Null or empty clears the custom icon, which leaves the current standard icon in
                // place.
                if (String.IsNullOrEmpty(value))
                {
                    customIcon = null;
                }
                else
                {
                    if (value.Length > 255)
                    {
                        throw Exceptions.ArgumentError(439u);
                    }

                    customIcon = value;
                    // Picking a custom icon resets the standard icon to its default,
                    // StandardIcon.Category.
                    standardIcon = StandardIcon.Category;
                }
            }
        }

        public StandardIcon StandardIcon
        {
            get
            {
                return standardIcon;
            }

            set
            {
                // Accepts only values from StandardIcon.Category through Limits.StandardIconLastEx
                // inclusive; anything else throws before either field changes.
                if (value >= StandardIcon.Category && value <= Limits.StandardIconLastEx)
                {
                    standardIcon = value;
                    customIcon = null;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("icon");
                }
            }
        }

        /// <summary>
        /// Reads and writes the stored template with no length or empty check, unlike
        /// DefaultCardTemplate.
        /// </summary>
        public string RawDefaultCardTemplate
        {
            get
            {
                return RawTemplate;
            }

            set
            {
                RawTemplate = value;
            }
        }

        public unsafe string DefaultCardTemplate
        {
            get
            {
                // With no stored template, the text comes from the native default for the current
                // DefaultKind, so changing DefaultCardKind changes what this returns.
                return String.IsNullOrEmpty(RawTemplate) ? new string(WalletNative.GetDefaultTemplateKindStringForCardKind((Int16)DefaultKind)) : RawTemplate;
            }

            set
            {
                // Empty input is reported as ArgumentNullException as well as null.
                if (String.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("defaultCardTemplate");
                }

                if (value.Length > 255)
                {
                    throw Exceptions.ArgumentError(440u);
                }

                RawTemplate = value;
            }
        }

        public CardKind DefaultCardKind
        {
            get
            {
                return this.DefaultKind;
            }

            set
            {
                this.DefaultKind = value;
            }
        }

        public Categories Owner
        {
            get
            {
                return OwnerCategories;
            }
        }

        /// <summary>
        /// Shallow copy of every field, used by both copy constructors and by Categories when it
        /// stores a category.
        /// </summary>
        private void SetFromCategory(Category source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("category");
            }

            this.name = source.name;
            this.id = source.id;
            this.standardIcon = source.standardIcon;
            this.parentId = source.parentId;
            this.DefaultKind = source.DefaultKind;
            this.RawTemplate = source.RawTemplate;
            this.customIcon = source.customIcon;
            this.OwnerCategories = source.OwnerCategories;
        }

        /// <summary>
        /// Lets Categories assign the id before validation, since CheckNewCategory compares ids.
        /// </summary>
        internal void SetId(long id)
        {
            this.id = id;
        }
    }
#endregion

#region Categories
    public sealed partial class Categories
    {
        /// <summary>
        /// Stays null until the first access that needs it, which then calls OpenFile.
        /// </summary>
        private Dictionary<long, Category> idToCategory;

        private WalletBase owner;

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(long id)
        {
            if (!owner.IsOpen)
            {
                throw Exceptions.WalletClosed();
            }

            if (idToCategory == null)
            {
                OpenFile();
            }

            return idToCategory.ContainsKey(id);
        }

        public ReadOnlyCollection<long> GetChildCategoryIds(long parentCategoryId)
        {
            if (!owner.IsOpen)
            {
                throw Exceptions.WalletClosed();
            }

            if (idToCategory == null)
            {
                OpenFile();
            }

            // Zero stands for the top level and is accepted without a lookup; any other parent
            // must exist or error 370 is thrown.
            if (parentCategoryId != 0 && !(idToCategory.ContainsKey(parentCategoryId)))
            {
                throw Exceptions.ArgumentError(370u);
            }

            var childIds = new List<long>(idToCategory.Count);

            // Scans every category, so the cost grows with the whole map, not with the number of
            // children.
            foreach (var thisCategory in idToCategory.Values)
            {
                if (parentCategoryId == thisCategory.ParentId)
                {
                    childIds.Add(thisCategory.Id);
                }
            }

            // Sorts the child ids by category name, case-sensitively, through
            // StringCompareForSort; for example children named "b" and "A" come back as ids of
            // ordered names according to the chosen comparison mode.
            var compare = new CategoryNameComparer(idToCategory);

            childIds.Sort(compare);

            return new System.Collections.ObjectModel.ReadOnlyCollection<long>(childIds);
        }

        /// <summary>
        /// Returns the id of the first category whose name matches exactly and case-sensitively, or
        /// 0 when none does; 0 is also the top-level id, so callers cannot tell "not found" from
        /// the root by the result alone.
        /// </summary>
        public long IdFromName(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if (!owner.IsOpen)
            {
                throw Exceptions.WalletClosed();
            }

            if (idToCategory == null)
            {
                OpenFile();
            }

            foreach (var thisCategory in idToCategory.Values)
            {
                if (name == thisCategory.Name)
                {
                    return thisCategory.Id;
                }
            }

            return 0;
        }

        /// <summary>
        /// Validates a category before it is stored. It requires a non-empty name (374), an open
        /// wallet, an existing parent when the parent is not 0 (379), no cycle through the parent
        /// chain (380), and a name no other id already uses (375, case-sensitive).
        /// </summary>
        private void CheckNewCategory(Category category)
        {
            if (category.Name == null || category.Name.Length == 0)
            {
                throw Exceptions.OperationError(374u);
            }

            if (!owner.IsOpen)
            {
                throw Exceptions.WalletClosed();
            }

            if (category.ParentId != 0)
            {
                if (this.idToCategory == null)
                {
                    OpenFile();
                }

                if (!this.idToCategory.ContainsKey(category.ParentId))
                {
                    throw Exceptions.OperationError(379u);
                }
            }

            var parentIdToCheck = category.ParentId;

            var mustCheckId = category.Id;

            // Walks up from the parent until it reaches the top (0) or the category itself. For
            // example, with category 5 given parent 7 and 7's parent already 5, the walk goes 7 →
            // 5, stops on 5, and the non-zero result raises error 380; a category named as its own
            // parent skips the walk and fails the same way.
            if (parentIdToCheck != 0)
            {
                if (parentIdToCheck != mustCheckId)
                {
                    do
                    {
                        // Every id on the chain must be in the map, since the indexer throws for
                        // an unknown id.
                        parentIdToCheck = idToCategory[parentIdToCheck].ParentId;

                        if (parentIdToCheck == 0)
                        {
                            break;
                        }
                    }
                    while (parentIdToCheck != mustCheckId);
                }

                if (parentIdToCheck != 0)
                {
                    throw Exceptions.OperationError(380u);
                }
            }

            if (this.idToCategory == null)
            {
                OpenFile();
            }

            // The id test lets Update keep an unchanged name without matching itself.
            foreach (Category thisCategory in idToCategory.Values)
            {
                if (category.Name == thisCategory.Name && category.Id != thisCategory.Id)
                {
                    throw Exceptions.OperationError(375u);
                }
            }
        }

        /// <summary>
        /// Returns true when candidateId is catId or lies below it: it climbs candidateId's parent
        /// chain and stops at catId (true) or at 0 (false). A candidate of 0 is never a descendant.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CatIsDescendantId(long catId, long candidateId)
        {
            if (candidateId == 0)
            {
                return false;
            }

            if (candidateId != catId)
            {
                do
                {
                    candidateId = idToCategory[candidateId].ParentId;

                    if (candidateId == 0)
                    {
                        return false;
                    }
                }
                while (candidateId != catId);
            }

            return true;
        }

        public void Add(Category category)
        {
            // Takes its id from WalletNative.ifMinusOnePeekNextCategoryIdElseUpdate() and hands it
            // to RawAdd.
            RawAdd(category, WalletNative.ifMinusOnePeekNextCategoryIdElseUpdate());
        }

        public void RawAdd(Category category, Int64 id)
        {
            // The id is set on the caller's object before validation, so it stays changed even if
            // CheckNewCategory throws.
            category.SetId(id);

            CheckNewCategory(category);

            category.OwnerCategories = this;

            if (idToCategory == null)
            {
                OpenFile();
            }

            // Stores a copy, so later edits to the caller's object do not reach the map; an id
            // already in the map makes Dictionary.Add throw.
            idToCategory.Add(category.Id, new Category(category));

            // Reports the used id back to the native side only after the category is in the map.
            WalletNative.ifMinusOnePeekNextCategoryIdElseUpdate(category.Id);
        }

        /// <summary>
        /// Runs the same checks as adding, then requires the id to exist already (370) and replaces
        /// the stored entry with a fresh copy.
        /// </summary>
        public void Update(Category category)
        {
            CheckNewCategory(category);

            if (!idToCategory.ContainsKey(category.Id))
            {
                throw Exceptions.OperationError(370u);
            }

            category.OwnerCategories = this;

            idToCategory[category.Id] = new Category(category);
        }

        public WalletBase Owner
        {
            get
            {
                return owner;
            }
        }

        internal Categories(WalletBase owner)
        {
            this.owner = owner;
            // The map is built on demand rather than here, so constructing Categories reads
            // nothing.
            idToCategory = null;
        }

        internal void Load()
        {
            ReloadFromFile();
        }

        internal Dictionary<long, Category> CategoryMap
        {
            get
            {
                if (idToCategory == null)
                {
                    OpenFile();
                }

                return idToCategory;
            }
        }
    }

#endregion

#region Cards
    public sealed partial class Wallet : WalletBase
    {
        /// <summary>
        /// Zero means not yet decided, 1 means ordinal sorting, 2 means current-culture sorting; it
        /// is set once on the first comparison.
        /// </summary>
        private static int stringComparisonEmulatesNetFramework;

        public static bool AllowCardsWithSameNameInCategory
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                WalletBase.allowCardsWithSameNameInCategory = value;
            }
        }

        public static bool UnitTestRebuildWalletExceptionOnXmlToWltConversion
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                unitTestRebuildWalletExceptionOnXmlToWltConversion = value;
            }
        }

        /// <summary>
        /// Decides the mode once from WalletNative.ProgramUsesOrdinalSorting(). In mode 1 every
        /// comparison is ordinal and case-insensitive, whatever ignoreCase says; in mode 2
        /// ignoreCase selects case-insensitive or case-sensitive current-culture comparison.
        /// </summary>
        public static int StringCompareForSort(string strA, string strB, [MarshalAs(UnmanagedType.U1)] bool ignoreCase)
        {
            if (stringComparisonEmulatesNetFramework == 0)
            {
                stringComparisonEmulatesNetFramework = WalletNative.ProgramUsesOrdinalSorting() ? 1 : 2;
            }

            if (stringComparisonEmulatesNetFramework == 1)
            {
                return String.Compare(strA, strB, System.StringComparison.OrdinalIgnoreCase);
            }

            StringComparison comparison = ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;

            return String.Compare(strA, strB, comparison);
        }

        /// <summary>
        /// If creating the Cards object throws, the base part is disposed before the exception
        /// propagates, so a half-built wallet holds no resources.
        /// </summary>
        public Wallet()

        {
            bool succeeded = false;

            try
            {
                _cardsys = new Cards(this);

                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        public void Open(string path, [MarshalAs(UnmanagedType.U1)] bool readOnly)
        {
            // Runs first, so a deliberate exception fires before the path is checked or anything
            // is opened.
            PotentiallyThrowDeliberateException();

            CheckNullPath();

            base.Open(path, readOnly);
        }

        public Cards Cards
        {
            get
            {
                return (Cards)_cardsys;
            }
        }

        public static Encryption Encryption
        {
            get
            {
                // Chooses the Wine scheme only when the native layer detects Wine, and the
                // DataProtectionAPI scheme otherwise.
                return WalletNative.ProgramIsCurrentlyRunningUnderWine() ? Encryption.Wine : Encryption.DataProtectionAPI;
            }
        }

        public static Dictionary<string, string> CachedPasswords
        {
            get
            {
                // Created lazily on first access and shared by all wallets in the process.
                if (cachedPasswords == null)
                {
                    cachedPasswords = new Dictionary<string, string>();
                }

                return cachedPasswords;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]

        public static bool UpgradeWalletToCurrentVersion(string walletPath, string backupFolderPath, ProvidePassword providePassword, out ReadOnlyCollection<string> namesOfCardsThatCouldNotBeUpgraded)
        {
            // Forwards with false for the extra flag of the wider overload.
            return UpgradeWalletToCurrentVersion(walletPath, backupFolderPath, providePassword, false, out namesOfCardsThatCouldNotBeUpgraded);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ProvidePassword(string password)
        {
            // Only a password the base wallet accepts is cached; a rejected one leaves the cache
            // unchanged.
            bool success = base.ProvidePassword(password);

            if (success)
            {
                // The key is the file name without folder or extension, so for a path like
                // C:\data\Home.wlt the entry is stored under "Home".
                string normalName = System.IO.Path.GetFileNameWithoutExtension(Path);

                CachedPasswords[normalName] = password;
            }

            return success;
        }

        private static bool unitTestRebuildWalletExceptionOnXmlToWltConversion = false;

        private static Dictionary<string, string> cachedPasswords = null;

        /// <summary>
        /// Opens the wallet read-only and writes wallet.IsNoPassword to *walletNeedsPassword. When
        /// that is false it supplies the password and throws error 417 if it is rejected. The
        /// wallet is closed on every path, including after an exception.
        /// </summary>
        private static unsafe void OpenUnprotect(string walletFullPath, string password, bool* walletNeedsPassword)
        {
            Wallet wallet = new Wallet();

            *walletNeedsPassword = false;

            try
            {
                wallet.Open(walletFullPath, true);

                *walletNeedsPassword = wallet.IsNoPassword;

                if (!*walletNeedsPassword)
                {
                    if (!wallet.ProvidePassword(password))
                    {
                        throw Exceptions.PasswordError(417u);
                    }
                }
            }
            finally
            {
                wallet.Close();
            }
        }

        private static void PotentiallyThrowDeliberateException()
        {
            if (WalletNative.shouldThrowException())
            {
                throw new ArgumentException("Deliberate ExceptionMainThread");
            }
        }
    }
#endregion

#region Clipboard
    /// <summary>
    /// Static-only wrapper over the WPF clipboard; the private constructor prevents instances.
    /// </summary>
    public sealed class Clipboard
    {
        private const int CLIPBRD_E_CANT_OPEN = unchecked((int)0x800401D0);

        private static int cantOpenErrorCode = CLIPBRD_E_CANT_OPEN;

        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private static int retryNo = 1;

        private Clipboard()
        {
        }

        /// <summary>
        /// Checks the normal card format before the shortcut format, so data offered in both
        /// reports NormalCard. A clipboard that stays locked yields None instead of an exception.
        /// </summary>
        public static ContainsKind Contains()
        {
            try
            {
                if (Clipboard.ContainsDataWithRetry(CardFormat))
                {
                    return ContainsKind.NormalCard;
                }
            }
            catch (OpenClipboardFailedException)
            {
                return ContainsKind.None;
            }

            try
            {
                if (Clipboard.ContainsDataWithRetry(ShortcutFormat))
                {
                    return ContainsKind.ShortcutCard;
                }
            }
            catch (OpenClipboardFailedException)
            {
                return ContainsKind.None;
            }

            return ContainsKind.None;
        }


        public enum ContainsKind
        {
            None,

            NormalCard,

            ShortcutCard
        }

        internal static string CardFormat { get { return String.Format(CultureInfo.InvariantCulture, "eWalletCard-", 13); } }

        /// <summary>
        /// Built from CardFormat, so the two format names always share the same prefix.
        /// </summary>
        internal static string ShortcutFormat { get { return CardFormat + "-Shortcut"; } }

        internal static string GenericFileFormat { get { return "eWalletGenericFile"; } }

        internal static string GraphicsFileFormat { get { return "eWalletGraphicsFile"; } }

        /// <summary>
        /// Each retry helper follows one pattern: only the "cannot open" COM error is retried and
        /// any other COM error is rethrown at once. The counter is checked after a failure, so
        /// there are 11 attempts with 10 waits of 100 ms, about one second in total, before
        /// OpenClipboardFailedException is thrown.
        /// </summary>
        internal static void ClearWithRetry()
        {
            for (int numberOfTimesTried = 0; ; )
            {
                try
                {
                    System.Windows.Clipboard.Clear();
                    break;
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode != CLIPBRD_E_CANT_OPEN)
                    {
                        throw;
                    }
                    else
                    {
                        if (numberOfTimesTried == 10)
                        {
                            throw new OpenClipboardFailedException();
                        }
                    }
                }

                Thread.Sleep(100);

                ++numberOfTimesTried;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool ContainsTextWithRetry()
        {
            for (int numberOfTimesTried = 0; ; )
            {
                try
                {
                    return System.Windows.Clipboard.ContainsText();
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode != CLIPBRD_E_CANT_OPEN)
                    {
                        throw;
                    }
                    else
                    {
                        if (numberOfTimesTried == 10)
                        {
                            throw new OpenClipboardFailedException();
                        }
                    }
                }

                Thread.Sleep(100);

                ++numberOfTimesTried;
            }
        }

        internal static string GetTextWithRetry()
        {
            for (int numberOfTimesTried = 0; ; )
            {
                try
                {
                    return System.Windows.Clipboard.GetText();
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode != CLIPBRD_E_CANT_OPEN)
                    {
                        throw;
                    }
                    else
                    {
                        if (numberOfTimesTried == 10)
                        {
                            throw new OpenClipboardFailedException();
                        }
                    }
                }

                Thread.Sleep(100);

                ++numberOfTimesTried;
            }
        }

        internal static void SetDataWithRetry(string format, object data)
        {
            for (int numberOfTimesTried = 0; ; )
            {
                try
                {
                    System.Windows.Clipboard.SetData(format, data);
                    break;
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode != CLIPBRD_E_CANT_OPEN)
                    {
                        throw;
                    }
                    else
                    {
                        if (numberOfTimesTried == 10)
                        {
                            throw new OpenClipboardFailedException();
                        }
                    }
                }

                Thread.Sleep(100);

                ++numberOfTimesTried;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool ContainsDataWithRetry(string format)
        {
            // Makes sure there is enough stack before the clipboard call, then polls with a
            // shorter 50 ms wait, so it gives up after about half a second.
            WalletNative.EnsureSufficientStack();

            for (int numberOfTimesTried = 0; ; )
            {
                try
                {
                    return System.Windows.Clipboard.ContainsData(format);
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode != CLIPBRD_E_CANT_OPEN)
                    {
                        throw;
                    }
                    else
                    {
                        if (numberOfTimesTried == 10)
                        {
                            throw new OpenClipboardFailedException();
                        }
                    }
                }

                Thread.Sleep(50);

                ++numberOfTimesTried;
            }
        }

        internal static void SetDataObjectWithRetry(object dataObject, [MarshalAs(UnmanagedType.U1)] bool copy)
        {
            for (int numberOfTimesTried = 0; ; )
            {
                try
                {
                    System.Windows.Clipboard.SetDataObject(dataObject, copy);
                    break;
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode != CLIPBRD_E_CANT_OPEN)
                    {
                        throw;
                    }
                    else
                    {
                        if (numberOfTimesTried == 10)
                        {
                            throw new OpenClipboardFailedException();
                        }
                    }
                }

                Thread.Sleep(100);

                ++numberOfTimesTried;
            }
        }

        internal static void SetTextWithRetry(string text)
        {
            for (int numberOfTimesTried = 0; ; )
            {
                try
                {
                    System.Windows.Clipboard.SetText(text);
                    break;
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode != CLIPBRD_E_CANT_OPEN)
                    {
                        throw;
                    }
                    else
                    {
                        if (numberOfTimesTried == 10)
                        {
                            throw new OpenClipboardFailedException();
                        }
                    }
                }

                Thread.Sleep(100);

                ++numberOfTimesTried;
            }
        }

        internal static object GetDataWithRetry(string format)
        {
            for (int numberOfTimesTried = 0; ; )
            {
                try
                {
                    return System.Windows.Clipboard.GetData(format);
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode != CLIPBRD_E_CANT_OPEN)
                    {
                        throw;
                    }
                    else
                    {
                        if (numberOfTimesTried == 10)
                        {
                            throw new OpenClipboardFailedException();
                        }
                    }
                }

                Thread.Sleep(100);

                ++numberOfTimesTried;
            }
        }
    }
#endregion
}

namespace TextSorting
{
    /// <summary>
    /// Orders ids by their texts, case-insensitively, through StringCompareForSort; an id missing
    /// from the map throws KeyNotFoundException.
    /// </summary>
    internal sealed class TextIdComparer : IComparer<long>
    {
        private Dictionary<long, string> idToText;

        public TextIdComparer(Dictionary<long, string> idToText)
        {
            this.idToText = idToText;
        }

        public int Compare(long x, long y)
        {
            return DBWalletDotNet.Wallet.StringCompareForSort(this.idToText[x], this.idToText[y], true);
        }
    }
}

namespace CategorySorting
{
    /// <summary>
    /// Orders category ids by name, case-sensitively in culture mode, for GetChildCategoryIds; the
    /// map is shared, not copied, so it must not change during a sort.
    /// </summary>
    internal sealed class CategoryNameComparer : IComparer<long>
    {
        private Dictionary<long, DBWalletDotNet.Category> idToCategory;

        public CategoryNameComparer(Dictionary<long, DBWalletDotNet.Category> idToCategory)
        {
            this.idToCategory = idToCategory;
        }

        public int Compare(long x, long y)
        {
            return DBWalletDotNet.Wallet.StringCompareForSort(this.idToCategory[x].Name, this.idToCategory[y].Name, false);
        }
    }
}
