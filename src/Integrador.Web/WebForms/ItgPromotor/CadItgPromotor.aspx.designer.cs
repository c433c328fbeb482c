namespace Integrador.WebForms.ItgPromotor {
    
    
    public partial class CadItgPromotor {
        
        /// <summary>
        /// Controle lblCodigo.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblCodigo;
        
        /// <summary>
        /// Controle txtCodigo.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.TextBoxUtils txtCodigo;
        
        /// <summary>
        /// Controle txtIdUsuarioCad.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.TextBoxUtils txtIdUsuarioCad;
        
        /// <summary>
        /// Controle Label3.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label3;
        
        /// <summary>
        /// Controle txtDescricao.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.TextBoxUtils txtDescricao;
        
        /// <summary>
        /// Controle Label2.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label2;
        
        /// <summary>
        /// Controle txtCodIntegracao.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.TextBoxUtils txtCodIntegracao;
        
        /// <summary>
        /// Controle Label4.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label4;
        
        /// <summary>
        /// Controle txtCodIntegracao2.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.TextBoxUtils txtCodIntegracao2;
        
        /// <summary>
        /// Controle Label1.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label1;
        
        /// <summary>
        /// Controle rbSituacao.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.RadioButtonListUtils rbSituacao;
        
        /// <summary>
        /// Controle popUp.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::DevExpress.Web.ASPxPopupControl popUp;
        
        /// <summary>
        /// Controle btnSalvarNovo.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::DevExpress.Web.ASPxButton btnSalvarNovo;
        
        /// <summary>
        /// Controle btnSalvarFechar.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::DevExpress.Web.ASPxButton btnSalvarFechar;
        
        /// <summary>
        /// Controle btnHistorico.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::DevExpress.Web.ASPxButton btnHistorico;
        
        /// <summary>
        /// Controle btnFechar.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::DevExpress.Web.ASPxButton btnFechar;
    }
}
