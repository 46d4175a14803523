using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace DBWalletDotNet
{
    /// <summary>
    /// One field of a record: its 16-bit id, the size of its value in bytes, and the value in a
    /// block of unmanaged memory of its own, so a pointer to it stays valid until the field is
    /// written again, deleted, or the record is freed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct FieldEntry
    {
        internal ushort Id;
        internal int Size;
        internal void* Data;
    }

    /// <summary>
    /// A record: a set of fields keyed by a 16-bit id, in unmanaged memory. The top nibble of an id
    /// gives the value type: 0x0 and 0x1 16-bit, 0x4 32-bit, 0x8 zero-terminated UTF-16 text, 0xA
    /// 64-bit, 0xC raw bytes. A missing field reads as null or 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct RecordBase
    {
        internal int Count;
        internal int Capacity;
        internal int Flags;
        internal int Size;
        internal FieldEntry* Fields;
    }

    /// <summary>
    /// A card's record. It begins with its RecordBase, so a CardRec* may be read as a RecordBase*.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct CardRec
    {
        internal RecordBase Record;

        internal enum AttachmentType
        {
            None,
            Linked,
            Embedded
        }

        /// <summary>
        /// A field kind as the record stores it; the values are those of FieldKind.
        /// </summary>
        internal enum NativeFieldKind : short
        {
        }
    }

    /// <summary>
    /// Receives the ids of a record's fields: Ids points to Capacity slots, and Count tells how
    /// many were filled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct FieldEnumerator
    {
        internal short* Ids;
        internal int Capacity;
        internal int Count;
    }

    /// <summary>
    /// The record engine: records of fields in unmanaged memory, the card fields the library
    /// reads and writes, and the tables of card kinds. Every call that can fail returns an int:
    /// 0 on success, 1003 when the record is out of space.
    /// </summary>
    internal static unsafe partial class NativeMethods
    {
        internal const int COINIT_APARTMENTTHREADED = 2;

        private const int ErrorUnsupportedVersion = 1;
        private const int ErrorReadOnly = 2;
        internal const int ErrorCardOutOfSpace = 1003;

        /// <summary>A record holds at most this many bytes of values.</summary>
        private const int RecordMaximumSize = Limits.WalletMaximumSize;

        /// <summary>Record flag: the record belongs to no wallet yet.</summary>
        internal const int NewRecordFlag = 4;

        private const ushort TypeField = 1;
        internal const ushort StandardIconField = 8;
        internal const ushort FlagsField = 4116;
        internal const ushort CategoryField = 0xA001;
        internal const ushort CardIdField = 0xA006;
        internal const ushort CustomIconField = 0x800D;
        private const ushort SafeLocationField = 0x8011;
        internal const ushort EncryptedDataField = 0xC008;
        private const ushort FirstKindField = 0x8016;

        private static int defaultDatabaseVersion = WalletBase.DatabaseVersion;

        [DllImport("ole32.dll")]
        internal static extern int CoInitializeEx(IntPtr reserved, int coInit);

        internal static void* Allocate(uint size)
        {
            return Marshal.AllocHGlobal(new IntPtr(Math.Max(size, 1u))).ToPointer();
        }

        internal static void Free(void* memory)
        {
            if (memory != null)
            {
                Marshal.FreeHGlobal(new IntPtr(memory));
            }
        }

        internal static RecordBase* CreateRecord()
        {
            RecordBase* record = (RecordBase*)Allocate((uint)sizeof(RecordBase));
            *record = default(RecordBase);
            return record;
        }

        internal static void FreeRecord(RecordBase* record)
        {
            if (record != null)
            {
                SetLastField(record);
                Free(record->Fields);
                Free(record);
            }
        }

        /// <summary>
        /// Ends the record's field list at its start: a new record begins empty.
        /// </summary>
        internal static int SetLastField(RecordBase* record)
        {
            for (int i = 0; i < record->Count; i++)
            {
                Free(record->Fields[i].Data);
            }
            record->Count = 0;
            record->Size = 0;
            return 0;
        }

        /// <summary>
        /// Makes room in the field table for one more field.
        /// </summary>
        internal static int MakeDynamic(RecordBase* record)
        {
            if (record->Count < record->Capacity)
            {
                return 0;
            }
            if (record->Count >= Limits.MaximumCount)
            {
                return ErrorCardOutOfSpace;
            }
            int capacity = Math.Max(16, record->Capacity * 2);
            FieldEntry* fields = (FieldEntry*)Allocate((uint)(capacity * sizeof(FieldEntry)));
            for (int i = 0; i < record->Count; i++)
            {
                fields[i] = record->Fields[i];
            }
            Free(record->Fields);
            record->Fields = fields;
            record->Capacity = capacity;
            return 0;
        }

        private static FieldEntry* Find(RecordBase* record, ushort fieldId)
        {
            for (int i = 0; i < record->Count; i++)
            {
                if (record->Fields[i].Id == fieldId)
                {
                    return &record->Fields[i];
                }
            }
            return null;
        }

        internal static int SetRawField(RecordBase* record, ushort fieldId, void* value, int size)
        {
            FieldEntry* field = Find(record, fieldId);
            long newSize = (long)record->Size + size - (field == null ? 0 : field->Size);
            if (newSize > RecordMaximumSize)
            {
                return ErrorCardOutOfSpace;
            }
            if (field == null)
            {
                int error = MakeDynamic(record);
                if (error != 0)
                {
                    return error;
                }
                field = &record->Fields[record->Count++];
                *field = default(FieldEntry);
                field->Id = fieldId;
            }
            void* data = Allocate((uint)size);
            Buffer.MemoryCopy(value, data, size, size);
            Free(field->Data);
            field->Data = data;
            field->Size = size;
            record->Size = (int)newSize;
            return 0;
        }

        internal static void* GetRawField(RecordBase* record, ushort fieldId)
        {
            FieldEntry* field = Find(record, fieldId);
            return field == null ? null : field->Data;
        }

        internal static int DeleteField(RecordBase* record, ushort fieldId)
        {
            FieldEntry* field = Find(record, fieldId);
            if (field != null)
            {
                record->Size -= field->Size;
                Free(field->Data);
                *field = record->Fields[--record->Count];
            }
            return 0;
        }

        internal static int GetFieldCount(RecordBase* record)
        {
            return record->Count;
        }

        internal static int EnumerateFields(RecordBase* record, FieldEnumerator* enumerator)
        {
            enumerator->Count = 0;
            for (int i = 0; i < record->Count && enumerator->Count < enumerator->Capacity; i++)
            {
                enumerator->Ids[enumerator->Count++] = (short)record->Fields[i].Id;
            }
            return 0;
        }

        internal static char* GetCharField(RecordBase* record, ushort fieldId)
        {
            return (char*)GetRawField(record, fieldId);
        }

        internal static int SetCharField(RecordBase* record, ushort fieldId, char* value)
        {
            int length = 0;
            while (value[length] != '\0')
            {
                length++;
            }
            return SetRawField(record, fieldId, value, (length + 1) * sizeof(char));
        }

        internal static ushort GetShortField(RecordBase* record, ushort fieldId)
        {
            ushort* value = (ushort*)GetRawField(record, fieldId);
            return value == null ? (ushort)0 : *value;
        }

        internal static int SetShortField(RecordBase* record, ushort fieldId, ushort value)
        {
            return SetRawField(record, fieldId, &value, sizeof(ushort));
        }

        internal static int SetLongField(RecordBase* record, ushort fieldId, uint value)
        {
            return SetRawField(record, fieldId, &value, sizeof(uint));
        }

        internal static long GetLong64Field(RecordBase* record, ushort fieldId)
        {
            long* value = (long*)GetRawField(record, fieldId);
            return value == null ? 0L : *value;
        }

        internal static int SetLong64Field(RecordBase* record, ushort fieldId, long value)
        {
            return SetRawField(record, fieldId, &value, sizeof(long));
        }

        /// <summary>Reads a text field as a string; null when the field is missing.</summary>
        internal static string GetText(RecordBase* record, ushort fieldId)
        {
            char* value = GetCharField(record, fieldId);
            return value == null ? null : new string(value);
        }

        /// <summary>Writes a text field; null deletes it.</summary>
        internal static int SetText(RecordBase* record, ushort fieldId, string value)
        {
            if (value == null)
            {
                return DeleteField(record, fieldId);
            }
            fixed (char* text = value)
            {
                return SetCharField(record, fieldId, text);
            }
        }

        /// <summary>Writes a record as its field count, then each field's id, size and bytes.</summary>
        internal static void WriteRecord(BinaryWriter writer, RecordBase* record)
        {
            writer.Write(record->Count);
            for (int i = 0; i < record->Count; i++)
            {
                FieldEntry* field = &record->Fields[i];
                byte[] data = new byte[field->Size];
                Marshal.Copy(new IntPtr(field->Data), data, 0, data.Length);
                writer.Write(field->Id);
                writer.Write(data.Length);
                writer.Write(data);
            }
        }

        /// <summary>Reads a record that WriteRecord wrote.</summary>
        internal static RecordBase* ReadRecord(BinaryReader reader)
        {
            RecordBase* record = CreateRecord();
            try
            {
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    ushort fieldId = reader.ReadUInt16();
                    byte[] data = reader.ReadBytes(reader.ReadInt32());
                    fixed (byte* value = data)
                    {
                        if (SetRawField(record, fieldId, value, data.Length) != 0)
                        {
                            throw new InvalidDataException();
                        }
                    }
                }
                return record;
            }
            catch
            {
                FreeRecord(record);
                throw;
            }
        }

        internal static short GetCardType(CardRec* card)
        {
            return Find(&card->Record, TypeField) == null ? (short)-1 : (short)GetShortField(&card->Record, TypeField);
        }

        internal static int SetType(CardRec* card, short kind)
        {
            return SetShortField(&card->Record, TypeField, (ushort)kind);
        }

        /// <summary>The kind of field F is kept in the 16-bit field (F &amp; 0xFFF) + 150.</summary>
        private static ushort KindField(ushort fieldId)
        {
            return (ushort)((fieldId & 4095) + 150);
        }

        internal static int SetFieldKind(CardRec* card, ushort fieldId, CardRec.NativeFieldKind fieldKind)
        {
            return SetShortField(&card->Record, KindField(fieldId), (ushort)fieldKind);
        }

        /// <summary>The field's stored kind, else the default kind of the field for the card's kind.</summary>
        internal static CardRec.NativeFieldKind GetFieldKind(CardRec* card, ushort fieldId)
        {
            ushort* stored = (ushort*)GetRawField(&card->Record, KindField(fieldId));
            if (stored != null)
            {
                return (CardRec.NativeFieldKind)(*stored);
            }
            short kind = GetCardType(card);
            return (CardRec.NativeFieldKind)(kind < 0 ? 0 : GetDefaultFieldKind(kind, fieldId));
        }

        /// <summary>The first of the card kind's fields that has the given kind; 0 when none has.</summary>
        internal static int FindFirstFieldWithKind(CardRec* card, CardRec.NativeFieldKind fieldKind)
        {
            short kind = GetCardType(card);
            if (kind < 0)
            {
                return 0;
            }
            for (int i = 0; i < DefaultFieldKinds[kind].Length; i++)
            {
                ushort fieldId = (ushort)(FirstKindField + i);
                if (GetFieldKind(card, fieldId) == fieldKind)
                {
                    return fieldId;
                }
            }
            return 0;
        }

        /// <summary>Setting a standard icon drops the custom icon.</summary>
        internal static int SetStandardIcon(CardRec* card, int icon)
        {
            int error = DeleteField(&card->Record, CustomIconField);
            return error != 0 ? error : SetShortField(&card->Record, StandardIconField, (ushort)icon);
        }

        /// <summary>
        /// An attachment's path lives in text field 0x8004 (graphics) or 0x8005 (generic); an
        /// embedded file's bytes in raw field 0xC004 or 0xC005.
        /// </summary>
        internal static CardRec.AttachmentType GetAttachmentType(CardRec* card, bool graphics)
        {
            if (GetRawField(&card->Record, (ushort)(graphics ? 0xC004 : 0xC005)) != null)
            {
                return CardRec.AttachmentType.Embedded;
            }
            return GetAttachmentPath(card, graphics) != null ? CardRec.AttachmentType.Linked : CardRec.AttachmentType.None;
        }

        internal static char* GetAttachmentPath(CardRec* card, bool graphics)
        {
            return GetCharField(&card->Record, (ushort)(graphics ? Fields.Common.AttachedFilePathGraphics : Fields.Common.AttachedFilePathGeneric));
        }

        /// <summary>
        /// Keeps the data in raw field 0xC008 as its count of shorts (2 bytes), its MD5 hash (16
        /// bytes), then the shorts themselves.
        /// </summary>
        internal static int AddEncryptedFields(CardRec* card, ushort* data, int count)
        {
            byte[] bytes = new byte[2 + 16 + count * 2];
            Marshal.Copy(new IntPtr(data), bytes, 18, count * 2);
            using (MD5 md5 = MD5.Create())
            {
                Buffer.BlockCopy(md5.ComputeHash(bytes, 18, count * 2), 0, bytes, 2, 16);
            }
            bytes[0] = (byte)count;
            bytes[1] = (byte)(count >> 8);
            fixed (byte* value = bytes)
            {
                return SetRawField(&card->Record, EncryptedDataField, value, bytes.Length);
            }
        }

        /// <summary>An emergency reset card is one that carries encrypted data.</summary>
        internal static bool IsEmergencyResetCard(CardRec* card)
        {
            return GetRawField(&card->Record, EncryptedDataField) != null;
        }

        internal static char* GetPaperCopySafeLocation(CardRec* card)
        {
            return GetCharField(&card->Record, SafeLocationField);
        }

        internal static RecordBase* GetCardRecordData(CardRec* card)
        {
            return &card->Record;
        }

        /// <summary>Replaces every field and the flags of the target with those of the source.</summary>
        internal static int DuplicateCardRecord(CardRec* target, RecordBase* source)
        {
            SetLastField(&target->Record);
            for (int i = 0; i < source->Count; i++)
            {
                FieldEntry* field = &source->Fields[i];
                int error = SetRawField(&target->Record, field->Id, field->Data, field->Size);
                if (error != 0)
                {
                    return error;
                }
            }
            target->Record.Flags = source->Flags;
            return 0;
        }

        /// <summary>
        /// Sets the record's flags. A record flagged new belongs to no wallet yet, so it keeps no
        /// card id and no category: it takes both from the wallet it is added to.
        /// </summary>
        internal static void SetCardRecordFlags(CardRec* card, int flags)
        {
            card->Record.Flags = flags;
            if ((flags & NewRecordFlag) != 0)
            {
                DeleteField(&card->Record, CardIdField);
                DeleteField(&card->Record, CategoryField);
            }
        }

        /// <summary>The key fields are the first four of every card kind's own fields.</summary>
        internal static int GetKey1FieldId()
        {
            return FirstKindField;
        }

        internal static int GetKey2FieldId()
        {
            return FirstKindField + 1;
        }

        internal static int GetKey3FieldId()
        {
            return FirstKindField + 2;
        }

        internal static int GetKey4FieldId()
        {
            return FirstKindField + 3;
        }

        /// <summary>Date fields whose value is not a date are turned into text fields.</summary>
        internal static bool IsDateValidationEnabled()
        {
            return true;
        }

        internal static int GetDefaultDatabaseVersion()
        {
            return defaultDatabaseVersion;
        }

        internal static void SetDefaultDatabaseVersion(int version)
        {
            defaultDatabaseVersion = version;
        }

        /// <summary>Rewrites the open wallet's file at the given version.</summary>
        internal static int ConvertWalletVersion(NativeWallet* wallet, int version)
        {
            if (version < WalletBase.DatabaseMinVersion || version > WalletBase.DatabaseMaxVersion)
            {
                return ErrorUnsupportedVersion;
            }
            WalletFile file = WalletFile.Of(wallet);
            if (file.ReadOnly)
            {
                return ErrorReadOnly;
            }
            file.ChangeVersion(version);
            wallet->Version = version;
            return 0;
        }
    }
}
