/*
 * Gives TfrmGerenciadorEnviar a class-reference object, fx, that builds form instances through two
 * factory overrides. The single fx instance lives in wq and is reached through
 * MetaTfrmGerenciadorEnviar.Instance, which forces fx's class constructor first so wq is set
 * before it is read.
 */
namespace untGerenciadorEnviar
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;
    using Elrevia.Vcl;
    using Elrevia.Delphi;
    
    
    [TUnitName("untGerenciadorEnviar")]
    public partial class TfrmGerenciadorEnviar : TForm {
        
        /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one fx's class constructor sets.</summary>
        public static fx wq;
        public sealed class MetaTfrmGerenciadorEnviar
        {
            public static fx Instance
            {
                // wq is declared on the form class, so reading it does not by itself run fx's
                // class constructor; without this call Instance could return null.
                // RunClassConstructor runs it at most once.
                get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(fx).TypeHandle); return wq; }
            }
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fx : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public fx() {
                FInstanceTypeHandle = typeof(TfrmGerenciadorEnviar).TypeHandle;
                FClassParent = __nb235c1e93c71e7796b98d39c;
            }
            
            static fx() {
                // wq is assigned before the form's class constructor is forced, so code running
                // there that reads wq finds it already filled.
                wq = new TfrmGerenciadorEnviar.fx();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmGerenciadorEnviar).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TfrmGerenciadorEnviar(AOwner);
            }
            
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310.None)] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 b) {
                return new TfrmGerenciadorEnviar(AOwner, Dummy, b);
            }
        }
    }
}
