namespace Integrador.WebForms.ItgLocalConf
{
    public partial class CadItgLocalConf
    {
        protected global::Utils.Controls.TextBoxUtils txtCodigo;

        protected global::Utils.Controls.TextBoxUtils txtIdUsuarioCad;

        protected global::Utils.Controls.TextBoxUtils txtDescricao;

        protected global::Utils.Controls.RadioButtonListUtils rbSituacao;

        protected global::DevExpress.Web.ASPxPopupControl popUp;

        protected global::DevExpress.Web.ASPxButton btnSalvarNovo;

        protected global::DevExpress.Web.ASPxButton btnSalvarFechar;

        protected global::DevExpress.Web.ASPxButton btnHistorico;

        protected global::DevExpress.Web.ASPxButton btnFechar;
    }
}
