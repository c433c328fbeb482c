using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using static untTrataStrings.Units.untTrataStrings;
namespace untClasseEnviNFe {
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), Serializable(), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), TUnitName("untClasseEnviNFe")]
  public class TNFeInfNFeTranspTransporta {
    
    internal string fitem;
    
    internal untClasseBase.TipoDocumento fitemElementName;
    
    internal string fxNome;
    
    internal string fie;
    
    internal string fxEnder;
    
    internal string fxMun;
    
    internal string fuf;
    
    internal bool fufSpecified;
    
    internal void Setitem(string item) {
      fitem = VerificaNulo(VerificaCaracteres(item));
    }
    
    internal void SetxNome(string xNome) {
      fxNome = VerificaNulo(VerificaCaracteres(xNome));
    }
    
    internal void Setie(string ie) {
      fie = VerificaNulo(VerificaCaracteres(ie));
    }
    
    internal void SetxEnder(string xEnder) {
      fxEnder = VerificaNulo(VerificaCaracteres(xEnder));
    }
    
    internal void SetxMun(string xMun) {
      fxMun = VerificaNulo(VerificaCaracteres(xMun));
    }
    
    internal void Setuf(string uf) {
      fuf = VerificaNulo(VerificaCaracteres(uf.ToUpper()));
    }
    
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName"), System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string), DataType="token"), System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string), DataType="token"), System.ComponentModel.Browsable(false)]
    public string Item {
      get {
        string result = fitem;
        return result;
      }
      set {
        Setitem(value);
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute(), System.ComponentModel.Browsable(false)]
    public untClasseBase.TipoDocumento ItemElementName {
      get {
        untClasseBase.TipoDocumento result = fitemElementName;
        return result;
      }
      set {
        fitemElementName = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string xNome {
      get {
        string result = fxNome;
        return result;
      }
      set {
        SetxNome(value);
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string IE {
      get {
        string result = fie;
        return result;
      }
      set {
        Setie(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string xEnder {
      get {
        string result = fxEnder;
        return result;
      }
      set {
        SetxEnder(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string xMun {
      get {
        string result = fxMun;
        return result;
      }
      set {
        SetxMun(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string UF {
      get {
        string result = fuf;
        return result;
      }
      set {
        Setuf(value);
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute(), System.ComponentModel.Browsable(false)]
    public bool UFSpecified {
      get {
        bool result = fufSpecified;
        return result;
      }
      set {
        fufSpecified = value;
      }
    }
    
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    public object FieldAddress([In()] string AName) {
      object result = default;
      result = TObjectHelper.FieldAddress(this, AName);
      return result;
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TNFeInfNFeTranspTransporta() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), Serializable(), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), TUnitName("untClasseEnviNFe")]
  public class TNFeInfNFeTranspRetTransp {
    
    internal string fvServ;
    
    internal string fvBCRet;
    
    internal string fpICMSRet;
    
    internal string fvICMSRet;
    
    internal string fcFOP;
    
    internal string fcMunFG;
    
    internal void SetvServ(string vServ) {
      fvServ = VerificaCaracteres(vServ);
    }
    
    internal void SetvBCRet(string vBCRet) {
      fvBCRet = VerificaCaracteres(vBCRet);
    }
    
    internal void SetpICMSRet(string pICMSRet) {
      fpICMSRet = VerificaCaracteres(pICMSRet);
    }
    
    internal void SetvICMSRet(string vICMSRet) {
      fvICMSRet = VerificaCaracteres(vICMSRet);
    }
    
    internal void SetcFOP(string cFOP) {
      fcFOP = VerificaCaracteres(cFOP);
    }
    
    internal void SetcMunFG(string cMunFG) {
      fcMunFG = VerificaCaracteres(cMunFG);
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vServ {
      get {
        string result = fvServ;
        return result;
      }
      set {
        SetvServ(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vBCRet {
      get {
        string result = fvBCRet;
        return result;
      }
      set {
        SetvBCRet(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pICMSRet {
      get {
        string result = fpICMSRet;
        return result;
      }
      set {
        SetpICMSRet(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vICMSRet {
      get {
        string result = fvICMSRet;
        return result;
      }
      set {
        SetvICMSRet(value);
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string CFOP {
      get {
        string result = fcFOP;
        return result;
      }
      set {
        SetcFOP(value);
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string cMunFG {
      get {
        string result = fcMunFG;
        return result;
      }
      set {
        SetcMunFG(value);
      }
    }
    
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    public object FieldAddress([In()] string AName) {
      object result = default;
      result = TObjectHelper.FieldAddress(this, AName);
      return result;
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TNFeInfNFeTranspRetTransp() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), Serializable(), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), TUnitName("untClasseEnviNFe")]
  public class TNFeInfNFeTranspVol {
    
    internal string fqVol;
    
    internal string fesp;
    
    internal string fmarca;
    
    internal string fnVol;
    
    internal string fpesoL;
    
    internal string fpesoB;
    
    internal TNFeInfNFeTranspVolLacres[] flacres;
    
    internal void SetqVol(string qVol) {
      fqVol = VerificaNulo(VerificaCaracteres(qVol));
    }
    
    internal void Setesp(string esp) {
      fesp = VerificaNulo(VerificaCaracteres(esp));
    }
    
    internal void Setmarca(string marca) {
      fmarca = VerificaNulo(VerificaCaracteres(marca));
    }
    
    internal void SetnVol(string nVol) {
      fnVol = VerificaNulo(VerificaCaracteres(nVol));
    }
    
    internal void SetpesoL(string pesoL) {
      fpesoL = VerificaNulo(VerificaCaracteres(pesoL));
    }
    
    internal void SetpesoB(string pesoB) {
      fpesoB = VerificaNulo(VerificaCaracteres(pesoB));
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string qVol {
      get {
        string result = fqVol;
        return result;
      }
      set {
        SetqVol(value);
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string esp {
      get {
        string result = fesp;
        return result;
      }
      set {
        Setesp(value);
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string marca {
      get {
        string result = fmarca;
        return result;
      }
      set {
        Setmarca(value);
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string nVol {
      get {
        string result = fnVol;
        return result;
      }
      set {
        SetnVol(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pesoL {
      get {
        string result = fpesoL;
        return result;
      }
      set {
        SetpesoL(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pesoB {
      get {
        string result = fpesoB;
        return result;
      }
      set {
        SetpesoB(value);
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("lacres"), System.ComponentModel.Browsable(false)]
    public TNFeInfNFeTranspVolLacres[] lacres {
      get {
        TNFeInfNFeTranspVolLacres[] result = flacres;
        return result;
      }
      set {
        flacres = value;
      }
    }
    
    public void SetaOcorLacres(int Tam) {
      TNFeInfNFeTranspVol TempSelf = this;
      int ctrlVarFrom = default;
      int ctrlVarTo = default;
      TNFeInfNFeTranspVolLacres[] TempArr = TempSelf.flacres;
      int Tam1 = Tam;
      if (Tam1 < 0) {
        Tam1 = 0;
      }
      TNFeInfNFeTranspVolLacres[] newArr = new TNFeInfNFeTranspVolLacres[Tam1];
      TNFeInfNFeTranspVolLacres[] oldArr = newArr;
      if (Tam > 0 && TempArr != null) {
        int cnt = TempArr.Length;
        if (cnt > Tam) {
          cnt = Tam;
        }
        if (cnt > 0) {
          Array.Copy(TempArr, oldArr, cnt);
        }
      }
      TempSelf.flacres = newArr;
      ctrlVarFrom = 0;
      ctrlVarTo = Tam - 1;
      if (ctrlVarTo >= ctrlVarFrom) {
        ctrlVarTo = ctrlVarTo + 1;
        do {
          lacres[ctrlVarFrom] = new TNFeInfNFeTranspVolLacres();
          ctrlVarFrom++;
        } while(ctrlVarFrom != ctrlVarTo);
      }
    }
    
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    public object FieldAddress([In()] string AName) {
      object result = default;
      result = TObjectHelper.FieldAddress(this, AName);
      return result;
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TNFeInfNFeTranspVol() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), Serializable(), System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), TUnitName("untClasseEnviNFe")]
  public class TNFeInfNFeTranspVolLacres {
    
    internal string fnLacre;
    
    internal void SetnLacre(string nLacre) {
      fnLacre = VerificaCaracteres(nLacre);
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string nLacre {
      get {
        string result = fnLacre;
        return result;
      }
      set {
        SetnLacre(value);
      }
    }
    
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    public object FieldAddress([In()] string AName) {
      object result = default;
      result = TObjectHelper.FieldAddress(this, AName);
      return result;
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TNFeInfNFeTranspVolLacres() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42"), Serializable(), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
  public class TVeiculo {
    
    internal string fplaca;
    
    internal string fuf;
    
    internal string frNTC;
    
    internal void Setplaca(string placa) {
      fplaca = VerificaCaracteres(placa);
    }
    
    internal void Setuf(string uf) {
      fuf = VerificaCaracteres(uf.ToUpper());
    }
    
    internal void SetrNTC(string rNTC) {
      frNTC = VerificaNulo(VerificaCaracteres(rNTC));
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string placa {
      get {
        string result = fplaca;
        return result;
      }
      set {
        Setplaca(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string UF {
      get {
        string result = fuf;
        return result;
      }
      set {
        Setuf(value);
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
    public string RNTC {
      get {
        string result = frNTC;
        return result;
      }
      set {
        SetrNTC(value);
      }
    }
    
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    public object FieldAddress([In()] string AName) {
      object result = default;
      result = TObjectHelper.FieldAddress(this, AName);
      return result;
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TVeiculo() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseEnviNFe).TypeHandle);
    }
  }
}
