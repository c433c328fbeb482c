namespace untClasseRetConsCad.Units
{
	/// <summary>
	/// The unit class of untClasseRetConsCad; the unit holds only its message classes, so it keeps no state.
	/// </summary>
	public sealed class untClasseRetConsCad
	{
	}
}
