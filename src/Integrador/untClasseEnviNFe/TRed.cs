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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TRed {
        
        internal string fpRedAliq;
        
        internal string fpAliqEfet;

        internal  void SetpRedAliq(string pRedAliq) {
            this.fpRedAliq = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedAliq);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pRedAliq {
            get {
                return this.fpRedAliq;
            }
            set {
                this.SetpRedAliq(value);
            }
        }

        internal  void SetpAliqEfet(string pAliqEfet) {
            this.fpAliqEfet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pAliqEfet);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pAliqEfet {
            get {
                return this.fpAliqEfet;
            }
            set {
                this.SetpAliqEfet(value);
            }
        }
    }
}
