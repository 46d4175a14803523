namespace DBWalletDotNet
{
	/// <summary>Specifies whether the icon is custom.</summary>
	public enum IconKind
	{
		/// <summary>A standard pre-defined icon.</summary>
		Standard,

		/// <summary>A custom icon.</summary>
		Custom,
	}
}
