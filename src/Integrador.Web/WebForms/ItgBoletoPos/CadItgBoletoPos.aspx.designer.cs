namespace Integrador.WebForms.ItgBoletoPos
{
    public partial class CadItgBoletoPos
    {
        protected global::System.Web.UI.WebControls.Label lblCodigo;
        protected global::Utils.Controls.TextBoxUtils txtCodigo;
        protected global::Utils.Controls.TextBoxUtils txtIdUsuarioLanc;
        protected global::Utils.Controls.TextBoxUtils txtIdCedente;
        protected global::System.Web.UI.WebControls.Label lblIdOperador;
        protected global::Utils.Controls.DropDownListUtils ddlIdOperador;
        protected global::AjaxControlToolkit.ListSearchExtender ddlIdOperador_ListSearchExtender;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::Utils.Controls.DropDownListUtils ddlIdLocalConf;
        protected global::AjaxControlToolkit.ListSearchExtender ddlIdLocalConf_ListSearchExtender;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Utils.Controls.TextBoxUtils txtTerminal;
        protected global::System.Web.UI.WebControls.Label lblIdPromotor;
        protected global::Utils.Controls.DropDownListUtils ddlIdPromotor;
        protected global::AjaxControlToolkit.ListSearchExtender ddlIdPromotor_ListSearchExtender;
        protected global::System.Web.UI.WebControls.Label lblNossoNum;
        protected global::Utils.Controls.TextBoxUtils txtNossoNumero;
        protected global::System.Web.UI.WebControls.Label lblNumeroDoc;
        protected global::Utils.Controls.TextBoxUtils txtNumeroDoc;
        protected global::System.Web.UI.WebControls.Label lblValorDoc;
        protected global::Utils.Controls.TextBoxUtils txtValorDoc;
        protected global::System.Web.UI.WebControls.Label lblValConf;
        protected global::Utils.Controls.TextBoxUtils txtValorConf;
        protected global::System.Web.UI.WebControls.CheckBox chkConfDif;
        protected global::System.Web.UI.WebControls.Label lblDataDoc;
        protected global::Utils.Controls.TextBoxUtils txtDataDoc;
        protected global::System.Web.UI.WebControls.Label lblSituacao;
        protected global::Utils.Controls.RadioButtonListUtils rbSituacao;
        protected global::DevExpress.Web.ASPxPopupControl popUp;
        protected global::DevExpress.Web.ASPxButton btnSalvarNovo;
        protected global::DevExpress.Web.ASPxButton btnSalvarFechar;
        protected global::DevExpress.Web.ASPxButton btnHistorico;
        protected global::DevExpress.Web.ASPxButton btnFechar;
    }
}
