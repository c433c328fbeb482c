/*
 * Master page for query screens. On load it shows the logged user's name, read through
 * SessionsRep, so NomeUsuario_Logado must already be in the session. Before rendering, it
 * registers the mask script with a path built from Pasta_ROOT. Pasta_ROOT works out the
 * application root once and keeps it in the session.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Integrador.Classes;
using Integrador.Library.UserControls;

namespace Integrador.Library.MasterPages
{
    public class Consulta : MasterPage
    {
        private const string Modulo = "CC";

        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected UCMenuDevExpress UCMenuDevExpress1;
        protected Label lblTituloPagina;
        protected ContentPlaceHolder ContentFiltros;
        protected ContentPlaceHolder ContentGrid;
        protected ContentPlaceHolder ContentToolBar;
        protected Label lblInfLogin;
        protected UpdateProgress upProgress;

        public string Titulo
        {
            set { lblTituloPagina.Text = value; }
            get { return lblTituloPagina.Text; }
        }

        /// <summary>
        /// On first read it stores "/" for an application at the site root. Otherwise it stores
        /// ApplicationPath plus a slash, e.g. "/Integrador" gives "/Integrador/". Session.Add on an
        /// existing key replaces its value. The setter ignores the assigned value and recomputes
        /// the same path.
        /// </summary>
        public string Pasta_ROOT
        {
            get
            {
                if (Session["PASTA_ROOT"] == null)
                {
                    Session.Add("PASTA_ROOT", "/");
                    if (Request.ApplicationPath.Length > 1)
                    {
                        Session.Add("PASTA_ROOT", Request.ApplicationPath + "/");
                    }
                }

                return Convert.ToString(Session["PASTA_ROOT"]);
            }
            set
            {
                Session.Add("PASTA_ROOT", "/");
                if (Request.ApplicationPath.Length > 1)
                {
                    Session.Add("PASTA_ROOT", Request.ApplicationPath + "/");
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // If NomeUsuario_Logado is missing, GetSession returns null and ToString throws.
            lblInfLogin.Text = "Usuário Logado: " + SessionsRep.GetSession(Page, Sessoes.NomeUsuario_Logado).ToString();
        }
        protected override void OnPreRender(EventArgs e)
        {
            // The include is keyed by page type and "MaskManagement", so a page type registering
            // it more than once emits the script tag once.
            this.Page.ClientScript.RegisterClientScriptInclude(
                  this.Page.GetType(),
                  "MaskManagement",
                  Pasta_ROOT + "Library/Javascripts/MaskManagement.js");
        }
    }
}
