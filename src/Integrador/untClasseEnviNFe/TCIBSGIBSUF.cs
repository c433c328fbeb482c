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
    public class TCIBSGIBSUF {
        
        internal string fpIBSUF;

        internal TDif fgDif;

        internal TDevTrib fgDevTrib;

        internal TRed fgRed;

        internal string fvIBSUF;
        
        internal  void SetpIBSUF(string pIBSUF) {
            this.fpIBSUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pIBSUF);
        }

        [System.ComponentModel.Browsable(false)]
        public string pIBSUF { 
            get {return this.fpIBSUF;}
            set {this.SetpIBSUF(value);}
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

        internal  void SetvIBSUF(string vIBSUF) {
            this.fvIBSUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSUF);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vIBSUF { 
            get {return this.fvIBSUF;}
            set {this.SetvIBSUF(value);}
        }
    }
}
