using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using Elrevia.Delphi;
using untClasseBase;
using untClasseCancNFe;
using untClasseRetCancNFe;

namespace untClasseProcCancNFe
{
    [Serializable]
    [TUnitNameAttribute("untClasseProcCancNFe")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlRoot("procCancNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TProcCancNFe : TObjetoBase
    {
      internal TCancNFe fcancNFe;
      internal TRetCancNFe fretCancNFe;
      internal string fversao;

      [Browsable(false)]
      public TCancNFe cancNFe
      {
        get
        {
          return this.fcancNFe;
        }
        set
        {
          this.fcancNFe = value;
        }
      }

      [Browsable(false)]
      public TRetCancNFe retCancNFe
      {
        get
        {
          return this.fretCancNFe;
        }
        set
        {
          this.fretCancNFe = value;
        }
      }

      [XmlAttribute(DataType = "token")]
      [Browsable(false)]
      public string versao
      {
        get
        {
          return this.fversao;
        }
        set
        {
          this.fversao = value;
        }
      }
    }
}
