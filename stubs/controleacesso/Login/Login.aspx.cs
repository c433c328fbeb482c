// Stands in for the access-control module's sign-in page (/ControleAcesso/Login/Login.aspx, not in the repository):
// it checks a user and password against USUARIO (SENHA holds the SHA-256 of the password), hands the user to the
// module "IT" through Seguranca's authentication cookie and goes to its start page. It offers nothing else.
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils.Classes;

namespace ControleAcesso.Login
{
    public class Login : Page
    {
        protected TextBox txtLogin;
        protected TextBox txtSenha;
        protected Button btnEntrar;
        protected Label lblMensagem;

        protected void btnEntrar_Click(object sender, EventArgs e)
        {
            DataTable usuario = Classes.Db.Preencher(new DataTable(),
                "SELECT U.IDUSUARIO, U.LOGIN, U.NOMECOMPLETO, U.ALTERASENHA, U.IDEMPRESA, E.NOMEEMPRESA FROM USUARIO U " +
                "INNER JOIN EMPRESA E ON E.IDEMPRESA = U.IDEMPRESA " +
                "WHERE UPPER(U.LOGIN) = UPPER(@p0) AND U.SENHA = encode(sha256(convert_to(@p1, 'UTF8')), 'hex')",
                txtLogin.Text.Trim(), txtSenha.Text);
            if (usuario.Rows.Count == 0)
            {
                lblMensagem.Text = "Usuário ou senha inválidos.";
                return;
            }
            DataRow u = usuario.Rows[0];
            Seguranca.CriarCookieAutenticacao(this, u["LOGIN"].ToString(), 80,
                "idModulo=Integrador" +
                "&idUsuario=" + u["IDUSUARIO"] +
                "&NomeCompleto=" + HttpUtility.UrlEncode(u["NOMECOMPLETO"].ToString()) +
                "&AlteraSenha=" + u["ALTERASENHA"] +
                "&idEmpresa=" + u["IDEMPRESA"] +
                "&nomeEmpresa=" + HttpUtility.UrlEncode(u["NOMEEMPRESA"].ToString()) +
                "&dataHoraLogon=" + HttpUtility.UrlEncode(DateTime.Now.ToString("s", CultureInfo.InvariantCulture)));
            Response.Redirect("/Integrador/Default.aspx");
        }
    }
}
