namespace DBWalletDotNet
{
	/// <summary>Displays information to the user when a card's page is viewed.</summary>
	public enum ViewKind
	{
		/// <summary>Card View shows a card with the fields as defined.</summary>
		Card,

		/// <summary>Flex View shows a card with the fields in a simple vertical list.</summary>
		Flex,
	}
}
