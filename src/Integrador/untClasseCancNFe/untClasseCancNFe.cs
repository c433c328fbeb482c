using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elrevia.Delphi;
using untClasseBase;
using System.Text;

namespace untClasseCancNFe
{
    [Serializable]
    [TUnitNameAttribute("untClasseCancNFe")]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [DebuggerStepThrough]
    [XmlRoot("cancNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [DesignerCategory("code")]
    public class TCancNFe : TObjetoBase
    {
      internal TCancNFeInfCanc finfCanc;
      internal string fversao;

      [Browsable(false)]
      public TCancNFeInfCanc infCanc
      {
        get
        {
          return this.finfCanc;
        }
        set
        {
          this.finfCanc = value;
        }
      }

      [Browsable(false)]
      [XmlAttribute(DataType = "token")]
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

      public override void ValidaXML(XmlDocument XML)
      {
        XML = this.AssinarRaiz(XML, this.finfCanc.fid);
        string baseUri = XML.BaseURI;
        string filePath = (baseUri != null && baseUri.Length > 8) ? new System.Uri(baseUri).LocalPath : string.Empty;
        XmlTextWriter xmlTextWriter = new XmlTextWriter(filePath, new UTF8Encoding());
        XML.WriteTo(xmlTextWriter);
        xmlTextWriter.Close();
        base.ValidaXML(XML);
      }
    }

    [Serializable]
    [TUnitNameAttribute("untClasseCancNFe")]
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe", AnonymousType = true)]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.42")]
    [DebuggerStepThrough]
    public class TCancNFeInfCanc
    {
      internal string ftpAmb;
      internal string fxServ;
      internal string fchNFe;
      internal string fnProt;
      internal string fxJust;
      internal string fid;

      [Browsable(false)]
      public string tpAmb
      {
        get
        {
          return this.ftpAmb;
        }
        set
        {
          this.ftpAmb = value;
        }
      }

      [Browsable(false)]
      [XmlElement(DataType = "token")]
      public string xServ
      {
        get
        {
          return this.fxServ;
        }
        set
        {
          this.fxServ = value;
        }
      }

      [Browsable(false)]
      [XmlElement(DataType = "token")]
      public string chNFe
      {
        get
        {
          return this.fchNFe;
        }
        set
        {
          this.fchNFe = value;
        }
      }

      [XmlElement(DataType = "token")]
      [Browsable(false)]
      public string nProt
      {
        get
        {
          return this.fnProt;
        }
        set
        {
          this.fnProt = value;
        }
      }

      [XmlElement(DataType = "token")]
      [Browsable(false)]
      public string xJust
      {
        get
        {
          return this.fxJust;
        }
        set
        {
          this.fxJust = value;
        }
      }

      [Browsable(false)]
      [XmlAttribute(DataType = "ID")]
      public string Id
      {
        get
        {
          return this.fid;
        }
        set
        {
          this.fid = value;
        }
      }
    }
}
