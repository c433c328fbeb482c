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
  [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
  public class TNFeInfNFeDetProdMed
  {
    internal string fcProdANVISA;
    internal string fxMotivoIsencao;
    internal string fvPMC;

    [Browsable(false)]
    public string cProdANVISA
    {
      get { return this.fcProdANVISA; }
      set { this.SetcProdANVISA(value); }
    }

    [Browsable(false)]
    public string xMotivoIsencao
    {
      get { return this.fxMotivoIsencao; }
      set { this.SetxMotivoIsencao(value); }
    }

    [Browsable(false)]
    public string vPMC
    {
      get { return this.fvPMC; }
      set { this.SetvPMC(value); }
    }

    internal void SetcProdANVISA(string cProdANVISA)
    {
      this.fcProdANVISA = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cProdANVISA);
    }

    internal void SetxMotivoIsencao(string xMotivoIsencao)
    {
      this.fxMotivoIsencao = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xMotivoIsencao));
    }

    internal void SetvPMC(string vPMC)
    {
      this.fvPMC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPMC);
    }
  }
}
