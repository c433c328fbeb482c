using static untTrataStrings.Units.untTrataStrings;

namespace untClasseEnviNFe
{
  using Elrevia.Delphi.Classes;
  using SysUtils=Elrevia.Delphi.SysUtils;
  using Elrevia.Delphi.System;

  [System.Serializable]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  [System.Diagnostics.DebuggerStepThrough]
  [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
  [System.ComponentModel.DesignerCategory("code")]
  public class TNFeInfNFeDetProd
  {
    internal string fcProd;
    internal string fcEAN;
    internal string fcBarra;
    internal string fxProd;
    internal string fnCM;
    internal string[] fnVE;
    internal string fcEST;
    internal string findEscala;
    internal bool findEscalaSpecified;
    internal string fcNPJFab;
    internal string fcBenef;
    internal TNFeInfNFeDetProdGCred[] fgCred;
    internal string ftpCredPresIBSZFM;
    internal bool ftpCredPresIBSZFMSpecified;
    internal string feXTIPI;
    internal string fcFOP;
    internal string fuCom;
    internal string fqCom;
    internal string fvUnCom;
    internal string fvProd;
    internal string fvUnComLiq;
    internal string fvProdLiq;
    internal string fcEANTrib;
    internal string fcBarraTrib;
    internal string fuTrib;
    internal string fqTrib;
    internal string fvUnTrib;
    internal string fvFrete;
    internal string fvSeg;
    internal string fvDesc;
    internal string fvOutro;
    internal string findTot;
    internal string findBemMovelUsado;
    internal bool findBemMovelUsadoSpecified;
    internal TNFeInfNFeDetProdDI[] fdi;
    internal TNFeInfNFeDetProdDetExport[] fdetExport;
    internal string fxPed;
    internal string fnItemPed;
    internal string fnFCI;
    internal TNFeInfNFeDetProdRastro[] frastro;
    internal TNFeInfNFeDetProdInfProdNFF finfProdNFF;
    internal TNFeInfNFeDetProdInfProdEmb finfProdEmb;
    internal object[] fitems;
    internal void SetcProd(string cProd)
    {
      fcProd = VerificaCaracteres(cProd);
    }

    internal void SetcEAN(string cEAN)
    {
      fcEAN = VerificaCaracteres(cEAN);
    }

    internal void SetcBarra(string cBarra)
    {
      fcBarra = VerificaNulo(VerificaCaracteres(cBarra));
    }

    internal void SetxProd(string xProd)
    {
      fxProd = VerificaCaracteres(xProd);
    }

    internal void SetnCM(string nCM)
    {
      fnCM = VerificaNulo(VerificaCaracteres(nCM));
    }

    internal void SetcEST(string cEST)
    {
      fcEST = VerificaNulo(VerificaCaracteres(cEST));
    }

    internal void SetindEscala(string indEscala)
    {
      findEscala = VerificaNulo(VerificaCaracteres(indEscala));
    }

    internal void SetcNPJFab(string cNPJFab)
    {
      fcNPJFab = VerificaNulo(VerificaCaracteres(cNPJFab));
    }

    internal void SetcBenef(string cBenef)
    {
      fcBenef = VerificaNulo(VerificaCaracteres(cBenef));
    }

    internal void SettpCredPresIBSZFM(string tpCredPresIBSZFM)
    {
      ftpCredPresIBSZFM = VerificaNulo(VerificaCaracteres(tpCredPresIBSZFM));
    }

    internal void SeteXTIPI(string eXTIPI)
    {
      feXTIPI = VerificaNulo(VerificaCaracteres(eXTIPI));
    }

    internal void SetcFOP(string cFOP)
    {
      fcFOP = VerificaCaracteres(cFOP);
    }

    internal void SetuCom(string uCom)
    {
      fuCom = VerificaCaracteres(uCom);
    }

    internal void SetqCom(string qCom)
    {
      fqCom = VerificaCaracteres(qCom);
    }

    internal void SetvUnCom(string vUnCom)
    {
      fvUnCom = VerificaCaracteres(vUnCom);
    }

    internal void SetvProd(string vProd)
    {
      fvProd = VerificaCaracteres(vProd);
    }

    internal void SetvUnComLiq(string vUnComLiq)
    {
      fvUnComLiq = VerificaNulo(VerificaCaracteres(vUnComLiq));
    }

    internal void SetvProdLiq(string vProdLiq)
    {
      fvProdLiq = VerificaNulo(VerificaCaracteres(vProdLiq));
    }

    internal void SetcEANTrib(string cEANTrib)
    {
      fcEANTrib = VerificaCaracteres(cEANTrib);
    }

    internal void SetcBarraTrib(string cBarraTrib)
    {
      fcBarraTrib = VerificaNulo(VerificaCaracteres(cBarraTrib));
    }

    internal void SetuTrib(string uTrib)
    {
      fuTrib = VerificaCaracteres(uTrib);
    }

    internal void SetqTrib(string qTrib)
    {
      fqTrib = VerificaCaracteres(qTrib);
    }

    internal void SetvUnTrib(string vUnTrib)
    {
      fvUnTrib = VerificaCaracteres(vUnTrib);
    }

    internal void SetvFrete(string vFrete)
    {
      fvFrete = VerificaNulo(VerificaCaracteres(vFrete));
    }

    internal void SetvSeg(string vSeg)
    {
      fvSeg = VerificaNulo(VerificaCaracteres(vSeg));
    }

    internal void SetvDesc(string vDesc)
    {
      fvDesc = VerificaNulo(VerificaCaracteres(vDesc));
    }

    internal void SetvOutro(string vOutro)
    {
      fvOutro = VerificaNulo(VerificaCaracteres(vOutro));
    }

    internal void SetindTot(string indTot)
    {
      findTot = VerificaCaracteres(indTot);
    }

    internal void SetindBemMovelUsado(string indBemMovelUsado)
    {
      findBemMovelUsado = VerificaNulo(VerificaCaracteres(indBemMovelUsado));
    }

    internal void SetxPed(string xPed)
    {
      fxPed = VerificaNulo(VerificaCaracteres(xPed));
    }

    internal void SetnItemPed(string nItemPed)
    {
      fnItemPed = VerificaNulo(VerificaCaracteres(nItemPed));
    }

    internal void SetfnFCI(string nFCI)
    {
      fnFCI = VerificaNulo(VerificaCaracteres(nFCI));
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string cProd
    {
      get 
      {
        return this.fcProd; 
      }
      set { SetcProd(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string cEAN
    {
      get 
      {
        return this.fcEAN; 
      }
      set { SetcEAN(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string cBarra
    {
      get 
      {
        return this.fcBarra; 
      }
      set { SetcBarra(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string xProd
    {
      get 
      {
        return this.fxProd; 
      }
      set { SetxProd(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string NCM
    {
      get 
      {
        return this.fnCM; 
      }
      set { SetnCM(value); }
    }

    [System.Xml.Serialization.XmlElement(ElementName = "NVE")]
    [System.ComponentModel.Browsable(false)]
    public string[] NVE
    {
      get 
      {
        return this.fnVE; 
      }
      set {
        fnVE = value; 
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string CEST
    {
      get 
      {
        return this.fcEST; 
      }
      set { SetcEST(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string indEscala
    {
      get 
      {
        return this.findEscala; 
      }
      set { SetindEscala(value); }
    }

    [System.Xml.Serialization.XmlIgnore()]
    [System.ComponentModel.Browsable(false)]
    public bool indEscalaSpecified
    {
      get 
      {
        return this.findEscalaSpecified; 
      }
      set {
        findEscalaSpecified = value; 
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string CNPJFab
    {
      get 
      {
        return this.fcNPJFab; 
      }
      set { SetcNPJFab(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string cBenef
    {
      get 
      {
        return this.fcBenef; 
      }
      set { SetcBenef(value); }
    }

    [System.Xml.Serialization.XmlElement(ElementName = "gCred")]
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeDetProdGCred[] gCred
    {
      get 
      {
        return this.fgCred; 
      }
      set {
        fgCred = value; 
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string tpCredPresIBSZFM
    {
      get 
      {
        return this.ftpCredPresIBSZFM; 
      }
      set { SettpCredPresIBSZFM(value); }
    }

    [System.Xml.Serialization.XmlIgnore()]
    [System.ComponentModel.Browsable(false)]
    public bool tpCredPresIBSZFMSpecified
    {
      get 
      {
        return this.ftpCredPresIBSZFMSpecified; 
      }
      set {
        ftpCredPresIBSZFMSpecified = value; 
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string EXTIPI
    {
      get 
      {
        return this.feXTIPI; 
      }
      set { SeteXTIPI(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string CFOP
    {
      get 
      {
        return this.fcFOP; 
      }
      set { SetcFOP(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string uCom
    {
      get 
      {
        return this.fuCom; 
      }
      set { SetuCom(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string qCom
    {
      get 
      {
        return this.fqCom; 
      }
      set { SetqCom(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string vUnCom
    {
      get 
      {
        return this.fvUnCom; 
      }
      set { SetvUnCom(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string vProd
    {
      get 
      {
        return this.fvProd; 
      }
      set { SetvProd(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string vUnComLiq
    {
      get 
      {
        return this.fvUnComLiq; 
      }
      set { SetvUnComLiq(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string vProdLiq
    {
      get 
      {
        return this.fvProdLiq; 
      }
      set { SetvProdLiq(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string cEANTrib
    {
      get 
      {
        return this.fcEANTrib; 
      }
      set { SetcEANTrib(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string cBarraTrib
    {
      get 
      {
        return this.fcBarraTrib; 
      }
      set { SetcBarraTrib(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string uTrib
    {
      get 
      {
        return this.fuTrib; 
      }
      set { SetuTrib(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string qTrib
    {
      get 
      {
        return this.fqTrib; 
      }
      set { SetqTrib(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string vUnTrib
    {
      get 
      {
        return this.fvUnTrib; 
      }
      set { SetvUnTrib(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string vFrete
    {
      get 
      {
        return this.fvFrete; 
      }
      set { SetvFrete(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string vSeg
    {
      get 
      {
        return this.fvSeg; 
      }
      set { SetvSeg(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string vDesc
    {
      get 
      {
        return this.fvDesc; 
      }
      set { SetvDesc(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string vOutro
    {
      get 
      {
        return this.fvOutro; 
      }
      set { SetvOutro(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string indTot
    {
      get 
      {
        return this.findTot; 
      }
      set { SetindTot(value); }
    }

    [System.ComponentModel.Browsable(false)]
    public string indBemMovelUsado
    {
      get 
      {
        return this.findBemMovelUsado; 
      }
      set { SetindBemMovelUsado(value); }
    }

    [System.Xml.Serialization.XmlIgnore()]
    [System.ComponentModel.Browsable(false)]
    public bool indBemMovelUsadoSpecified
    {
      get 
      {
        return this.findBemMovelUsadoSpecified; 
      }
      set {
        findBemMovelUsadoSpecified = value; 
      }
    }

    [System.Xml.Serialization.XmlElement(ElementName = "DI")]
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeDetProdDI[] DI
    {
      get 
      {
        return this.fdi; 
      }
      set {
        fdi = value; 
      }
    }

    [System.Xml.Serialization.XmlElement(ElementName = "detExport")]
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeDetProdDetExport[] detExport
    {
      get 
      {
        return this.fdetExport; 
      }
      set {
        fdetExport = value; 
      }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string xPed
    {
      get 
      {
        return this.fxPed; 
      }
      set { SetxPed(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string nItemPed
    {
      get 
      {
        return this.fnItemPed; 
      }
      set { SetnItemPed(value); }
    }

    [System.Xml.Serialization.XmlElement(DataType = "token")]
    [System.ComponentModel.Browsable(false)]
    public string nFCI
    {
      get 
      {
        return this.fnFCI; 
      }
      set { SetfnFCI(value); }
    }

    [System.Xml.Serialization.XmlElement(ElementName = "rastro")]
    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeDetProdRastro[] rastro
    {
      get 
      {
        return this.frastro; 
      }
      set {
        frastro = value; 
      }
    }

    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeDetProdInfProdNFF infProdNFF
    {
      get 
      {
        return this.finfProdNFF; 
      }
      set {
        finfProdNFF = value; 
      }
    }

    [System.ComponentModel.Browsable(false)]
    public TNFeInfNFeDetProdInfProdEmb infProdEmb
    {
      get 
      {
        return this.finfProdEmb; 
      }
      set {
        finfProdEmb = value; 
      }
    }

    [System.Xml.Serialization.XmlElement(Type = typeof(TNFeInfNFeDetProdArma), ElementName = "arma")]
    [System.Xml.Serialization.XmlElement(Type = typeof(string), ElementName = "nRECOPI")]
    [System.Xml.Serialization.XmlElement(Type = typeof(TNFeInfNFeDetProdVeicProd), ElementName = "veicProd")]
    [System.Xml.Serialization.XmlElement(Type = typeof(TNFeInfNFeDetProdComb), ElementName = "comb")]
    [System.Xml.Serialization.XmlElement(Type = typeof(TNFeInfNFeDetProdMed), ElementName = "med")]
    [System.ComponentModel.Browsable(false)]
    public object[] Items
    {
      get 
      {
        return this.fitems; 
      }
      set {
        fitems = value; 
      }
    }

    public void SetaOcorNVE(int Tam)
    {
      string[] CurrentArray = this.fnVE;
      int ArraySize = Tam;
      int CurrentTam = 0;
      if (Tam < 0) {
        ArraySize = 0;
      }
      string[] TempArray = new string[ArraySize];
      for (int Cnt = 0;Cnt < ArraySize; Cnt++) {
        TempArray[Cnt] = null;
      }
      if (Tam > 0) {
        if (CurrentArray != null) {
          CurrentTam = CurrentArray.Length;
          if (CurrentTam > Tam) {
            CurrentTam = Tam;
          }
          if (CurrentTam > 0) {
            System.Array.Copy((System.Array)(CurrentArray), (System.Array)(TempArray), CurrentTam);
          }
        }
      }
      this.fnVE = TempArray;
      for (int i = 0;i < Tam; i++) {
        NVE[i] = VerificaNulo("");
      }
    }

    public void SetaOcorgCred(int Tam)
    {
      TNFeInfNFeDetProdGCred[] CurrentArray = this.fgCred;
      int ArraySize = Tam;
      int CurrentTam = 0;
      if (Tam < 0) {
        ArraySize = 0;
      }
      TNFeInfNFeDetProdGCred[] TempArray = new TNFeInfNFeDetProdGCred[ArraySize];
      for (int Cnt = 0;Cnt < ArraySize; Cnt++) {
        TempArray[Cnt] = null;
      }
      if (Tam > 0) {
        if (CurrentArray != null) {
          CurrentTam = CurrentArray.Length;
          if (CurrentTam > Tam) {
            CurrentTam = Tam;
          }
          if (CurrentTam > 0) {
            System.Array.Copy((System.Array)(CurrentArray), (System.Array)(TempArray), CurrentTam);
          }
        }
      }
      this.fgCred = TempArray;
      for (int i = 0;i < Tam; i++) {
        gCred[i] = new TNFeInfNFeDetProdGCred();
      }
    }

    public void SetaOcorDi(int Tam)
    {
      TNFeInfNFeDetProdDI[] CurrentArray = this.fdi;
      int ArraySize = Tam;
      int CurrentTam = 0;
      if (Tam < 0) {
        ArraySize = 0;
      }
      TNFeInfNFeDetProdDI[] TempArray = new TNFeInfNFeDetProdDI[ArraySize];
      for (int Cnt = 0;Cnt < ArraySize; Cnt++) {
        TempArray[Cnt] = null;
      }
      if (Tam > 0) {
        if (CurrentArray != null) {
          CurrentTam = CurrentArray.Length;
          if (CurrentTam > Tam) {
            CurrentTam = Tam;
          }
          if (CurrentTam > 0) {
            System.Array.Copy((System.Array)(CurrentArray), (System.Array)(TempArray), CurrentTam);
          }
        }
      }
      this.fdi = TempArray;
      for (int i = 0;i < Tam; i++) {
        DI[i] = new TNFeInfNFeDetProdDI();
      }
    }

    public void SetaOcorDetExport(int Tam)
    {
      TNFeInfNFeDetProdDetExport[] CurrentArray = this.fdetExport;
      int ArraySize = Tam;
      int CurrentTam = 0;
      if (Tam < 0) {
        ArraySize = 0;
      }
      TNFeInfNFeDetProdDetExport[] TempArray = new TNFeInfNFeDetProdDetExport[ArraySize];
      for (int Cnt = 0;Cnt < ArraySize; Cnt++) {
        TempArray[Cnt] = null;
      }
      if (Tam > 0) {
        if (CurrentArray != null) {
          CurrentTam = CurrentArray.Length;
          if (CurrentTam > Tam) {
            CurrentTam = Tam;
          }
          if (CurrentTam > 0) {
            System.Array.Copy((System.Array)(CurrentArray), (System.Array)(TempArray), CurrentTam);
          }
        }
      }
      this.fdetExport = TempArray;
      for (int i = 0;i < Tam; i++) {
        detExport[i] = new TNFeInfNFeDetProdDetExport();
      }
    }

    public void SetaOcorItems(int Tam)
    {
      object[] CurrentArray = this.fitems;
      int ArraySize = Tam;
      int CurrentTam = 0;
      if (Tam < 0) {
        ArraySize = 0;
      }
      object[] TempArray = new object[ArraySize];
      for (int Cnt = 0;Cnt < ArraySize; Cnt++) {
        TempArray[Cnt] = null;
      }
      if (Tam > 0) {
        if (CurrentArray != null) {
          CurrentTam = CurrentArray.Length;
          if (CurrentTam > Tam) {
            CurrentTam = Tam;
          }
          if (CurrentTam > 0) {
            System.Array.Copy((System.Array)(CurrentArray), (System.Array)(TempArray), CurrentTam);
          }
        }
      }
      this.fitems = TempArray;
      for (int i = 0;i < Tam; i++) {
        Items[i] = new object();
      }
    }

    public void SetaOcorRastro(int Tam)
    {
      TNFeInfNFeDetProdRastro[] CurrentArray = this.frastro;
      int ArraySize = Tam;
      int CurrentTam = 0;
      if (Tam < 0) {
        ArraySize = 0;
      }
      TNFeInfNFeDetProdRastro[] TempArray = new TNFeInfNFeDetProdRastro[ArraySize];
      for (int Cnt = 0;Cnt < ArraySize; Cnt++) {
        TempArray[Cnt] = null;
      }
      if (Tam > 0) {
        if (CurrentArray != null) {
          CurrentTam = CurrentArray.Length;
          if (CurrentTam > Tam) {
            CurrentTam = Tam;
          }
          if (CurrentTam > 0) {
            System.Array.Copy((System.Array)(CurrentArray), (System.Array)(TempArray), CurrentTam);
          }
        }
      }
      this.frastro = TempArray;
      for (int i = 0;i < Tam; i++) {
        rastro[i] = new TNFeInfNFeDetProdRastro();
      }
    }
  }
}
