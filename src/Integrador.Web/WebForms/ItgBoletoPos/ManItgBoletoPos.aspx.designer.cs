namespace Integrador.WebForms.ItgBoletoPos
{
    public partial class ManItgBoletoPos
    {
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::Utils.Controls.TextBoxUtils txtDataLancIni;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::Utils.Controls.TextBoxUtils txtDataLancFim;
        protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
        protected global::System.Web.UI.WebControls.Label lblNossoNum;
        protected global::System.Web.UI.WebControls.TextBox txtNossoNum;
        protected global::System.Web.UI.WebControls.Label lblNumeroDoc;
        protected global::System.Web.UI.WebControls.TextBox txtNumDoc;
        protected global::System.Web.UI.WebControls.Label lblLocalConf;
        protected global::System.Web.UI.WebControls.DropDownList ddlIdLocalConf;
        protected global::AjaxControlToolkit.ListSearchExtender ddlIdLocal_ListSearchExtender;
        protected global::System.Web.UI.WebControls.Label lblOperador;
        protected global::System.Web.UI.WebControls.DropDownList ddlIdOperador;
        protected global::AjaxControlToolkit.ListSearchExtender ddlIdOperador_ListSearchExtender;
        protected global::System.Web.UI.WebControls.Label lblPromotor;
        protected global::System.Web.UI.WebControls.DropDownList ddlPromotor;
        protected global::AjaxControlToolkit.ListSearchExtender ddlPromotor_ListSearchExtender;
        protected global::System.Web.UI.WebControls.CheckBox chkValDivergente;
        protected global::DevExpress.Web.ASPxButton btnPesquisar;
        protected global::DevExpress.Web.ASPxGridView grdConsulta;
        protected global::DevExpress.Web.ASPxButton btnBaixar;
    }
}
