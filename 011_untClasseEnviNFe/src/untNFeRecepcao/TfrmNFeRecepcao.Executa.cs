namespace untNFeRecepcao
{
	/// <summary>
	/// The send job that FormActivate/FormShow run and no file holds. Declared here so the program
	/// builds; issue 19 (sending to SEFAZ) writes it.
	/// </summary>
	public partial class TfrmNFeRecepcao
	{
		internal void Executa()
		{
			throw new System.NotImplementedException("TfrmNFeRecepcao.Executa: written by the send issue (19)");
		}
	}
}
