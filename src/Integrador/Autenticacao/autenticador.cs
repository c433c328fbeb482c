namespace Autenticacao
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Elrevia.Delphi;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="TAutenticadorSoap", Namespace="http://auth.lanbevia.com.br")]
    public partial class TAutenticador : SoapHttpClientProtocol
    {
        
        private System.Threading.SendOrPostCallback ValidaNFeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidaNFCeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidaCTeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidaNFSeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidaSATOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidaApisulOperationCompleted;

        public ValidaNFeCompletedEventHandler ValidaNFeCompleted;

        public ValidaNFCeCompletedEventHandler ValidaNFCeCompleted;

        public ValidaCTeCompletedEventHandler ValidaCTeCompleted;

        public ValidaNFSeCompletedEventHandler ValidaNFSeCompleted;

        public ValidaSATCompletedEventHandler ValidaSATCompleted;

        public ValidaApisulCompletedEventHandler ValidaApisulCompleted;

        public TAutenticador(string URL)
        {
            untClasseConfig.TConfig tConfig = new untClasseConfig.TConfig();
            tConfig = ((untClasseConfig.TConfig)(tConfig.GerarObjeto()));
            this.Url = URL;
            if (tConfig.UsarProxy)
            {
                this.Proxy = ((System.Net.IWebProxy)(new System.Net.WebProxy(tConfig.EnderecoProxy, tConfig.PortaProxy)));
                this.Proxy.Credentials = ((System.Net.ICredentials)(new System.Net.NetworkCredential(tConfig.UsuarioProxy, tConfig.SenhaProxy)));
            }
            tConfig.Free();
        }

        #region "ValidaNFe"

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://auth.lanbevia.com.br/ValidaNFe", RequestNamespace="http://auth.lanbevia.com.br", ResponseNamespace="http://auth.lanbevia.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SituacaoCliente ValidaNFe(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            string inValue = "ValidaNFe";
            System.Object[] results = this.Invoke(inValue, new System.Object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente});
            return ((SituacaoCliente)(results[0]));
        }

        public System.IAsyncResult BeginValidaNFe(string Usuario, string Senha, string CNPJ, string Cliente, System.AsyncCallback callback, object asyncState)
        {
            string inValue = "ValidaNFe";
            return this.BeginInvoke(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, callback, asyncState);
        }
        
        public SituacaoCliente EndValidaNFe(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((SituacaoCliente)(results[0]));
        }
        
        public void ValidaNFeAsync(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            this.ValidaNFeAsync(Usuario, Senha, CNPJ, Cliente, null);
        }
        
        public void ValidaNFeAsync(string Usuario, string Senha, string CNPJ, string Cliente, object userState)
        {
            if ((this.ValidaNFeOperationCompleted == null))
            {
                this.ValidaNFeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidaNFeOperationCompleted);
            }
            string inValue = "ValidaNFe";
            this.InvokeAsync(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, this.ValidaNFeOperationCompleted, userState);
        }

        private void OnValidaNFeOperationCompleted(object arg)
        {
            if ((this.ValidaNFeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.ValidaNFeCompleted(this, new ValidaNFeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region "ValidaNFCe"

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://auth.lanbevia.com.br/ValidaNFCe", RequestNamespace="http://auth.lanbevia.com.br", ResponseNamespace="http://auth.lanbevia.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SituacaoCliente ValidaNFCe(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            string inValue = "ValidaNFCe";
            System.Object[] results = this.Invoke(inValue, new System.Object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente});
            return ((SituacaoCliente)(results[0]));
        }

        public System.IAsyncResult BeginValidaNFCe(string Usuario, string Senha, string CNPJ, string Cliente, System.AsyncCallback callback, object asyncState)
        {
            string inValue = "ValidaNFCe";
            return this.BeginInvoke(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, callback, asyncState);
        }
        
        public SituacaoCliente EndValidaNFCe(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((SituacaoCliente)(results[0]));
        }
        
        public void ValidaNFCeAsync(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            this.ValidaNFCeAsync(Usuario, Senha, CNPJ, Cliente, null);
        }
        
        public void ValidaNFCeAsync(string Usuario, string Senha, string CNPJ, string Cliente, object userState)
        {
            if ((this.ValidaNFCeOperationCompleted == null))
            {
                this.ValidaNFCeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidaNFCeOperationCompleted);
            }
            string inValue = "ValidaNFCe";
            this.InvokeAsync(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, this.ValidaNFCeOperationCompleted, userState);
        }

        private void OnValidaNFCeOperationCompleted(object arg)
        {
            if ((this.ValidaNFCeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.ValidaNFCeCompleted(this, new ValidaNFCeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region "ValidaCTe"

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://auth.lanbevia.com.br/ValidaCTe", RequestNamespace="http://auth.lanbevia.com.br", ResponseNamespace="http://auth.lanbevia.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SituacaoCliente ValidaCTe(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            string inValue = "ValidaCTe";
            System.Object[] results = this.Invoke(inValue, new System.Object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente});
            return ((SituacaoCliente)(results[0]));
        }

        public System.IAsyncResult BeginValidaCTe(string Usuario, string Senha, string CNPJ, string Cliente, System.AsyncCallback callback, object asyncState)
        {
            string inValue = "ValidaCTe";
            return this.BeginInvoke(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, callback, asyncState);
        }
        
        public SituacaoCliente EndValidaCTe(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((SituacaoCliente)(results[0]));
        }
        
        public void ValidaCTeAsync(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            this.ValidaCTeAsync(Usuario, Senha, CNPJ, Cliente, null);
        }
        
        public void ValidaCTeAsync(string Usuario, string Senha, string CNPJ, string Cliente, object userState)
        {
            if ((this.ValidaCTeOperationCompleted == null))
            {
                this.ValidaCTeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidaCTeOperationCompleted);
            }
            string inValue = "ValidaCTe";
            this.InvokeAsync(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, this.ValidaCTeOperationCompleted, userState);
        }

        private void OnValidaCTeOperationCompleted(object arg)
        {
            if ((this.ValidaCTeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.ValidaCTeCompleted(this, new ValidaCTeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region "ValidaNFSe"

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://auth.lanbevia.com.br/ValidaNFSe", RequestNamespace="http://auth.lanbevia.com.br", ResponseNamespace="http://auth.lanbevia.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SituacaoCliente ValidaNFSe(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            string inValue = "ValidaNFSe";
            System.Object[] results = this.Invoke(inValue, new System.Object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente});
            return ((SituacaoCliente)(results[0]));
        }

        public System.IAsyncResult BeginValidaNFSe(string Usuario, string Senha, string CNPJ, string Cliente, System.AsyncCallback callback, object asyncState)
        {
            string inValue = "ValidaNFSe";
            return this.BeginInvoke(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, callback, asyncState);
        }
        
        public SituacaoCliente EndValidaNFSe(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((SituacaoCliente)(results[0]));
        }
        
        public void ValidaNFSeAsync(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            this.ValidaNFSeAsync(Usuario, Senha, CNPJ, Cliente, null);
        }
        
        public void ValidaNFSeAsync(string Usuario, string Senha, string CNPJ, string Cliente, object userState)
        {
            if ((this.ValidaNFSeOperationCompleted == null))
            {
                this.ValidaNFSeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidaNFSeOperationCompleted);
            }
            string inValue = "ValidaNFSe";
            this.InvokeAsync(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, this.ValidaNFSeOperationCompleted, userState);
        }

        private void OnValidaNFSeOperationCompleted(object arg)
        {
            if ((this.ValidaNFSeCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.ValidaNFSeCompleted(this, new ValidaNFSeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region "ValidaSAT"

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://auth.lanbevia.com.br/ValidaSAT", RequestNamespace="http://auth.lanbevia.com.br", ResponseNamespace="http://auth.lanbevia.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SituacaoCliente ValidaSAT(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            string inValue = "ValidaSAT";
            System.Object[] results = this.Invoke(inValue, new System.Object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente});
            return ((SituacaoCliente)(results[0]));
        }

        public System.IAsyncResult BeginValidaSAT(string Usuario, string Senha, string CNPJ, string Cliente, System.AsyncCallback callback, object asyncState)
        {
            string inValue = "ValidaSAT";
            return this.BeginInvoke(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, callback, asyncState);
        }
        
        public SituacaoCliente EndValidaSAT(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((SituacaoCliente)(results[0]));
        }
        
        public void ValidaSATAsync(string Usuario, string Senha, string CNPJ, string Cliente)
        {
            this.ValidaSATAsync(Usuario, Senha, CNPJ, Cliente, null);
        }
        
        public void ValidaSATAsync(string Usuario, string Senha, string CNPJ, string Cliente, object userState)
        {
            if ((this.ValidaSATOperationCompleted == null))
            {
                this.ValidaSATOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidaSATOperationCompleted);
            }
            string inValue = "ValidaSAT";
            this.InvokeAsync(inValue, new object[] {
                        Usuario,
                        Senha,
                        CNPJ,
                        Cliente}, this.ValidaSATOperationCompleted, userState);
        }

        private void OnValidaSATOperationCompleted(object arg)
        {
            if ((this.ValidaSATCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.ValidaSATCompleted(this, new ValidaSATCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region "ValidaApisul"

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://auth.lanbevia.com.br/ValidaApisul", RequestNamespace="http://auth.lanbevia.com.br", ResponseNamespace="http://auth.lanbevia.com.br", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SituacaoCliente ValidaApisul(string Usuario, string Senha, string LoginApisul)
        {
            string inValue = "ValidaApisul";
            System.Object[] results = this.Invoke(inValue, new System.Object[] {
                        Usuario,
                        Senha,
                        LoginApisul});
            return ((SituacaoCliente)(results[0]));
        }

        public System.IAsyncResult BeginValidaApisul(string Usuario, string Senha, string LoginApisul, System.AsyncCallback callback, object asyncState)
        {
            string inValue = "ValidaApisul";
            return this.BeginInvoke(inValue, new object[] {
                        Usuario,
                        Senha,
                        LoginApisul}, callback, asyncState);
        }
        
        public SituacaoCliente EndValidaApisul(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((SituacaoCliente)(results[0]));
        }
        
        public void ValidaApisulAsync(string Usuario, string Senha, string LoginApisul)
        {
            this.ValidaApisulAsync(Usuario, Senha, LoginApisul, null);
        }
        
        public void ValidaApisulAsync(string Usuario, string Senha, string LoginApisul, object userState)
        {
            if ((this.ValidaApisulOperationCompleted == null))
            {
                this.ValidaApisulOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidaApisulOperationCompleted);
            }
            string inValue = "ValidaApisul";
            this.InvokeAsync(inValue, new object[] {
                        Usuario,
                        Senha,
                        LoginApisul}, this.ValidaApisulOperationCompleted, userState);
        }

        private void OnValidaApisulOperationCompleted(object arg)
        {
            if ((this.ValidaApisulCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = arg as System.Web.Services.Protocols.InvokeCompletedEventArgs;
                this.ValidaApisulCompleted(this, new ValidaApisulCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class ValidaNFeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal ValidaNFeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        [System.ComponentModel.Browsable(false)]
        public SituacaoCliente _Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SituacaoCliente)(this.results[0]));
            }
        }
    }
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ValidaNFCeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal ValidaNFCeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        [System.ComponentModel.Browsable(false)]
        public SituacaoCliente _Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SituacaoCliente)(this.results[0]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ValidaCTeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal ValidaCTeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        [System.ComponentModel.Browsable(false)]
        public SituacaoCliente _Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SituacaoCliente)(this.results[0]));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public partial class ValidaNFSeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal ValidaNFSeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        [System.ComponentModel.Browsable(false)]
        public SituacaoCliente _Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SituacaoCliente)(this.results[0]));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ValidaSATCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal ValidaSATCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        [System.ComponentModel.Browsable(false)]
        public SituacaoCliente _Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SituacaoCliente)(this.results[0]));
            }
        }
    }
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ValidaApisulCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal ValidaApisulCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        [System.ComponentModel.Browsable(false)]
        public SituacaoCliente _Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SituacaoCliente)(this.results[0]));
            }
        }
    }
}
