namespace Integrador.WebForms.ItgOperador
{
    public partial class CadItgOperador
    {
        protected global::System.Web.UI.WebControls.Label lblCodigo;
        protected global::Utils.Controls.TextBoxUtils txtCodigo;
        protected global::Utils.Controls.TextBoxUtils txtIdUsuarioCad;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Utils.Controls.DropDownListUtils ddlIdUsuario;
        protected global::AjaxControlToolkit.ListSearchExtender ddlIdUsuario_ListSearchExtender;
        protected global::System.Web.UI.WebControls.Label lblIdIntegracao;
        protected global::Utils.Controls.TextBoxUtils txtIdIntegracao;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Utils.Controls.RadioButtonListUtils rbSituacao;
        protected global::DevExpress.Web.ASPxPopupControl popUp;
        protected global::DevExpress.Web.ASPxButton btnSalvarNovo;
        protected global::DevExpress.Web.ASPxButton btnSalvarFechar;
        protected global::DevExpress.Web.ASPxButton btnHistorico;
        protected global::DevExpress.Web.ASPxButton btnFechar;
    }
}
