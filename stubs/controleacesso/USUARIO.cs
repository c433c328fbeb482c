// Stands in for the access-control module's user class (not in the repository): the user's menu rights and the
// company's users, read from the tables MENU, USUARIOMENU and USUARIO.
using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using ControleAcesso.Classes.Menu;

namespace ControleAcesso.Classes.Usuario
{
    public class USUARIO
    {
        /// <summary>The menu entries the user may reach in the company, of one module or (null) of all.</summary>
        public DsMENU.CarregaMenuDataTable GetItemAcessoByUsuario(decimal idUsuario, string idEmpresa, string siglaModulo) =>
            Db.Preencher(new DsMENU.CarregaMenuDataTable(),
                "SELECT M.IDMENU, M.IDMENUPAI, M.SIGLAMODULO, M.DESCRICAO, M.URL, M.ORDEM, A.INCLUIR, A.ALTERAR, A.EXCLUIR, A.VISUALIZAR " +
                "FROM MENU M INNER JOIN USUARIOMENU A ON A.IDMENU = M.IDMENU " +
                "WHERE A.IDUSUARIO = @p0 AND A.IDEMPRESA = @p1 AND (@p2::varchar IS NULL OR M.SIGLAMODULO = @p2) ORDER BY M.SIGLAMODULO, M.ORDEM",
                idUsuario, decimal.Parse(idEmpresa), siglaModulo);

        /// <summary>The company's users (of the given situation, when one is given) as list items: IDUSUARIO, NOMECOMPLETO,
        /// after an empty item (none chosen).</summary>
        public ListItem[] GetListaUsuarioColaboradorByIdEmpresa(string idEmpresa, string situacao) =>
            Utils.Classes.Utilitarios.MontaListaDropDown(Db.Preencher(new DataTable(),
                "SELECT IDUSUARIO, NOMECOMPLETO FROM USUARIO WHERE IDEMPRESA = @p0 AND (@p1::varchar IS NULL OR SITUACAO = @p1::numeric) ORDER BY NOMECOMPLETO",
                decimal.Parse(idEmpresa), string.IsNullOrEmpty(situacao) ? null : situacao)
            , "IDUSUARIO", "NOMECOMPLETO");
    }
}
