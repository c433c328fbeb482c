namespace Integrador.WebForms.ItgProduto {
    
    
    public partial class CadItgProduto {
        
        /// <summary>
        /// Controle ASPxPageControl1.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::DevExpress.Web.ASPxPageControl ASPxPageControl1;
        
        /// <summary>
        /// Controle ContentControl1.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::DevExpress.Web.ContentControl ContentControl1;
        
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
        /// Controle lblIdIntegracao.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblIdIntegracao;
        
        /// <summary>
        /// Controle txtIdIntegracao.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.TextBoxUtils txtIdIntegracao;
        
        /// <summary>
        /// Controle lblIdIntegracao0.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblIdIntegracao0;
        
        /// <summary>
        /// Controle txtIdIntegracaoApp.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.TextBoxUtils txtIdIntegracaoApp;
        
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
        /// Controle ContentControl2.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::DevExpress.Web.ContentControl ContentControl2;
        
        /// <summary>
        /// Controle Label2.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label2;
        
        /// <summary>
        /// Controle txtCodHistorico.
        /// </summary>
        /// <remarks>
        /// Campo gerado automaticamente.
        /// Para modificar, mova a declaração do campo do arquivo de designer para o arquivo code-behind.
        /// </remarks>
        protected global::Utils.Controls.TextBoxUtils txtCodHistorico;
        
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
