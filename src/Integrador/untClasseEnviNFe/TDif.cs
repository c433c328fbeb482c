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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TDif {

        internal string fpDif;

        internal string fvDif;
        
        internal  void SetpDif(string pDif) {
            this.fpDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pDif);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pDif {
            get {
                return this.fpDif;
            }
            set {
                this.SetpDif(value);
            }
        }

        internal  void SetvDif(string vDif) {
            this.fvDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDif);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vDif {
            get {
                return this.fvDif;
            }
            set {
                this.SetvDif(value);
            }
        }
    }
}
