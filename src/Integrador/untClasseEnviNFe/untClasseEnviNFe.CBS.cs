namespace untClasseEnviNFe
{
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using untTrataStrings.Units;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
public class TCIBSGCBS {

    internal string fpCBS;
    
    internal TDif fgDif;
    internal TDevTrib fgDevTrib;
    internal TRed fgRed;
    
    internal TALCZFMCBS fgALCZFMCBS;
    
    internal string fvCBS;

    internal void SetpCBS(string pCBS)
    {
        fpCBS = untTrataStrings.VerificaCaracteres(pCBS);
    }

    internal void SetvCBS(string vCBS)
    {
        fvCBS = untTrataStrings.VerificaCaracteres(vCBS);
    }

    [Browsable(false)]
    public string pCBS {
        get {
            string result = this.fpCBS;
            return result;
        }
        set {
            this.SetpCBS(value);
        }
    }
    
    [Browsable(false)]
    public TDif gDif {
        get {
            TDif result = this.fgDif;
            return result;
        }
        set {
            this.fgDif = value;
        }
    }
    
    [Browsable(false)]
    public TDevTrib gDevTrib {
        get {
            TDevTrib result = this.fgDevTrib;
            return result;
        }
        set {
            this.fgDevTrib = value;
        }
    }
    
    [Browsable(false)]
    public TRed gRed {
        get {
            TRed result = this.fgRed;
            return result;
        }
        set {
            this.fgRed = value;
        }
    }
    
    [Browsable(false)]
    public TALCZFMCBS gALCZFMCBS {
        get {
            TALCZFMCBS result = this.fgALCZFMCBS;
            return result;
        }
        set {
            this.fgALCZFMCBS = value;
        }
    }
    
    [Browsable(false)]
    public string vCBS {
        get {
            string result = this.fvCBS;
            return result;
        }
        set {
            this.SetvCBS(value);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
public class TALCZFMCBS {
    
    internal string ftpALCZFMCBS;
    
    internal string fnProcSuframa;
    
    internal string fpAliqEfetRegCBS;
    
    internal string fvTribRegCBS;

    internal void SettpALCZFMCBS(string tpALCZFMCBS)
    {
        ftpALCZFMCBS = untTrataStrings.VerificaCaracteres(tpALCZFMCBS);
    }

    internal void SetnProcSuframa(string nProcSuframa)
    {
        fnProcSuframa = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(nProcSuframa));
    }

    internal void SetpAliqEfetRegCBS(string pAliqEfetRegCBS)
    {
        fpAliqEfetRegCBS = untTrataStrings.VerificaCaracteres(pAliqEfetRegCBS);
    }

    internal void SetvTribRegCBS(string vTribRegCBS)
    {
        fvTribRegCBS = untTrataStrings.VerificaCaracteres(vTribRegCBS);
    }

    [Browsable(false)]
    public string tpALCZFMCBS {
        get {
            string result = this.ftpALCZFMCBS;
            return result;
        }
        set {
            this.ftpALCZFMCBS = value;
        }
    }
    
    [Browsable(false)]
    public string nProcSuframa {
        get {
            string result = this.fnProcSuframa;
            return result;
        }
        set {
            this.fnProcSuframa = value;
        }
    }
    
    [Browsable(false)]
    public string pAliqEfetRegCBS {
        get {
            string result = this.fpAliqEfetRegCBS;
            return result;
        }
        set {
            this.fpAliqEfetRegCBS = value;
        }
    }
    
    [Browsable(false)]
    public string vTribRegCBS {
        get {
            string result = this.fvTribRegCBS;
            return result;
        }
        set {
            this.fvTribRegCBS = value;
        }
        
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
public class TTribRegular {
    
    internal string fcSTReg;
    
    internal string fcClassTribReg;
    
    internal string fpAliqEfetRegIBSUF;
    
    internal string fvTribRegIBSUF;
    
    internal string fpAliqEfetRegIBSMun;
    
    internal string fvTribRegIBSMun;
    
    internal string fpAliqEfetRegCBS;
    
    internal string fvTribRegCBS;

    internal void SetcSTReg(string cSTReg)
    {
        fcSTReg = untTrataStrings.VerificaCaracteres(cSTReg);
    }

    internal void SetcClassTribReg(string cClassTribReg)
    {
        fcClassTribReg = untTrataStrings.VerificaCaracteres(cClassTribReg);
    }

    internal void SetpAliqEfetRegIBSUF(string pAliqEfetRegIBSUF)
    {
        fpAliqEfetRegIBSUF = untTrataStrings.VerificaCaracteres(pAliqEfetRegIBSUF);
    }

    internal void SetvTribRegIBSUF(string vTribRegIBSUF)
    {
        fvTribRegIBSUF = untTrataStrings.VerificaCaracteres(vTribRegIBSUF);
    }

    internal void SetpAliqEfetRegIBSMun(string pAliqEfetRegIBSMun)
    {
        fpAliqEfetRegIBSMun = untTrataStrings.VerificaCaracteres(pAliqEfetRegIBSMun);
    }

    internal void SetvTribRegIBSMun(string vTribRegIBSMun)
    {
        fvTribRegIBSMun = untTrataStrings.VerificaCaracteres(vTribRegIBSMun);
    }

    internal void SetpAliqEfetRegCBS(string pAliqEfetRegCBS)
    {
        fpAliqEfetRegCBS = untTrataStrings.VerificaCaracteres(pAliqEfetRegCBS);
    }

    internal void SetvTribRegCBS(string vTribRegCBS)
    {
        fvTribRegCBS = untTrataStrings.VerificaCaracteres(vTribRegCBS);
    }

    [Browsable(false)]
    public string CSTReg {
        get {
            string result = this.fcSTReg;
            return result;
        }
        set {
            this.SetcSTReg(value);
        }
    }
    
    [Browsable(false)]
    public string cClassTribReg {
        get {
            string result = this.fcClassTribReg;
            return result;
        }
        set {
            this.SetcClassTribReg(value);
        }
    }
    
    [Browsable(false)]
    public string pAliqEfetRegIBSUF {
        get {
            string result = this.fpAliqEfetRegIBSUF;
            return result;
        }
        set {
            this.SetpAliqEfetRegIBSUF(value);
        }
    }
    
    [Browsable(false)]
        public string vTribRegIBSUF {
            get {
                string result = this.fvTribRegIBSUF;
                return result;
            }
            set {
                this.SetvTribRegIBSUF(value);
            }
        }
        
        [Browsable(false)]
        public string pAliqEfetRegIBSMun {
            get {
                string result = this.fpAliqEfetRegIBSMun;
                return result;
            }
            set {
                this.SetpAliqEfetRegIBSMun(value);
            }
        }
        
        [Browsable(false)]
        public string vTribRegIBSMun {
            get {
                string result = this.fvTribRegIBSMun;
                return result;
            }
            set {
                this.SetvTribRegIBSMun(value);
            }
        }
        
        [Browsable(false)]
        public string pAliqEfetRegCBS {
            get {
                string result = this.fpAliqEfetRegCBS;
                return result;
            }
            set {
                this.SetpAliqEfetRegCBS(value);
            }
        }
        
        [Browsable(false)]
        public string vTribRegCBS {
            get {
                string result = this.fvTribRegCBS;
                return result;
            }
            set {
                this.SetvTribRegCBS(value);
            }
        }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
public class TTribCompraGov
{
    internal string fpAliqIBSUF;
    internal string fvTribIBSUF;
    internal string fpAliqIBSMun;
    internal string fvTribIBSMun;
    internal string fpAliqCBS;
    internal string fvTribCBS;

    internal void SetpAliqIBSUF(string pAliqIBSUF)
    {
        fpAliqIBSUF = untTrataStrings.VerificaCaracteres(pAliqIBSUF);
    }

    internal void SetvTribIBSUF(string vTribIBSUF)
    {
        fvTribIBSUF = untTrataStrings.VerificaCaracteres(vTribIBSUF);
    }

    internal void SetpAliqIBSMun(string pAliqIBSMun)
    {
        fpAliqIBSMun = untTrataStrings.VerificaCaracteres(pAliqIBSMun);
    }

    internal void SetvTribIBSMun(string vTribIBSMun)
    {
        fvTribIBSMun = untTrataStrings.VerificaCaracteres(vTribIBSMun);
    }

    internal void SetpAliqCBS(string pAliqCBS)
    {
        fpAliqCBS = untTrataStrings.VerificaCaracteres(pAliqCBS);
    }

    internal void SetvTribCBS(string vTribCBS)
    {
        fvTribCBS = untTrataStrings.VerificaCaracteres(vTribCBS);
    }

    [Browsable(false)]
    public string pAliqIBSUF {
        get {
            string result = this.fpAliqIBSUF;
            return result;
        }
        set {
            this.SetpAliqIBSUF(value);
        }
    }
    
    [Browsable(false)]
    public string vTribIBSUF {
        get {
            string result = this.fvTribIBSUF;
            return result;
        }
        set {
            this.SetvTribIBSUF(value);
        }
    }
    
    [Browsable(false)]
    public string pAliqIBSMun {
        get {
            string result = this.fpAliqIBSMun;
            return result;
        }
        set {
            this.SetpAliqIBSMun(value);
        }
    }
    
    [Browsable(false)]
    public string vTribIBSMun {
        get {
            string result = this.fvTribIBSMun;
            return result;
        }
        set {
            this.SetvTribIBSMun(value);
        }
    }
    
    [Browsable(false)]
    public string pAliqCBS {
        get {
            string result = this.fpAliqCBS;
            return result;
        }
        set {
            this.SetpAliqCBS(value);
        }
    }
    
    [Browsable(false)]
    public string vTribCBS {
        get {
            string result = this.fvTribCBS;
            return result;
        }
        set {
            this.SetvTribCBS(value);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
public class TMonofasia {
    
    internal TMonofasiaGMonoPadrao fgMonoPadrao;
    internal TMonofasiaGMonoReten fgMonoReten;
    internal TMonofasiaGMonoRet fgMonoRet;
    internal TMonofasiaGMonoDif fgMonoDif;
    internal string fvTotIBSMonoItem;
    internal string fvTotCBSMonoItem;

    internal void SetvTotIBSMonoItem(string vTotIBSMonoItem)
    {
        fvTotIBSMonoItem = untTrataStrings.VerificaCaracteres(vTotIBSMonoItem);
    }

    internal void SetvTotCBSMonoItem(string vTotCBSMonoItem)
    {
        fvTotCBSMonoItem = untTrataStrings.VerificaCaracteres(vTotCBSMonoItem);
    }

    [Browsable(false)]
    public TMonofasiaGMonoPadrao gMonoPadrao {
        get {
            TMonofasiaGMonoPadrao result = this.fgMonoPadrao;
            return result;
        }
        set {
            this.fgMonoPadrao = value;
        }
    }
    
    [Browsable(false)]
    public TMonofasiaGMonoReten gMonoReten {
        get {
            TMonofasiaGMonoReten result = this.fgMonoReten;
            return result;
        }
        set {
            this.fgMonoReten = value;
        }
    }
    
    [Browsable(false)]
    public TMonofasiaGMonoRet gMonoRet {
        get {
            TMonofasiaGMonoRet result = this.fgMonoRet;
            return result;
        }
        set {
            this.fgMonoRet = value;
        }
    }
    
    [Browsable(false)]
    public TMonofasiaGMonoDif gMonoDif {
        get {
            TMonofasiaGMonoDif result = this.fgMonoDif;
            return result;
        }
        set {
            this.fgMonoDif = value;
        }
    }
    
    [Browsable(false)]
    public string vTotIBSMonoItem {
        get {
            string result = this.fvTotIBSMonoItem;
            return result;
        }
        set {
            this.SetvTotIBSMonoItem(value);
        }
    }
    
    [Browsable(false)]
    public string vTotCBSMonoItem {
        get {
            string result = this.fvTotCBSMonoItem;
            return result;
        }
        set {
            this.SetvTotCBSMonoItem(value);
        }
        
    }
}
}
