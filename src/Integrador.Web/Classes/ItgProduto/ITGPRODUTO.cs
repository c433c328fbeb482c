/*
 * Reads and writes rows of the ITGPRODUTO table through the shared READ and Utilitarios helpers.
 * Each query method builds a CamposPesq2 filter and the same six-column list, then lets
 * READ.Pesquisar fill a typed ITGPRODUTODataTable: the search returns the whole table, and the two
 * lookups return its first row or null. Gravar validates page input into a blank row and saves it
 * in an OleDb transaction only when validation returns an empty message. Excluir deletes a given
 * row in an Oracle transaction. Both write methods set audit parameters before starting the
 * transaction, and both roll back and rethrow on failure.
 */
namespace Integrador.Classes.ItgProduto
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;
    using Utils;
    using Utils.Classes;
    using static Utils.Classes.READ;

    /// <summary>
    ///     Classe ITGPRODUTO.
    /// </summary>
    public class ITGPRODUTO
    {
        /// <summary>
        ///     Faz a pesquisa do produto através de filtros definidos
        /// </summary>
        /// <param name="codigo">string código do produto</param>
        /// <param name="idIntegracao">string id integração do produto</param>
        /// <param name="descricao">string descrição do produto</param>
        /// <param name="situacao">string situação do produto</param>
        /// <returns>DsITGPRODUTO.</returns>
        public DsITGPRODUTO.ITGPRODUTODataTable GetItgProduto(string codigo, string idIntegracao, string descricao, string situacao)
        {
            using (var dt = new DsITGPRODUTO.ITGPRODUTODataTable())
            {
                // Each entry pairs a column with a bind parameter name and a comparison on the value
                // passed in: the description is matched by containment, the others need an exact match.
                var CamposPesq = new CamposPesq2(4)
                {
                    ListaCampos =
                    {
                        [0] =
                        {
                            NomeCampo = "IDPRODUTO",
                            NomeParametro = "codigo",
                            TipoCampo = DomTipoCampo.cp_Numero,
                            TipoPesquisa = DomTipoPesq.cp_Igual,
                            ValorPesquisa = codigo
                        },
                        [1] =
                        {
                            NomeCampo = "IDINTEGRACAO",
                            NomeParametro = "idIntegracao",
                            TipoCampo = DomTipoCampo.cp_Numero,
                            TipoPesquisa = DomTipoPesq.cp_Igual,
                            ValorPesquisa = idIntegracao
                        },
                        [2] =
                        {
                            NomeCampo = "DESCRICAO",
                            NomeParametro = "descricao",
                            TipoCampo = DomTipoCampo.String,
                            TipoPesquisa = DomTipoPesq.Contem,
                            ValorPesquisa = descricao
                        },
                        [3] =
                        {
                            NomeCampo = "SITUACAO",
                            NomeParametro = "situacao",
                            TipoCampo = DomTipoCampo.cp_Numero,
                            TipoPesquisa = DomTipoPesq.cp_Igual,
                            ValorPesquisa = situacao
                        }
                    }
                };

                // This column list is repeated verbatim in all three queries, so a column added
                // here must also be added in the other two methods. Every entry except the last
                // ends with a comma, so the joined text forms a valid select list.
                var Campos = new StringBuilder();
                Campos.AppendLine(" IDPRODUTO, ");
                Campos.AppendLine(" IDINTEGRACAO, ");
                Campos.AppendLine(" DESCRICAO, ");
                Campos.AppendLine(" CODHISTORICO, ");
                Campos.AppendLine(" SITUACAO, ");
                Campos.AppendLine(" IDINTEGRACAOAPP ");

                // Fills dt in place using the four filters, this column list and DESCRICAO. It
                // reads the connection string named ConnectionString from configuration, whereas
                // the two lookups below take theirs as an argument.
                READ.Pesquisar(dt, " ITGPRODUTO ", CamposPesq, Campos.ToString(), " DESCRICAO ", null, ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

                return dt;
            }
        }

        /// <summary>
        ///     Faz a pesquisa do produto através do id de Integração
        /// </summary>
        /// <param name="idIntegracao">string id de Integração</param>
        /// <returns>DsITGPRODUTO.ITGPRODUTORow</returns>
        public DsITGPRODUTO.ITGPRODUTORow GetItgProdutoFindByIDPRODUTO(string idIntegracao, string connectionString)
        {
            using (var dt = new DsITGPRODUTO.ITGPRODUTODataTable())
            {
                // Four slots are allocated, but only the first is set, comparing IDINTEGRACAO for
                // equality with the given id.
                var CamposPesq = new CamposPesq2(4)
                {
                    ListaCampos =
                    {
                        [0] =
                        {
                            NomeCampo = "IDINTEGRACAO",
                            NomeParametro = "idIntegracao",
                            TipoCampo = DomTipoCampo.cp_Numero,
                            TipoPesquisa = DomTipoPesq.cp_Igual,
                            ValorPesquisa = idIntegracao
                        }
                    }
                };

                var Campos = new StringBuilder();
                Campos.AppendLine(" IDPRODUTO, ");
                Campos.AppendLine(" IDINTEGRACAO, ");
                Campos.AppendLine(" DESCRICAO, ");
                Campos.AppendLine(" CODHISTORICO, ");
                Campos.AppendLine(" SITUACAO, ");
                Campos.AppendLine(" IDINTEGRACAOAPP ");

                // Same table, columns and DESCRICAO argument as the full search, but it uses the
                // connection string supplied by the caller.
                READ.Pesquisar(dt, " ITGPRODUTO ", CamposPesq, Campos.ToString(), " DESCRICAO ", null, connectionString);

                // Returns the first row Pesquisar loaded, or null when nothing matched, so callers
                // must check for null before reading columns. For example, an id that matches no
                // row yields null rather than an exception.
                if (dt != null && dt.Rows.Count > 0)
                    return dt[0];
                else
                    return null;
            }
        }

        /// <summary>
        ///     Faz a pesquisa do produto através do id de Integração
        /// </summary>
        /// <param name="idIntegracaoAPP">string id de Integração do APP</param>
        /// <returns>DsITGPRODUTO.ITGPRODUTORow</returns>
        public DsITGPRODUTO.ITGPRODUTORow GetItgProdutoFindByIDAPP(string idIntegracaoAPP, string connectionString)
        {
            using (var dt = new DsITGPRODUTO.ITGPRODUTODataTable())
            {
                // Same lookup shape as the method above, but it filters on IDINTEGRACAOAPP instead
                // of IDINTEGRACAO.
                var CamposPesq = new CamposPesq2(4)
                {
                    ListaCampos =
                    {
                        [0] =
                        {
                            NomeCampo = "IDINTEGRACAOAPP",
                            NomeParametro = "idIntegracaoapp",
                            TipoCampo = DomTipoCampo.cp_Numero,
                            TipoPesquisa = DomTipoPesq.cp_Igual,
                            ValorPesquisa = idIntegracaoAPP
                        }
                    }
                };

                var Campos = new StringBuilder();
                Campos.AppendLine(" IDPRODUTO, ");
                Campos.AppendLine(" IDINTEGRACAO, ");
                Campos.AppendLine(" DESCRICAO, ");
                Campos.AppendLine(" CODHISTORICO, ");
                Campos.AppendLine(" SITUACAO, ");
                Campos.AppendLine(" IDINTEGRACAOAPP ");

                READ.Pesquisar(dt, " ITGPRODUTO ", CamposPesq, Campos.ToString(), " DESCRICAO ", null, connectionString);
               
                // Returns null when no row has this app id; otherwise returns the first row
                // loaded.
                if(dt != null && dt.Rows.Count > 0)
                    return dt[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// Grava o produto caso seja uma inserção, ou editando caso seja uma alteração.
        /// </summary>
        /// <param name="pagina">Page pagina atual</param>
        /// <param name="idEmpresaLogada">string idEmpresaLogada</param>
        /// <param name="idUsuarioLogado">string idUsuarioLogado</param>
        /// <param name="siglaModulo">string siglaModulo</param>
        /// <param name="acao">AcoesPagina Inserir ou Alterar</param>
        public void Gravar(System.Web.UI.Page pagina, string idEmpresaLogada, string idUsuarioLogado, string siglaModulo, Utils.Classes.AcoesPagina acao, ref string msg)
        {
            // A fresh typed table supplies a blank row with the ITGPRODUTO schema, which carries
            // the values between validation and the save.
            var dttemp = new DsITGPRODUTO.ITGPRODUTODataTable();
            DataRow drtemp = dttemp.NewRow();
            // Any non-empty message skips the whole save without throwing. Because msg is a ref
            // parameter, the caller receives that message and must check it to learn that nothing
            // was written.
            msg = Utils.Classes.Utilitarios.ValidaPreenchimento(pagina, drtemp);
            if (msg == string.Empty)
            {
                using (OleDbConnection conn = new OleDbConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
                {
                    OleDbTransaction TR = null;
                    try
                    {
                        conn.Open();
                        int idfuncao = 2;
                        var auditoria = new ControleAcesso.Classes.Auditoria.AUDITORIA();
                        // This call takes the open connection, so it must follow Open. It also
                        // runs before BeginTransaction, outside the transaction that Commit and
                        // Rollback control.
                        auditoria.SetarParametrosAuditoria(idEmpresaLogada.ToString(), idUsuarioLogado.ToString(), siglaModulo, pagina.Request.UserHostName, pagina.Request.Url.ToString(), "s", conn, idfuncao);
                        TR = conn.BeginTransaction();                        
                        // Performs the insert or update selected by acao on the same connection
                        // and transaction, so the Commit below covers it.
                        Utils.Classes.Utilitarios.Gravar(pagina, drtemp, acao, conn, TR);
                        TR.Commit();
                    }
                    catch (Exception ex)
                    {
                        // TR is still null if Open or the audit setup throws, so this check avoids
                        // calling Rollback on a transaction that never started.
                        if (TR != null)
                            TR.Rollback();
                        // Rethrows carrying only the original message; the original exception type
                        // and stack are not passed on.
                        throw new Exception(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Deletes dr through the Oracle client provider using the ConnectionStringOracleProvider
        /// connection string. It follows the same audit, transaction and rollback steps as Gravar,
        /// but it receives the host name and URL from the caller instead of reading them from a
        /// page.
        /// </summary>
        public void Excluir(DsITGPRODUTO.ITGPRODUTORow dr, string idEmpresaLogada, string idUsuarioLogado, string siglaModulo, string hostname, string urlPagina)
        {
            try
            {
                using (System.Data.OracleClient.OracleConnection conn = new System.Data.OracleClient.OracleConnection(ConfigurationManager.ConnectionStrings["ConnectionStringOracleProvider"].ConnectionString))
                {
                    System.Data.OracleClient.OracleTransaction TR = null;
                    try
                    {
                        conn.Open();
                        int idfuncao = 2;
                        var auditoria = new ControleAcesso.Classes.Auditoria.AUDITORIA();
                        // This is the Oracle variant of the audit setup and receives the same
                        // function id and flag as in Gravar. It runs after Open and before the
                        // transaction begins.
                        auditoria.SetarParametrosAuditoriaOracle(idEmpresaLogada, idUsuarioLogado, siglaModulo, hostname, urlPagina, "s", conn, idfuncao);
                        TR = conn.BeginTransaction();
                        // No page is passed here; the row to remove arrives as dr, and
                        // AcoesPagina.Excluir selects the delete action.
                        Utils.Classes.Utilitarios.Gravar(null, dr, Utils.Classes.AcoesPagina.Excluir, conn, TR);
                        TR.Commit();
                    }
                    catch (Exception ex)
                    {
                        if (TR != null)
                            TR.Rollback();
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure again, including one thrown while creating or disposing the
                // connection, so callers always receive a plain Exception holding only the
                // message.
                throw new Exception(ex.Message);
            }
        }
    }
}
