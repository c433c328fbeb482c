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
    public class TCIBS {

        internal string fvBC;

        internal TCIBSGIBSUF fgIBSUF;

        internal TCIBSGIBSMun fgIBSMun;

        internal string fvIBS;

        internal TCIBSGCBS fgCBS;

        internal TTribRegular fgTribRegular;

        internal TTribCompraGov fgTribCompraGov;
        
        internal  void SetvBC(string vBC) {
            this.fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBC {
            get {
                return this.fvBC;
            }
            set {
                this.SetvBC(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TCIBSGIBSUF gIBSUF {
            get {
                return this.fgIBSUF;
            }
            set {
                this.fgIBSUF = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TCIBSGIBSMun gIBSMun {
            get {
                return this.fgIBSMun;
            }
            set {
                this.fgIBSMun = value;
            }
        }

        internal  void SetvIBS(string vIBS) {
            this.fvIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBS);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vIBS {
            get {
                return this.fvIBS;
            }
            set {
                this.SetvIBS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TCIBSGCBS gCBS {
            get {
                return this.fgCBS;
            }
            set {
                this.fgCBS = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TTribRegular gTribRegular {
            get {
                return this.fgTribRegular;
            }
            set {
                this.fgTribRegular = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TTribCompraGov gTribCompraGov {
            get {
                return this.fgTribCompraGov;
            }
            set {
                this.fgTribCompraGov = value;
            }
        }
    }
}
