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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitNameAttribute("untClasseEnviNFe")]
    public class TCIBSGIBSMun {
        
        internal string fpIBSMun;

        internal TDif fgDif;

        internal TDevTrib fgDevTrib;
        
        internal TRed fgRed;

        internal string fvIBSMun;
        
        internal  void SetpIBSMun(string pIBSMun) {
            this.fpIBSMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pIBSMun);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pIBSMun {
            get {
                return this.fpIBSMun;
            }
            set {
                this.SetpIBSMun(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TDif gDif {
            get {
                return this.fgDif;
            }
            set {
                this.fgDif = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TDevTrib gDevTrib {
            get {
                return this.fgDevTrib;
            }
            set {
                this.fgDevTrib = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TRed gRed {
            get {
                return this.fgRed;
            }
            set {
                this.fgRed = value;
            }
        }

        internal  void SetvIBSMun(string vIBSMun) {
            this.fvIBSMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSMun);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vIBSMun {
            get {
                return this.fvIBSMun;
            }
            set {
                this.SetvIBSMun(value);
            }
        }
    }
}
