/*
 * Keeps the wallet's categories as a map keyed by id and moves them to and from the wallet file's
 * category records. OpenFile reads the records only when no map exists yet. ReloadFromFile turns
 * each record into a Category and installs the new map only at the end. Save frees every category
 * record in the file and builds a new one for each mapped category. The map and the file's record
 * list are the state these methods share.
 */
using System;
using System.Collections.Generic;

namespace DBWalletDotNet
{
    /// <summary>
    /// Categories live in the wallet file as records: id 0xA006, parent 0xA001, name 0x8002,
    /// standard icon 8, custom icon 0x800D, default template 0x800F, default card kind 1.
    /// </summary>
    public sealed partial class Categories
    {
        private void OpenFile()
        {
            // A null map means nothing is loaded yet; once the map is set, later calls keep it
            // until ReloadFromFile runs again.
            if (idToCategory == null)
            {
                ReloadFromFile();
            }
        }

        internal unsafe void ReloadFromFile()
        {
            WalletFile file = owner.Records;
            // Building into a local map keeps the old map if a record fails, for example a
            // repeated id, which makes Dictionary.Add throw.
            Dictionary<long, Category> map = new Dictionary<long, Category>();
            foreach (IntPtr pointer in file.Categories)
            {
                RecordBase* record = (RecordBase*)pointer;
                Category category = new Category();
                category.SetId(NativeMethods.GetLong64Field(record, NativeMethods.CardIdField));
                category.Name = NativeMethods.GetText(record, 32770);
                category.ParentId = NativeMethods.GetLong64Field(record, NativeMethods.CategoryField);
                category.StandardIcon = (StandardIcon)NativeMethods.GetShortField(record, NativeMethods.StandardIconField);
                category.CustomIcon = NativeMethods.GetText(record, NativeMethods.CustomIconField);
                category.RawTemplate = NativeMethods.GetText(record, 32783);
                category.DefaultKind = (CardKind)NativeMethods.GetShortField(record, 1);
                category.OwnerCategories = this;
                map.Add(category.Id, category);
                WalletNative.ifMinusOnePeekNextCategoryIdElseUpdate(category.Id);
            }
            idToCategory = map;
        }

        /// <summary>Puts the categories into the wallet file's records, for the next write.</summary>
        internal unsafe void Save()
        {
            WalletFile file = owner.Records;
            // With nothing loaded, the file's category records are left as they are, not replaced
            // by an empty set.
            if (idToCategory == null)
            {
                return;
            }
            // The old records are freed before Clear drops their pointers; after Clear, no freed
            // pointer is left in the list.
            foreach (IntPtr record in file.Categories)
            {
                NativeMethods.FreeRecord((RecordBase*)record);
            }
            file.Categories.Clear();
            // The records are written in the dictionary's enumeration order, not sorted by id.
            foreach (Category category in idToCategory.Values)
            {
                RecordBase* record = NativeMethods.CreateRecord();
                // The record joins the file's list before its fields are set, so it stays in the
                // list even if a later set throws.
                file.Categories.Add((IntPtr)record);
                Card.ThrowIfNotOk("DDRec::SetLong64Field", NativeMethods.SetLong64Field(record, NativeMethods.CardIdField, category.Id));
                Card.ThrowIfNotOk("DDRec::SetLong64Field", NativeMethods.SetLong64Field(record, NativeMethods.CategoryField, category.ParentId));
                Card.ThrowIfNotOk("DDRec::SetCharField", NativeMethods.SetText(record, 32770, category.Name));
                Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(record, NativeMethods.StandardIconField, (ushort)category.StandardIcon));
                Card.ThrowIfNotOk("DDRec::SetCharField", NativeMethods.SetText(record, NativeMethods.CustomIconField, category.CustomIcon));
                Card.ThrowIfNotOk("DDRec::SetCharField", NativeMethods.SetText(record, 32783, category.RawTemplate));
                Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(record, 1, (ushort)category.DefaultKind));
            }
        }
    }
}
