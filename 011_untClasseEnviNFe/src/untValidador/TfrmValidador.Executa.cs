namespace untValidador
{
	/// <summary>
	/// The check of the TXT remittance that the form's activation runs and no file holds. Declared
	/// here so the program builds; issue 23 (file jobs) writes it.
	/// </summary>
	public partial class TfrmValidador
	{
		internal void Executa()
		{
			throw new System.NotImplementedException("TfrmValidador.Executa: written by the file-jobs issue (23)");
		}
	}
}
