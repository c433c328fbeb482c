using untClasseEnviNFe.Units;
using System;
using untUtilitarios.Units;
using System.Xml.Serialization;
using untTrataStrings.Units;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using Elrevia.Delphi;

namespace untClasseEnviNFe {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TDevTrib {

        internal string fpDevTrib;
        
        internal string fvDevTrib;

        internal  void SetpDevTrib(string pDevTrib) {
            this.fpDevTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDevTrib));
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pDevTrib {
            get {
                return this.fpDevTrib;
            }
            set {
                this.SetpDevTrib(value);
            }
        }

        internal  void SetvDevTrib(string vDevTrib) {
            this.fvDevTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDevTrib);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vDevTrib {
            get {
                return this.fvDevTrib;
            }
            set {
                this.SetvDevTrib(value);
            }
        }
    }
}
