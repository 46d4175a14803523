using System;
using System.Runtime.InteropServices;

namespace DBWalletDotNet
{
	/// <summary>Delegate that lets the host decide whether the wallet's template may be deleted.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool DeleteTemplate(DeleteTemplateReason deleteTemplateReason);
}
