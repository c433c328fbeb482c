using Elrevia.Delphi;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using untTrataStrings.Units;

namespace untClasseEnviNFe
{
  [Serializable]
  [XmlType(Namespace="http://www.portalfiscal.inf.br/nfe", AnonymousType=true)]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  [DesignerCategory("code")]
  [System.Diagnostics.DebuggerStepThrough]
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
  public class TNFeInfNFeDetProdCombEncerrante
  {
    internal string fnBico;
    internal string fnBomba;
    internal string fnTanque;
    internal string fvEncIni;
    internal string fvEncFin;

    [Browsable(false)]
    public string nBico
    {
      get { return this.fnBico; }
      set { this.SetnBico(value); }
    }

    [Browsable(false)]
    public string nBomba
    {
      get { return this.fnBomba; }
      set { this.SetnBomba(value); }
    }

    [Browsable(false)]
    public string nTanque
    {
      get { return this.fnTanque; }
      set { this.SetnTanque(value); }
    }

    [Browsable(false)]
    public string vEncIni
    {
      get { return this.fvEncIni; }
      set { this.SetvEncIni(value); }
    }

    [Browsable(false)]
    public string vEncFin
    {
      get { return this.fvEncFin; }
      set { this.SetvEncFin(value); }
    }

    internal void SetnBico(string nBico)
    {
      this.fnBico = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nBico);
    }

    internal void SetnBomba(string nBomba)
    {
      this.fnBomba = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nBomba));
    }

    internal void SetnTanque(string nTanque)
    {
      this.fnTanque = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nTanque);
    }

    internal void SetvEncIni(string vEncIni)
    {
      this.fvEncIni = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vEncIni);
    }

    internal void SetvEncFin(string vEncFin)
    {
      this.fvEncFin = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vEncFin);
    }
  }
}
