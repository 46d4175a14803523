using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	public sealed class Trial
	{
		/// <summary>
		/// The private constructor keeps any instance from being created outside this class.
		/// </summary>
		private Trial()
		{
		}
	}
}
