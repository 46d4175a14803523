/*
 * Small native-interop helpers: structs whose CopyFrom overwrites the target with the source value
 * through pointers, a comparer that orders long keys by their mapped names, and a factory that
 * turns native wallet error codes into exceptions. The CODE_ANALYSIS symbol keeps the
 * SuppressMessage attribute in the build.
 */
#define CODE_ANALYSIS
#pragma warning disable 1434, 1478, 1570, 1591
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DBWalletDotNet;

namespace Interop.Copy
{
	/// <summary>
	/// Size=1 gives this field-less struct a one-byte layout, which CopyFrom copies whole.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size=1)]
	internal struct CopyableHandle
	{
		[SpecialName]
		public unsafe static void CopyFrom(CopyableHandle* target, CopyableHandle* source) => *target = *source;
	}
}

namespace Wallet.Sorting
{
	internal sealed class KeyNameComparer : IComparer<long>
	{
		public KeyNameComparer(Dictionary<long, string> dictionary)
		{
			this.names = dictionary;
		}

		/// <summary>
		/// Both keys must be in the dictionary, or the lookup throws KeyNotFoundException.
		/// </summary>
		public int Compare(long x, long y)
		{
			return DBWalletDotNet.Wallet.StringCompareForSort(this.names[x], this.names[y], true);
		}

		private Dictionary<long, string> names;
	}
}

namespace Wallet.Errors
{
	[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	internal sealed class WalletExceptionFactory
	{
		public static Exception CreateException(string message, int errorCode)
		{
			Exception result;
			// The wallet-out-of-space code gets its own exception type, so the message passed in
			// is dropped.
			if (errorCode == WalletFile.ErrorWalletOutOfSpace)
			{
				result = new WalletOutOfSpaceException();
			}
			else
			{
				// Any other code is cast to the ErrorCode enum and folded into the message.
				result = new DBWalletException(DBWalletException.FormatMessage(message, (DBWalletException.ErrorCode)errorCode));
			}
			return result;
		}

		/// <summary>
		/// The private constructor blocks instances, so only the static method is used.
		/// </summary>
		private WalletExceptionFactory()
		{
		}
	}
}
namespace Interop.Handles
{
	[StructLayout(LayoutKind.Sequential, Size=4)]
	internal struct HandleCell
	{
		[SpecialName]
		public unsafe static void CopyFrom(HandleCell* target, HandleCell* source) => *target = *source;

		/// <summary>
		/// Release reads this cell's four bytes as a NativeHandle and passes it to
		/// NativeHandle.Release.
		/// </summary>
		[SpecialName]
		public unsafe static void Release(HandleCell* target) => NativeHandle.Release((NativeHandle*)target);
	}
}

internal partial struct NativeHandle
{
	[SpecialName]
	public unsafe static void CopyFrom(NativeHandle* target, NativeHandle* source) => *target = *source;
}
