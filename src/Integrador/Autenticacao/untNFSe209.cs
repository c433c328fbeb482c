namespace Autenticacao
{
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Runtime.InteropServices;
    using System.Web.Services.Protocols;
    using Elrevia.Delphi;
    
    
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="TAutenticadorSoap", Namespace="http://auth.example")]
    [TUnitName("Autenticacao.autenticador")]
    public partial class TAutenticador : SoapHttpClientProtocol {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fq : __na21253d601aa31a4612b438b {
            public fq() {
                FInstanceTypeHandle = typeof(TAutenticador).TypeHandle;
            }
            
            static fq() {
                wj = new TAutenticador.fq();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAutenticador).TypeHandle);
            }
            
            public virtual object __n44d8890f883820620ec58307(string URL) {
                return new TAutenticador(URL);
            }
        }
    }
    
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TUnitName("Autenticacao.autenticador")]
    public partial class ValidaNFeCompletedEventArgs : AsyncCompletedEventArgs {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fr : __na21253d601aa31a4612b438b {
            public fr() {
                FInstanceTypeHandle = typeof(ValidaNFeCompletedEventArgs).TypeHandle;
            }
            
            static fr() {
                wk = new ValidaNFeCompletedEventArgs.fr();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValidaNFeCompletedEventArgs).TypeHandle);
            }
            
            internal virtual object __n44d8890f883820620ec58307(object[] results, Exception exception, bool cancelled, object userState) {
                return new ValidaNFeCompletedEventArgs(results, exception, cancelled, userState);
            }
        }
    }
    
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TUnitName("Autenticacao.autenticador")]
    public partial class ValidaNFCeCompletedEventArgs : AsyncCompletedEventArgs {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fs : __na21253d601aa31a4612b438b {
            public fs() {
                FInstanceTypeHandle = typeof(ValidaNFCeCompletedEventArgs).TypeHandle;
            }
            
            static fs() {
                wl = new ValidaNFCeCompletedEventArgs.fs();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValidaNFCeCompletedEventArgs).TypeHandle);
            }
            
            internal virtual object __n44d8890f883820620ec58307(object[] results, Exception exception, bool cancelled, object userState) {
                return new ValidaNFCeCompletedEventArgs(results, exception, cancelled, userState);
            }
        }
    }
    
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TUnitName("Autenticacao.autenticador")]
    public partial class ValidaCTeCompletedEventArgs : AsyncCompletedEventArgs {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class ft : __na21253d601aa31a4612b438b {
            public ft() {
                FInstanceTypeHandle = typeof(ValidaCTeCompletedEventArgs).TypeHandle;
            }
            
            static ft() {
                wm = new ValidaCTeCompletedEventArgs.ft();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValidaCTeCompletedEventArgs).TypeHandle);
            }
            
            internal virtual object __n44d8890f883820620ec58307(object[] results, Exception exception, bool cancelled, object userState) {
                return new ValidaCTeCompletedEventArgs(results, exception, cancelled, userState);
            }
        }
    }
    
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TUnitName("Autenticacao.autenticador")]
    public partial class ValidaNFSeCompletedEventArgs : AsyncCompletedEventArgs {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fu : __na21253d601aa31a4612b438b {
            public fu() {
                FInstanceTypeHandle = typeof(ValidaNFSeCompletedEventArgs).TypeHandle;
            }
            
            static fu() {
                wn = new ValidaNFSeCompletedEventArgs.fu();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValidaNFSeCompletedEventArgs).TypeHandle);
            }
            
            internal virtual object __n44d8890f883820620ec58307(object[] results, Exception exception, bool cancelled, object userState) {
                return new ValidaNFSeCompletedEventArgs(results, exception, cancelled, userState);
            }
        }
    }
    
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TUnitName("Autenticacao.autenticador")]
    public partial class ValidaSATCompletedEventArgs : AsyncCompletedEventArgs {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fv : __na21253d601aa31a4612b438b {
            public fv() {
                FInstanceTypeHandle = typeof(ValidaSATCompletedEventArgs).TypeHandle;
            }
            
            static fv() {
                wo = new ValidaSATCompletedEventArgs.fv();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValidaSATCompletedEventArgs).TypeHandle);
            }
            
            internal virtual object __n44d8890f883820620ec58307(object[] results, Exception exception, bool cancelled, object userState) {
                return new ValidaSATCompletedEventArgs(results, exception, cancelled, userState);
            }
        }
    }
    
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TUnitName("Autenticacao.autenticador")]
    public partial class ValidaApisulCompletedEventArgs : AsyncCompletedEventArgs {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fw : __na21253d601aa31a4612b438b {
            public fw() {
                FInstanceTypeHandle = typeof(ValidaApisulCompletedEventArgs).TypeHandle;
            }
            
            static fw() {
                wp = new ValidaApisulCompletedEventArgs.fw();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ValidaApisulCompletedEventArgs).TypeHandle);
            }
            
            internal virtual object __n44d8890f883820620ec58307(object[] results, Exception exception, bool cancelled, object userState) {
                return new ValidaApisulCompletedEventArgs(results, exception, cancelled, userState);
            }
        }
    }
}
