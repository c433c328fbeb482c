namespace untGeraPDFCCe.Units
{
	/// <summary>
	/// The CC-e PDF form.
	/// </summary>
	public sealed partial class untGeraPDFCCe
	{
		public static global::untGeraPDFCCe.TfrmGeraPDFCCe frmGeraPDFCCe;
	}
}
