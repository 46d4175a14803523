namespace DBWalletDotNet
{
	/// <summary>Specifies the appearance of the card.</summary>
	public enum CardAppearanceType
	{
		/// <summary>The legacy card appearance.</summary>
		Legacy,
	
		/// <summary>The standard card appearance.</summary>
		Standard,
	}
}
