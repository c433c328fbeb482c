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
  public class TNFeInfNFeDetProdCombOrigComb
  {
    internal string fpOrig;
    internal string findImport;
    internal string fcUFOrig;

    [Browsable(false)]
    public string indImport
    {
      get { return this.findImport; }
      set { this.SetindImport(value); }
    }

    [Browsable(false)]
    public string cUFOrig
    {
      get { return this.fcUFOrig; }
      set { this.SetcUFOrig(value); }
    }

    [Browsable(false)]
    public string pOrig
    {
      get { return this.fpOrig; }
      set { this.SetpOrig(value); }
    }

    internal void SetindImport(string indImport)
    {
      this.findImport = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indImport);
    }

    internal void SetcUFOrig(string cUFOrig)
    {
      this.fcUFOrig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cUFOrig);
    }

    internal void SetpOrig(string pOrig)
    {
      this.fpOrig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pOrig);
    }
  }
}
