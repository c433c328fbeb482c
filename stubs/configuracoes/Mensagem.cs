// Stands in for the settings module's messages (not in the repository): the messages sent to a user, read from the
// tables MENSAGEM and MENSAGEMDEST, and their reading.
using System.Data;
using ControleAcesso.Classes;

namespace Configuracoes.Classes.Mensagem
{
    public class DsMENSAGEM : DataSet
    {
        public class MENSAGEMDataTable : DataTable
        {
            public MENSAGEMDataTable() : base("MENSAGEM")
            {
                Columns.Add("IDMENSAGEM", typeof(decimal));
                Columns.Add("ASSUNTO", typeof(string));
                Columns.Add("TEXTO", typeof(string));
                Columns.Add("DATAENVIO", typeof(System.DateTime));
                Columns.Add("EXIBIRPOPUP", typeof(decimal));
            }
        }
    }

    public class MENSAGEM
    {
        /// <summary>The unread messages sent to the user for the module (or for every module), newest first.</summary>
        public DsMENSAGEM.MENSAGEMDataTable GetMensagemDestUsuario(decimal idUsuario, string siglaModulo) =>
            Db.Preencher(new DsMENSAGEM.MENSAGEMDataTable(),
                "SELECT M.IDMENSAGEM, M.ASSUNTO, M.TEXTO, M.DATAENVIO, M.EXIBIRPOPUP FROM MENSAGEM M " +
                "INNER JOIN MENSAGEMDEST D ON D.IDMENSAGEM = M.IDMENSAGEM " +
                "WHERE D.IDUSUARIO = @p0 AND D.LIDA = 0 AND (M.SIGLAMODULO IS NULL OR M.SIGLAMODULO = @p1) ORDER BY M.DATAENVIO DESC",
                idUsuario, siglaModulo);

        /// <summary>The message, when it was sent to the user (else no row).</summary>
        public DsMENSAGEM.MENSAGEMDataTable GetMensagemDestFindByIdMensagem(decimal idMensagem, decimal idUsuario) =>
            Db.Preencher(new DsMENSAGEM.MENSAGEMDataTable(),
                "SELECT M.IDMENSAGEM, M.ASSUNTO, M.TEXTO, M.DATAENVIO, M.EXIBIRPOPUP FROM MENSAGEM M " +
                "INNER JOIN MENSAGEMDEST D ON D.IDMENSAGEM = M.IDMENSAGEM WHERE M.IDMENSAGEM = @p0 AND D.IDUSUARIO = @p1",
                idMensagem, idUsuario);

        /// <summary>Records the message read by the user (MENSAGEMDEST.LIDA = 1).</summary>
        public void GravarLeitura(decimal idMensagem, decimal idUsuario) =>
            Db.Executar("UPDATE MENSAGEMDEST SET LIDA = 1 WHERE IDMENSAGEM = @p0 AND IDUSUARIO = @p1", idMensagem, idUsuario);
    }
}
