using System.Xml.Serialization;
// Este código fonte foi gerado automaticamente por xsd, Versão=2.0.50727.42.

namespace untClasseEnviNFe {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
public class TNFeInfNFeDetProdRastro {
    
    internal string fnLote;
    
    internal string fqLote;
    
    internal string fdFab;
    
    internal string fdVal;
    
    internal string fcAgreg;
    
    internal void SetnLote(string nLote) {
        this.fnLote = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nLote);
    }
    
    internal void SetqLote(string qLote) {
        this.fqLote = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qLote);
    }
    
    internal void SetdFab(string dFab) {
        this.fdFab = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dFab);
    }
    
    internal void SetdVal(string dVal) {
        this.fdVal = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dVal);
    }
    
    internal void SetcAgreg(string cAgreg) {
        this.fcAgreg = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cAgreg));
    }
    [System.ComponentModel.Browsable(false)]
    public string nLote {
        get {
            return this.fnLote;
        }
        set {
            this.SetnLote(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string qLote {
        get {
            return this.fqLote;
        }
        set {
            this.SetqLote(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string dFab {
        get {
            return this.fdFab;
        }
        set {
            this.SetdFab(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string dVal {
        get {
            return this.fdVal;
        }
        set {
            this.SetdVal(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string cAgreg {
        get {
            return this.fcAgreg;
        }
        set {
            this.SetcAgreg(value);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
public class TNFeInfNFeDetProdInfProdNFF {
    
    internal string fcProdFisco;
    
    internal string fcOperNFF;
    
    internal void SetcProdFisco(string cProdFisco) {
        this.fcProdFisco = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cProdFisco));
    }
    
    internal void SetcOperNFF(string cOperNFF) {
        this.fcOperNFF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cOperNFF));
    }
    [System.ComponentModel.Browsable(false)]
    public string cProdFisco {
        get {
            return this.fcProdFisco;
        }
        set {
            this.SetcProdFisco(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string cOperNFF {
        get {
            return this.fcOperNFF;
        }
        set {
            this.SetcOperNFF(value);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
public class TNFeInfNFeDetProdInfProdEmb {
    
    internal string fxEmb;
    
    internal string fqVolEmb;
    
    internal string fuEmb;
    
    internal void SetxEmb(string xEmb) {
        this.fxEmb = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xEmb));
    }
    
    internal void SetqVolEmb(string qVolEmb) {
        this.fqVolEmb = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qVolEmb));
    }
    
    internal void SetuEmb(string uEmb) {
        this.fuEmb = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uEmb));
    }
    [System.ComponentModel.Browsable(false)]
    public string xEmb {
        get {
            return this.fxEmb;
        }
        set {
            this.SetxEmb(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string qVolEmb {
        get {
            return this.fqVolEmb;
        }
        set {
            this.SetqVolEmb(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string uEmb {
        get {
            return this.fuEmb;
        }
        set {
            this.SetuEmb(value);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
public class TNFeInfNFeDetProdArma {
    
    internal string ftpArma;
    
    internal string fnSerie;
    
    internal string fnCano;
    
    internal string fdescr;
    
    internal void SettpArma(string tpArma) {
        this.ftpArma = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpArma);
    }
    
    internal void SetnSerie(string nSerie) {
        this.fnSerie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nSerie);
    }
    
    internal void SetnCano(string nCano) {
        this.fnCano = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nCano);
    }
    
    internal void Setdescr(string descr) {
        this.fdescr = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(descr);
    }
    [System.ComponentModel.Browsable(false)]
    public string tpArma {
        get {
            return this.ftpArma;
        }
        set {
            this.SettpArma(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string nSerie {
        get {
            return this.fnSerie;
        }
        set {
            this.SetnSerie(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string nCano {
        get {
            return this.fnCano;
        }
        set {
            this.SetnCano(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string descr {
        get {
            return this.fdescr;
        }
        set {
            this.Setdescr(value);
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
public class TNFeInfNFeDetProdComb {
    
    internal string fcProdANP;
    
    internal string fdescANP;
    
    internal string fpGLP;
    
    internal string fpGNn;
    
    internal string fpGNi;
    
    internal string fvPart;
    
    internal string fcODIF;
    
    internal string fqTemp;
    
    internal string fuFCons;
    
    internal TNFeInfNFeDetProdCombCIDE fcIDE;
    
    internal TNFeInfNFeDetProdCombEncerrante fencerrante;
    
    internal string fpBio;
    
    internal TNFeInfNFeDetProdCombOrigComb[] forigComb;
    
    internal void SetcProdANP(string cProdANP) {
        this.fcProdANP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cProdANP));
    }
    
    internal void SetdescANP(string descANP) {
        this.fdescANP = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(descANP);
    }
    
    internal void SetpGLP(string pGLP) {
        this.fpGLP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pGLP));
    }
    
    internal void SetpGNn(string pGNn) {
        this.fpGNn = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pGNn));
    }
    
    internal void SetpGNi(string pGNi) {
        this.fpGNi = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pGNi));
    }
    
    internal void SetvPart(string vPart) {
        this.fvPart = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPart));
    }
    
    internal void SetcODIF(string cODIF) {
        this.fcODIF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cODIF));
    }
    
    internal void SetqTemp(string qTemp) {
        this.fqTemp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTemp));
    }
    
    internal void SetuFCons(string UFCons) {
        this.fuFCons = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(UFCons);
    }
    
    internal void SetpBio(string pBio) {
        this.fpBio = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pBio));
    }
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string cProdANP {
        get {
            return this.fcProdANP;
        }
        set {
            this.SetcProdANP(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string descANP {
        get {
            return this.fdescANP;
        }
        set {
            this.SetdescANP(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pGLP {
        get {
            return this.fpGLP;
        }
        set {
            this.SetpGLP(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pGNn {
        get {
            return this.fpGNn;
        }
        set {
            this.SetpGNn(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pGNi {
        get {
            return this.fpGNi;
        }
        set {
            this.SetpGNi(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vPart {
        get {
            return this.fvPart;
        }
        set {
            this.SetvPart(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string CODIF {
        get {
            return this.fcODIF;
        }
        set {
            this.SetcODIF(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string qTemp {
        get {
            return this.fqTemp;
        }
        set {
            this.SetqTemp(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string UFCons {
        get {
            return this.fuFCons;
        }
        set {
            this.SetuFCons(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeDetProdCombCIDE CIDE {
        get {
            return this.fcIDE;
        }
        set {
            this.fcIDE = value;
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeDetProdCombEncerrante encerrante {
        get {
            return this.fencerrante;
        }
        set {
            this.fencerrante = value;
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pBio {
        get {
            return this.fpBio;
        }
        set {
            this.SetpBio(value);
        }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlElementAttribute("origComb")]
    public TNFeInfNFeDetProdCombOrigComb[] origComb {
        get {
            return this.forigComb;
        }
        set {
            this.forigComb = value;
        }
    }

    public void SetaOcorOrigComb(int Tam)
    {
      int tamanho = Tam;
      if (tamanho < 0) {
        tamanho = 0;
      }
      TNFeInfNFeDetProdCombOrigComb[] novaLista = new TNFeInfNFeDetProdCombOrigComb[tamanho];
      if (Tam > 0 && this.forigComb != null) {
        int quantidade = this.forigComb.Length;
        if (quantidade > Tam) {
          quantidade = Tam;
        }
        if (quantidade > 0) {
          System.Array.Copy(this.forigComb, novaLista, quantidade);
        }
      }
      this.forigComb = novaLista;
      for (int indice = 0; indice < Tam; indice++) {
        if (this.origComb[indice] == null) {
          this.origComb[indice] = new TNFeInfNFeDetProdCombOrigComb();
        }
      }
    }
}

}
