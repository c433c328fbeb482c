namespace untClasseConsCad.Units
{
	/// <summary>
	/// The unit class of untClasseConsCad; the unit holds only its message classes, so it keeps no state.
	/// </summary>
	public sealed class untClasseConsCad
	{
	}
}
