using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Specifies how the logo is scaled down.</summary>
	public enum CardDownScalingType
	{
		/// <summary>Scale the logo to fit whole.</summary>
		ScaleToFit,

		/// <summary>Scale the logo to fill the area.</summary>
		ScaleToFill,

		/// <summary>Do not scale the logo.</summary>
		NoScaling,
	}
}
