namespace untClasseInutNFe.Units
{
	/// <summary>
	/// The unit class of untClasseInutNFe; the unit holds only its message classes, so it keeps no state.
	/// </summary>
	public sealed class untClasseInutNFe
	{
	}
}
