namespace Integrador.WebForms.ItgProduto
{
    public partial class ConsItgProduto
    {
        protected global::System.Web.UI.WebControls.Label lblCodigo;
        protected global::System.Web.UI.WebControls.TextBox txtCodigo;
        protected global::System.Web.UI.WebControls.Label lblIdIntegracao;
        protected global::System.Web.UI.WebControls.TextBox txtIdIntegracao;
        protected global::System.Web.UI.WebControls.Label lblDescricao;
        protected global::System.Web.UI.WebControls.TextBox txtDescricao;
        protected global::System.Web.UI.WebControls.Label lblSituacao;
        protected global::System.Web.UI.WebControls.RadioButtonList rbSituacao;
        protected global::DevExpress.Web.ASPxButton btnPesquisar;
        protected global::DevExpress.Web.ASPxGridView grdConsulta;
        protected global::DevExpress.Web.ASPxButton btnIncluir;
        protected global::DevExpress.Web.ASPxButton btnAlterar;
        protected global::DevExpress.Web.ASPxButton btnExcluir;
        protected global::DevExpress.Web.ASPxButton btnVisualizar;
    }
}
