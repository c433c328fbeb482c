using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace Utils.Classes
{
    /// <summary>Sign-in hand-over between the system's modules and the rights of the user on a page.
    /// A module hands the signed-in user to another through an encrypted authentication ticket in a cookie; the module
    /// that receives it puts the user in its session.</summary>
    public static class Seguranca
    {
        public const string PaginaLogin = "/ControleAcesso/Login/Login.aspx";

        /// <summary>Sets the cookie with the ticket of the user (login), valid for the given minutes, carrying the
        /// user's data as a query string (idUsuario, NomeCompleto, AlteraSenha, idEmpresa, nomeEmpresa, dataHoraLogon).</summary>
        public static void CriarCookieAutenticacao(Page pagina, string login, int minutos, string dados)
        {
            var ticket = new FormsAuthenticationTicket(1, login, DateTime.Now, DateTime.Now.AddMinutes(minutos), false, dados);
            pagina.Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket))
            { Path = "/", HttpOnly = true });
        }

        /// <summary>Takes the user handed over by the cookie into the session (and spends the cookie); true when a
        /// user is signed in, by the cookie or already in the session.</summary>
        public static bool ObterCookieAutenticacao(Page pagina)
        {
            HttpCookie cookie = pagina.Request.Cookies[FormsAuthentication.FormsCookieName];
            FormsAuthenticationTicket ticket = null;
            try { if (!string.IsNullOrEmpty(cookie?.Value)) ticket = FormsAuthentication.Decrypt(cookie.Value); }
            catch (Exception) { ticket = null; }
            if (cookie != null)
                pagina.Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, "") { Path = "/", Expires = DateTime.Now.AddDays(-1) });
            if (ticket == null || ticket.Expired)
                return pagina.Session["IdUsuario_Logado"] != null;

            NameValueCollection dados = HttpUtility.ParseQueryString(ticket.UserData);
            pagina.Session["IdUsuario_Logado"] = int.Parse(dados["idUsuario"]);
            pagina.Session["LoginUsuario_Logado"] = ticket.Name;
            pagina.Session["NomeUsuario_Logado"] = dados["NomeCompleto"];
            pagina.Session["AlteraSenha_Login"] = dados["AlteraSenha"] ?? "N";
            pagina.Session["IdEmpresa_Logado"] = int.Parse(dados["idEmpresa"]);
            pagina.Session["NomeEmpresa_Logado"] = dados["nomeEmpresa"];
            pagina.Session["DataHora_Logon"] = DateTime.TryParse(dados["dataHoraLogon"], out DateTime logon) ? logon : DateTime.Now;
            pagina.Session.Remove("Menu");
            pagina.Session.Remove("Mensagem_Usuario");
            return true;
        }

        /// <summary>Sets the page's rights from the user's menu row for this page (INCLUIR, ALTERAR, EXCLUIR,
        /// VISUALIZAR). Without a signed-in user it goes to the sign-in; a page outside the user's menu goes back to
        /// the start page.</summary>
        public static void ControlaAcesso(Page pagina, DataTable menu)
        {
            if (menu == null)
            {
                pagina.Response.Redirect(PaginaLogin);
                return;
            }
            DataRow item = menu.Rows.Cast<DataRow>().FirstOrDefault(r => !r.IsNull("URL") && r["URL"].ToString().Length > 0 &&
                string.Equals(VirtualPathUtility.ToAbsolute(r["URL"].ToString()), pagina.Request.Path, StringComparison.OrdinalIgnoreCase));
            if (item == null)
            {
                pagina.Response.Redirect("~/Default.aspx?msg=" + HttpUtility.UrlEncode("Acesso negado à página " + pagina.Request.Path));
                return;
            }
            if (pagina is PaginaBase p)
            {
                p.PermiteIncluir = Permite(item, "INCLUIR");
                p.PermiteAlterar = Permite(item, "ALTERAR");
                p.PermiteExcluir = Permite(item, "EXCLUIR");
                p.PermiteVisualizar = Permite(item, "VISUALIZAR");
            }
        }

        static bool Permite(DataRow item, string direito) => !item.IsNull(direito) && Convert.ToInt32(item[direito]) == 1;
    }
}
