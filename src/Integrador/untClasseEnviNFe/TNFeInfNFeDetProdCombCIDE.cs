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
  public class TNFeInfNFeDetProdCombCIDE
  {
    internal string fqBCProd;
    internal string fvAliqProd;
    internal string fvCIDE;

    [Browsable(false)]
    public string qBCProd
    {
      get { return this.fqBCProd; }
      set { this.SetqBCProd(value); }
    }

    [Browsable(false)]
    public string vAliqProd
    {
      get { return this.fvAliqProd; }
      set { this.SetvAliqProd(value); }
    }

    [Browsable(false)]
    public string vCIDE
    {
      get { return this.fvCIDE; }
      set { this.SetvCIDE(value); }
    }

    internal void SetqBCProd(string qBCProd)
    {
      this.fqBCProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qBCProd);
    }

    internal void SetvAliqProd(string vAliqProd)
    {
      this.fvAliqProd = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vAliqProd);
    }

    internal void SetvCIDE(string vCIDE)
    {
      this.fvCIDE = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCIDE);
    }
  }
}
