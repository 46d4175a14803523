namespace DBWalletDotNet
{
	/// <summary>Specifies how the logo or background image is to be displayed.</summary>
	public enum ImagePosition
	{
		/// <summary>Centered.</summary>
		Center,

		/// <summary>Background only: tiled start at upper left corner.</summary>
		Tile,

		/// <summary>Background only: aligned to the upper left corner.</summary>
		UpperLeft,

		/// <summary>Background only: aligned to the upper right corner.</summary>
		UpperRight,

		/// <summary>Background only: aligned to the lower left corner.</summary>
		LowerLeft,

		/// <summary>Background only: aligned to the lower right corner.</summary>
		LowerRight,

		/// <summary>Background only: replace logo.</summary>
		ReplaceLogo,

		/// <summary>Background only: image stretched to fill the area.</summary>
		Stretch,
	}
}
