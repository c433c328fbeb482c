/*
 * Reads, saves and deletes rows of the ITGCAIXACOLETA table. GetItgCaixaColeta fills six filter
 * entries and passes them with a column list to READ.Pesquisar, which fills a typed data table.
 * Gravar checks page input against a new row and writes it over OleDb inside a transaction.
 * Excluir deletes a given row over the Oracle provider. Both write paths set audit parameters on
 * the open connection before starting the transaction, roll back on failure and rethrow only the
 * message.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Web.UI;
using static Utils.Classes.READ;
using Utils.Classes;
using System.Configuration;
using System.Data.OleDb;
using System.Data.OracleClient;
using ControleAcesso.Classes.Auditoria;
using System.Text;
namespace Integrador.Classes.ItgCaixaColeta
{
		public class ITGCAIXACOLETA
	{
  public DsITGCAIXACOLETA.ITGCAIXACOLETADataTable GetItgCaixaColeta(string codigo,string idEmpresa,string IdDepartamento,string IdCaixa,string descricao,string situacao, string connectionString)
    {
			using (DsITGCAIXACOLETA.ITGCAIXACOLETADataTable resultado = new DsITGCAIXACOLETA.ITGCAIXACOLETADataTable ())
			{
				// The count of 6 matches the filled entries at indexes 0 to 5; adding a filter
				// needs both a larger count and a new index.
				CamposPesq2 camposPesq = new CamposPesq2(6);
		
					camposPesq.ListaCampos[0].NomeCampo = "IDCAIXACOL";
					camposPesq.ListaCampos[0].NomeParametro = "codigo";
					camposPesq.ListaCampos[0].TipoCampo = DomTipoCampo.Inteiro;
					camposPesq.ListaCampos[0].TipoPesquisa = DomTipoPesq.Igual;
					camposPesq.ListaCampos[0].ValorPesquisa = codigo;

					camposPesq.ListaCampos[1].NomeCampo = "IDEMPRESA";
					camposPesq.ListaCampos[1].NomeParametro = "idEmpresa";
					camposPesq.ListaCampos[1].TipoCampo = DomTipoCampo.Inteiro;
					camposPesq.ListaCampos[1].TipoPesquisa = DomTipoPesq.Igual;
					camposPesq.ListaCampos[1].ValorPesquisa = idEmpresa;
                
					camposPesq.ListaCampos[2].NomeCampo = "IDDEPARTAMENTO";
					camposPesq.ListaCampos[2].NomeParametro = "idDepartamento";
					camposPesq.ListaCampos[2].TipoCampo = DomTipoCampo.Inteiro;
					camposPesq.ListaCampos[2].TipoPesquisa = DomTipoPesq.Igual;
					camposPesq.ListaCampos[2].ValorPesquisa = IdDepartamento;
                
					camposPesq.ListaCampos[3].NomeCampo = "IDCAIXA";
					camposPesq.ListaCampos[3].NomeParametro = "idCaixa";
					camposPesq.ListaCampos[3].TipoCampo = DomTipoCampo.Inteiro;
					camposPesq.ListaCampos[3].TipoPesquisa = DomTipoPesq.Igual;
					camposPesq.ListaCampos[3].ValorPesquisa = IdCaixa;
                
					camposPesq.ListaCampos[4].NomeCampo = "DESCRICAO";
					camposPesq.ListaCampos[4].NomeParametro = "descricao";
					camposPesq.ListaCampos[4].TipoCampo = DomTipoCampo.String;
					// DESCRICAO is the only text field and the only one searched with Ilike; the
					// other five use Igual with DomTipoCampo.Inteiro.
					camposPesq.ListaCampos[4].TipoPesquisa = DomTipoPesq.Ilike;
					camposPesq.ListaCampos[4].ValorPesquisa = descricao;
                
					camposPesq.ListaCampos[5].NomeCampo = "SITUACAO";
					camposPesq.ListaCampos[5].NomeParametro = "situacao";
					camposPesq.ListaCampos[5].TipoCampo = DomTipoCampo.Inteiro;
					camposPesq.ListaCampos[5].TipoPesquisa = DomTipoPesq.Igual;
					camposPesq.ListaCampos[5].ValorPesquisa = situacao;

				// Column list for the select. Only the last column, SITUACAO, has no trailing
				// comma, so adding a column after it needs a comma on the line before.
				StringBuilder sqlExtra = new StringBuilder();
	            sqlExtra.AppendLine(" IDCAIXACOL, "); 
	            sqlExtra.AppendLine(" IDEMPRESA, "); 
	            sqlExtra.AppendLine(" IDDEPARTAMENTO, "); 
	            sqlExtra.AppendLine(" IDCAIXA, "); 
	            sqlExtra.AppendLine(" DESCRICAO, "); 
	            sqlExtra.AppendLine(" SITUACAO "); 
				Utils.Classes.READ.Pesquisar(resultado, " ITGCAIXACOLETA ", camposPesq, sqlExtra.ToString(), " DESCRICAO ", null, connectionString);
				
				return resultado;
			}
    }
    	
	public void Gravar(System.Web.UI.Page pagina, string idEmpresaLogada, string idUsuarioLogado, string siglaModulo, AcoesPagina acao, ref string msg)
    {
	    DsITGCAIXACOLETA.ITGCAIXACOLETADataTable tabela = new DsITGCAIXACOLETA.ITGCAIXACOLETADataTable() ;
	    // ValidaPreenchimento gets the page and this blank row. Only an empty message leads to the
	    // database; otherwise msg goes back to the caller through ref and nothing is written.
	    DataRow dr = tabela.NewRow() ;
	    msg = Utils.Classes.Utilitarios.ValidaPreenchimento(pagina, dr) ;
	    if (msg == string.Empty)
	    {
	      // Gravar uses the "ConnectionString" entry with OleDb, while Excluir uses a different
	      // Oracle entry.
	      using (OleDbConnection conexao = new OleDbConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString)) 
	      {
	        OleDbTransaction transacao = null ;
	        try
	        {
	          conexao.Open() ;
	          var objAuditoria = new AUDITORIA();
			  int classeSistema = 3;
			  // The audit call runs on the connection before BeginTransaction. The arguments "s"
			  // and class 3 match those in Excluir.
			  objAuditoria.SetarParametrosAuditoria(idEmpresaLogada.ToString(), idUsuarioLogado.ToString(), siglaModulo, pagina.Request.UserHostName, pagina.Request.Url.ToString(), "s", conexao, classeSistema);
	          transacao = conexao.BeginTransaction() ;
	          Utils.Classes.Utilitarios.Gravar(pagina, dr, acao, conexao, transacao) ;
	          transacao.Commit() ;
	        }
	        catch (Exception ex)
	        {
	          // transacao is still null if Open or the audit call fails, so there is nothing to
	          // roll back in that case.
	          if (transacao != null)
	            transacao.Rollback() ;
	          // Only the message is kept; the original exception type and stack trace are lost.
	          throw new Exception(ex.Message) ;
	        }
	      }
	    }
    }
  	public void Excluir(DsITGCAIXACOLETA.ITGCAIXACOLETARow dr, string idEmpresaLogada, string idUsuarioLogado, string siglaModulo, string hostname, string urlPagina)
    {
      try
      {
        using (OracleConnection conexao = new OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString)) 
        {
			
          OracleTransaction transacao = null;
          try
          {
			conexao.Open() ;
			
			var objAuditoria = new AUDITORIA();
			int classeSistema = 3;
			objAuditoria.SetarParametrosAuditoriaOracle(idEmpresaLogada, idUsuarioLogado, siglaModulo, hostname, urlPagina, "s", conexao, classeSistema);
			transacao = conexao.BeginTransaction();
            // No page is passed here, because the row to delete comes in directly as dr and the
            // action is fixed to Excluir.
            Utils.Classes.Utilitarios.Gravar(null, dr, AcoesPagina.Excluir, conexao, transacao);
            transacao.Commit();
          }
          catch (Exception ex)
          {
            if (transacao != null)
              transacao.Rollback();
            throw new Exception(ex.Message);
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure, inner ones included, is wrapped again with the same message, so the caller
        // always gets a plain Exception.
        throw new Exception(ex.Message);
      }
    }



    }

}
