namespace Integrador.WebForms.ItgCaixaColeta
{
    public partial class CadItgCaixaColeta
    {
        protected global::System.Web.UI.WebControls.Label lblCodigo;

        protected global::Utils.Controls.TextBoxUtils txtCodigo;

        protected global::System.Web.UI.WebControls.Label lblEmpresa;

        protected global::Utils.Controls.TextBoxUtils txtIdEmpresa;

        protected global::System.Web.UI.WebControls.Label lblDepartamento;

        protected global::Utils.Controls.TextBoxUtils txtIdDepartamento;

        protected global::System.Web.UI.WebControls.Label lblCaixa;

        protected global::Utils.Controls.TextBoxUtils txtCaixa;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::Utils.Controls.TextBoxUtils txtDescricao;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::Utils.Controls.RadioButtonListUtils rbSituacao;

        protected global::DevExpress.Web.ASPxPopupControl popUp;

        protected global::DevExpress.Web.ASPxButton btnSalvarNovo;

        protected global::DevExpress.Web.ASPxButton btnSalvarFechar;

        protected global::DevExpress.Web.ASPxButton btnHistorico;

        protected global::DevExpress.Web.ASPxButton btnFechar;
    }
}
