/*
 * Loads and saves integration request rows in the ITGSOLICITACAO table, each joined to the
 * requesting user in USUARIO. The two query methods build a filter list, a select-column list and
 * a FROM clause as text, then hand them to READ.Pesquisar, which fills a typed DsITGSOLICITACAO
 * table ordered by DATAREGISTRO descending. Gravar forwards a single row to Utilitarios.Gravar
 * inside the caller's Oracle connection and transaction. The class holds no fields, so each call
 * builds its own table and query text.
 */
using Utils.Classes;

namespace Integrador.Classes.ItgSolicitacao
{
	public class ITGSOLICITACAO
	{
		/// <summary>
		/// Returns the joined rows that match the filters, newest registration first. Each string
		/// argument becomes the value of one filter, and READ.Pesquisar decides how an empty or
		/// null value is handled.
		/// </summary>
		public DsITGSOLICITACAO.ITGSOLICITACAODataTable GetItgSolicitacao(string codigo, string codLayout, string dataInicial, string dataFinal, string situacao)
		{
			try
			{
				using (DsITGSOLICITACAO.ITGSOLICITACAODataTable tabela = new DsITGSOLICITACAO.ITGSOLICITACAODataTable())
				{
					#region condicoes
					// The count given to CamposPesq2 matches the ListaCampos entries filled below:
					// four here, two in the lookup method.
					Utils.Classes.READ.CamposPesq2 campos = new Utils.Classes.READ.CamposPesq2(4);
					campos.ListaCampos[0].NomeCampo = "S.IDSOLICITACAO";
					campos.ListaCampos[0].NomeParametro = "codigo";
					campos.ListaCampos[0].TipoCampo = Utils.Classes.READ.DomTipoCampo.TipoInteiro;
					campos.ListaCampos[0].TipoPesquisa = Utils.Classes.READ.DomTipoPesq.Igual;
					campos.ListaCampos[0].ValorPesquisa = codigo;

					campos.ListaCampos[1].NomeCampo = "S.IDLAYOUT";
					campos.ListaCampos[1].NomeParametro = "idLayout";
					campos.ListaCampos[1].TipoCampo = Utils.Classes.READ.DomTipoCampo.TipoInteiro;
					campos.ListaCampos[1].TipoPesquisa = Utils.Classes.READ.DomTipoPesq.Igual;
					campos.ListaCampos[1].ValorPesquisa = codLayout;

					// The range filters S.DATAINICIAL only, not S.DATAFINAL, and is inclusive at
					// both ends, so a request whose start date equals dataFinal is still returned.
					campos.ListaCampos[2].NomeCampo = "S.DATAINICIAL";
					campos.ListaCampos[2].NomeParametro = "dataInicial";
					campos.ListaCampos[2].TipoCampo = Utils.Classes.READ.DomTipoCampo.TipoData;
					campos.ListaCampos[2].TipoPesquisa = Utils.Classes.READ.DomTipoPesq.EntreInclusivo;
					campos.ListaCampos[2].ValorPesquisa = dataInicial;
					campos.ListaCampos[2].ValorPesquisaFinal = dataFinal;

					campos.ListaCampos[3].NomeCampo = "S.SITUACAO";
					campos.ListaCampos[3].NomeParametro = "situacao";
					campos.ListaCampos[3].TipoCampo = Utils.Classes.READ.DomTipoCampo.TipoInteiro;
					campos.ListaCampos[3].TipoPesquisa = Utils.Classes.READ.DomTipoPesq.Igual;
					campos.ListaCampos[3].ValorPesquisa = situacao;

					#endregion

					System.Text.StringBuilder campo = new System.Text.StringBuilder();
					System.Text.StringBuilder tab = new System.Text.StringBuilder();

					campo.AppendLine(" S.IDSOLICITACAO, ");
					campo.AppendLine(" S.IDLAYOUT, ");
					campo.AppendLine(" S.DATAINICIAL, ");
					campo.AppendLine(" S.DATAFINAL, ");
					campo.AppendLine(" S.IDUSUARIO, ");
					campo.AppendLine(" S.DATAREGISTRO, ");
					campo.AppendLine(" S.SITUACAO, ");
					campo.AppendLine(" S.DATASITUACAO, ");
					campo.AppendLine(" S.DESCERRO, ");
					campo.AppendLine(" S.ARQUIVO, ");
					campo.AppendLine(" U.NOMECOMPLETO AS USUARIO, ");
					// Codes 1 to 4 get named states. Any other value, including a null SITUACAO,
					// falls through to the ELSE branch and reads as CANCELADA.
					campo.AppendLine(" CASE WHEN S.SITUACAO = 1 THEN 'ENVIADA' ");
					campo.AppendLine("      WHEN S.SITUACAO = 2 THEN 'PROCESSANDO' ");
					campo.AppendLine("      WHEN S.SITUACAO = 3 THEN 'PRONTA' ");
					campo.AppendLine("      WHEN S.SITUACAO = 4 THEN 'ERRO' ");
					campo.AppendLine("      ELSE 'CANCELADA' END DESCSITUACAO, ");
					campo.AppendLine("      S.PARAMETRO ");

					// Because the join is an inner join, a request whose IDUSUARIO has no USUARIO
					// row never appears in the result.
					tab.AppendLine(" ITGSOLICITACAO S ");
					tab.AppendLine(" INNER JOIN USUARIO U ON U.IDUSUARIO = S.IDUSUARIO ");
					
					// The connection string is read from the configuration entry named
					// "ConnectionString". The lookup method below takes it as an argument instead.
					Utils.Classes.READ.Pesquisar(tabela, tab.ToString(), campos, campo.ToString(), " S.DATAREGISTRO DESC ", (string)null, System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
					return tabela;
				}
			}
			catch (System.Exception ex)
			{
				// Callers get a plain Exception that carries only the original message, without
				// the original exception type or inner exception.
				throw new System.Exception(ex.Message);
			}
		}
	

		/// <summary>
		/// Retorna Row de Solicitacao filtrando pelo Código da Solicitacao e pela Situacao
		/// </summary>
		public DsITGSOLICITACAO.ITGSOLICITACAORow GetItgSolicitacaoFindByIdSolicitacao(string idSolicitacao, string situacao, string connectionString)
		{
			try
			{
				using (DsITGSOLICITACAO.ITGSOLICITACAODataTable tabela = new DsITGSOLICITACAO.ITGSOLICITACAODataTable())
				{
					#region condicoes
					// Two filters are used: the request id and the situation code, both compared
					// for equality.
					Utils.Classes.READ.CamposPesq2 campos = new Utils.Classes.READ.CamposPesq2(2);
					campos.ListaCampos[0].NomeCampo = "S.IDSOLICITACAO";
					campos.ListaCampos[0].NomeParametro = "codigo";
					campos.ListaCampos[0].TipoCampo = Utils.Classes.READ.DomTipoCampo.TipoInteiro;
					campos.ListaCampos[0].TipoPesquisa = Utils.Classes.READ.DomTipoPesq.Igual;
					campos.ListaCampos[0].ValorPesquisa = idSolicitacao;

					campos.ListaCampos[1].NomeCampo = "S.SITUACAO";
					campos.ListaCampos[1].NomeParametro = "situacao";
					campos.ListaCampos[1].TipoCampo = Utils.Classes.READ.DomTipoCampo.TipoInteiro;
					campos.ListaCampos[1].TipoPesquisa = Utils.Classes.READ.DomTipoPesq.Igual;
					campos.ListaCampos[1].ValorPesquisa = situacao;

					#endregion

					System.Text.StringBuilder campo = new System.Text.StringBuilder();
					System.Text.StringBuilder tab = new System.Text.StringBuilder();

					campo.AppendLine(" S.IDSOLICITACAO, ");
					campo.AppendLine(" S.IDLAYOUT, ");
					campo.AppendLine(" S.DATAINICIAL, ");
					campo.AppendLine(" S.DATAFINAL, ");
					campo.AppendLine(" S.IDUSUARIO, ");
					campo.AppendLine(" S.DATAREGISTRO, ");
					campo.AppendLine(" S.SITUACAO, ");
					campo.AppendLine(" S.DATASITUACAO, ");
					campo.AppendLine(" S.DESCERRO, ");
					campo.AppendLine(" S.ARQUIVO, ");
					campo.AppendLine(" U.NOMECOMPLETO AS USUARIO, ");
					// These labels differ from the list query. Code 1 reads 'SOLICITAÇÃO ENVIADA'
					// here and code 3 reads 'PRONTO', so DESCSITUACAO text depends on which method
					// loaded the row.
					campo.AppendLine(" CASE WHEN S.SITUACAO = 1 THEN 'SOLICITAÇÃO ENVIADA' ");
					campo.AppendLine("      WHEN S.SITUACAO = 2 THEN 'PROCESSANDO' ");
					campo.AppendLine("      WHEN S.SITUACAO = 3 THEN 'PRONTO' ");
					campo.AppendLine("      WHEN S.SITUACAO = 4 THEN 'ERRO' ");
					campo.AppendLine("      ELSE 'CANCELADA' END DESCSITUACAO, ");
					campo.AppendLine("      S.PARAMETRO ");

					tab.AppendLine(" ITGSOLICITACAO S ");
					tab.AppendLine(" INNER JOIN USUARIO U ON U.IDUSUARIO = S.IDUSUARIO ");

					Utils.Classes.READ.Pesquisar(tabela, tab.ToString(), campos, campo.ToString(), " S.DATAREGISTRO DESC ", (string)null, connectionString);
					// Only the first row is returned. With the descending DATAREGISTRO order, if
					// several rows match, the most recently registered one wins. When nothing
					// matches, the result is null.
					if (tabela != null && tabela.Rows.Count > 0) { return tabela[0]; }
					else { return null; }
				}
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}
		/// <summary>
		/// inclui ou altera na tabela ITGSOLICITACAO
		/// </summary>
		public string Gravar(DsITGSOLICITACAO.ITGSOLICITACAORow dr, Utils.Classes.AcoesPagina acao, System.Data.OracleClient.OracleConnection cnx, System.Data.OracleClient.OracleTransaction tran)
		{

			try
			{
				// Passes a null Control along with the row, the action and the caller's connection
				// and transaction. This method does not open, close or commit them itself.
				return Utils.Classes.Utilitarios.Gravar((System.Web.UI.Control)null, dr, acao, cnx, tran);
			}
			catch (System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}
	}
}
