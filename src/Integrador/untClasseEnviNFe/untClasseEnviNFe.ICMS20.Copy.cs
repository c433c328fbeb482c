using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using untCriptografia.Units;
using untArquivosUteis.Units;
using untTrataStrings.Units;
using untUTF8FileStream.Units;
using untNFe_CalculaRetornaModuloPesoCodigoDeBarras.Units;
using System.ComponentModel.Design.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.ComponentModel.Design;
using System.IO.Compression;
using System.Drawing.Imaging;
using Elrevia.Delphi;

namespace untClasseEnviNFe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [TUnitName("untClasseEnviNFe")]
    public class TNFeInfNFeDetImpostoICMSICMS20
    {
        internal string forig;
        internal string fcST;
        internal string fmodBC;
        internal string fpRedBC;
        internal string fvBC;
        internal string fpICMS;
        internal string fvICMS;
        internal string fvBCFCP;
        internal string fpFCP;
        internal string fvFCP;
        internal string fvICMSDeson;
        internal string fmotDesICMS;
        internal string findDeduzDeson;
        internal bool findDeduzDesonSpecified;
        internal void Setorig(string orig)
        {
            forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        
        internal void SetcST(string cST)
        {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }
        
        internal void SetmodBC(string modBC)
        {
            fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
        }
        
        internal void SetpRedBC(string pRedBC)
        {
            fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBC);
        }
        
        internal void SetvBC(string vBC)
        {
            fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
        }
        
        internal void SetpICMS(string pICMS)
        {
            fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
        }
        
        internal void SetvICMS(string vICMS)
        {
            fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
        }
        
        internal void SetvBCFCP(string vBCFCP)
        {
            fvBCFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCP));
        }
        
        internal void SetpFCP(string pFCP)
        {
            fpFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCP));
        }
        
        internal void SetvFCP(string vFCP)
        {
            fvFCP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCP));
        }
        
        internal void SetvICMSDeson(string vICMSDeson)
        {
            fvICMSDeson = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson));
        }
        
        internal void SetmotDesICMS(string motDesICMS)
        {
            fmotDesICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS));
        }
        
        internal void SetindDeduzDeson(string indDeduzDeson)
        {
            findDeduzDeson = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDeduzDeson);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string orig
        {
            get
            {
                string Result = forig;
                return Result;
            }
            set
            {
                Setorig(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string CST
        {
            get
            {
                string Result = fcST;
                return Result;
            }
            set
            {
                SetcST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string modBC
        {
            get
            {
                string Result = fmodBC;
                return Result;
            }
            set
            {
                SetmodBC(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pRedBC
        {
            get
            {
                string Result = fpRedBC;
                return Result;
            }
            set
            {
                SetpRedBC(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBC
        {
            get
            {
                string Result = fvBC;
                return Result;
            }
            set
            {
                SetvBC(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pICMS
        {
            get
            {
                string Result = fpICMS;
                return Result;
            }
            set
            {
                SetpICMS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMS
        {
            get
            {
                string Result = fvICMS;
                return Result;
            }
            set
            {
                SetvICMS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBCFCP
        {
            get
            {
                string Result = fvBCFCP;
                return Result;
            }
            set
            {
                SetvBCFCP(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pFCP
        {
            get
            {
                string Result = fpFCP;
                return Result;
            }
            set
            {
                SetpFCP(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vFCP
        {
            get
            {
                string Result = fvFCP;
                return Result;
            }
            set
            {
                SetvFCP(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSDeson
        {
            get
            {
                string Result = fvICMSDeson;
                return Result;
            }
            set
            {
                SetvICMSDeson(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string motDesICMS
        {
            get
            {
                string Result = fmotDesICMS;
                return Result;
            }
            set
            {
                SetmotDesICMS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string indDeduzDeson
        {
            get
            {
                string Result = findDeduzDeson;
                return Result;
            }
            set
            {
                SetindDeduzDeson(value);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool indDeduzDesonSpecified
        {
            get
            {
                bool Result = findDeduzDesonSpecified;
                return Result;
            }
            set
            {
                findDeduzDesonSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [TUnitName("untClasseEnviNFe")]
    public class TNFeInfNFeDetImpostoICMSICMS30
    {
        internal string forig;
        internal string fcST;
        internal string fmodBCST;
        internal string fpMVAST;
        internal string fpRedBCST;
        internal string fvBCST;
        internal string fpICMSST;
        internal string fvICMSST;
        internal string fvBCFCPST;
        internal string fpFCPST;
        internal string fvFCPST;
        internal string fvICMSDeson;
        internal string fmotDesICMS;
        internal string findDeduzDeson;
        internal bool findDeduzDesonSpecified;
        internal void Setorig(string orig)
        {
            forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        
        internal void SetcST(string cST)
        {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }
        
        internal void SetmodBCST(string modBCST)
        {
            fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
        }
        
        internal void SetpMVAST(string pMVAST)
        {
            fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST));
        }
        
        internal void SetpRedBCST(string pRedBCST)
        {
            fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST));
        }
        
        internal void SetvBCST(string vBCST)
        {
            fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
        }
        
        internal void SetpICMSST(string pICMSST)
        {
            fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
        }
        
        internal void SetvICMSST(string vICMSST)
        {
            fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
        }
        
        internal void SetvBCFCPST(string vBCFCPST)
        {
            fvBCFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST));
        }
        
        internal void SetpFCPST(string pFCPST)
        {
            fpFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST));
        }
        
        internal void SetvFCPST(string vFCPST)
        {
            fvFCPST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST));
        }
        
        internal void SetvICMSDeson(string vICMSDeson)
        {
            fvICMSDeson = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson));
        }
        
        internal void SetmotDesICMS(string motDesICMS)
        {
            fmotDesICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS));
        }
        
        internal void SetindDeduzDeson(string indDeduzDeson)
        {
            findDeduzDeson = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDeduzDeson);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string orig
        {
            get
            {
                string Result = forig;
                return Result;
            }
            set
            {
                Setorig(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string CST
        {
            get
            {
                string Result = fcST;
                return Result;
            }
            set
            {
                SetcST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string modBCST
        {
            get
            {
                string Result = fmodBCST;
                return Result;
            }
            set
            {
                SetmodBCST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pMVAST
        {
            get
            {
                string Result = fpMVAST;
                return Result;
            }
            set
            {
                SetpMVAST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pRedBCST
        {
            get
            {
                string Result = fpRedBCST;
                return Result;
            }
            set
            {
                SetpRedBCST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBCST
        {
            get
            {
                string Result = fvBCST;
                return Result;
            }
            set
            {
                SetvBCST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pICMSST
        {
            get
            {
                string Result = fpICMSST;
                return Result;
            }
            set
            {
                SetpICMSST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSST
        {
            get
            {
                string Result = fvICMSST;
                return Result;
            }
            set
            {
                SetvICMSST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vBCFCPST
        {
            get
            {
                string Result = fvBCFCPST;
                return Result;
            }
            set
            {
                SetvBCFCPST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string pFCPST
        {
            get
            {
                string Result = fpFCPST;
                return Result;
            }
            set
            {
                SetpFCPST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vFCPST
        {
            get
            {
                string Result = fvFCPST;
                return Result;
            }
            set
            {
                SetvFCPST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSDeson
        {
            get
            {
                string Result = fvICMSDeson;
                return Result;
            }
            set
            {
                SetvICMSDeson(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string motDesICMS
        {
            get
            {
                string Result = fmotDesICMS;
                return Result;
            }
            set
            {
                SetmotDesICMS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string indDeduzDeson
        {
            get
            {
                string Result = findDeduzDeson;
                return Result;
            }
            set
            {
                SetindDeduzDeson(value);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool indDeduzDesonSpecified
        {
            get
            {
                bool Result = findDeduzDesonSpecified;
                return Result;
            }
            set
            {
                findDeduzDesonSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [TUnitName("untClasseEnviNFe")]
    public class TNFeInfNFeDetImpostoICMSICMS40
    {
        internal string forig;
        internal string fcST;
        internal string fvICMSDeson;
        internal string fmotDesICMS;
        internal string findDeduzDeson;
        internal bool findDeduzDesonSpecified;
        internal void Setorig(string orig)
        {
            forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
        }
        
        internal void SetcST(string cST)
        {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
        }
        
        internal void SetvICMSDeson(string vICMSDeson)
        {
            fvICMSDeson = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSDeson));
        }
        
        internal void SetmotDesICMS(string motDesICMS)
        {
            fmotDesICMS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(motDesICMS));
        }
        
        internal void SetindDeduzDeson(string indDeduzDeson)
        {
            findDeduzDeson = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDeduzDeson);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string orig
        {
            get
            {
                string Result = forig;
                return Result;
            }
            set
            {
                Setorig(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string CST
        {
            get
            {
                string Result = fcST;
                return Result;
            }
            set
            {
                SetcST(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string vICMSDeson
        {
            get
            {
                string Result = fvICMSDeson;
                return Result;
            }
            set
            {
                SetvICMSDeson(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string motDesICMS
        {
            get
            {
                string Result = fmotDesICMS;
                return Result;
            }
            set
            {
                SetmotDesICMS(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string indDeduzDeson
        {
            get
            {
                string Result = findDeduzDeson;
                return Result;
            }
            set
            {
                SetindDeduzDeson(value);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool indDeduzDesonSpecified
        {
            get
            {
                bool Result = findDeduzDesonSpecified;
                return Result;
            }
            set
            {
                findDeduzDesonSpecified = value;
            }
        }
    }
}
