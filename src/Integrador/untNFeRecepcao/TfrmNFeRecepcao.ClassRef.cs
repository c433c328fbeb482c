/*
 * Applies the same class-reference pattern to TfrmNFeRecepcao. fy's class constructor creates the
 * single fy stored in wr, and MetaTfrmNFeRecepcao.Instance returns it after forcing that
 * constructor.
 */
namespace untNFeRecepcao
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;
    using Elrevia.Vcl;
    using untClasseBase;
    using untClasseRetConsReciNFe;
    using untClasseEnviNFe;
    using untClasseRetEnvNFe;
    using untGerenciadorEnviar;
    using Elrevia.Delphi;
    
    
    [TUnitName("untNFeRecepcao")]
    public partial class TfrmNFeRecepcao : TForm {
        
        /// <summary>The class reference the start and the dispatcher pass to CreateForm: the one fy's class constructor sets.</summary>
        public static fy wr;
        public sealed class MetaTfrmNFeRecepcao
        {
            public static fy Instance
            {
                // wr sits on the form class, so touching it does not run fy's class constructor.
                // This call runs it once, so the getter does not hand back an unset wr.
                get { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(fy).TypeHandle); return wr; }
            }
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class fy : TForm.__n5b1e0a34e8ae09a62a0eb5a3 {
            public fy() {
                FInstanceTypeHandle = typeof(TfrmNFeRecepcao).TypeHandle;
                // Links this class reference to the one held in __nb235c1e93c71e7796b98d39c as its
                // parent, next to the form's type handle recorded above.
                FClassParent = __nb235c1e93c71e7796b98d39c;
            }
            
            static fy() {
                wr = new TfrmNFeRecepcao.fy();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNFeRecepcao).TypeHandle);
            }
            
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
                return new TfrmNFeRecepcao(AOwner);
            }
            
            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310.None)] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 b) {
                // Passes owner, Dummy and b straight to the matching form constructor; the other
                // override passes only the owner.
                return new TfrmNFeRecepcao(AOwner, Dummy, b);
            }
        }
    }
}
