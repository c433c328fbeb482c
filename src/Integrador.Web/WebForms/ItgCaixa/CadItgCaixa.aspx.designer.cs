namespace Integrador.WebForms.ItgCaixa
{
    public partial class CadItgCaixa
    {
        protected global::Utils.Controls.TextBoxUtils txtCodigo;

        protected global::Utils.Controls.TextBoxUtils txtIdIntegracao;

        protected global::Utils.Controls.TextBoxUtils txtDescricao;

        protected global::Utils.Controls.TextBoxUtils txtCodEmpresa;

        protected global::Utils.Controls.TextBoxUtils txtCodFilial;

        protected global::Utils.Controls.TextBoxUtils txtCodBanco;

        protected global::Utils.Controls.TextBoxUtils txtCodAgencia;

        protected global::Utils.Controls.TextBoxUtils txtCodConta;

        protected global::Utils.Controls.TextBoxUtils txtCodCentroCusto;

        protected global::Utils.Controls.RadioButtonListUtils rbTipoIntegracao;

        protected global::Utils.Controls.RadioButtonListUtils rbSituacao;

        protected global::DevExpress.Web.ASPxPopupControl popUp;

        protected global::DevExpress.Web.ASPxButton btnSalvarNovo;

        protected global::DevExpress.Web.ASPxButton btnSalvarFechar;

        protected global::DevExpress.Web.ASPxButton btnHistorico;

        protected global::DevExpress.Web.ASPxButton btnFechar;
    }
}
