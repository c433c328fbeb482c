namespace untClasseCancNFe
{
	[System.Serializable]
	[System.Xml.Serialization.XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
	[System.Xml.Serialization.XmlRoot("cancNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[Elrevia.Delphi.TUnitName("untClasseCancNFe")]
	public class TCancNFe : untClasseBase.TObjetoBase
	{
		internal TCancNFeInfCanc finfCanc;
		
		internal string fversao;
		
		[System.ComponentModel.Browsable(false)]
		public TCancNFeInfCanc infCanc
		{
			get	{ return this.finfCanc;  }
			set	{ this.finfCanc = value;  }
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(DataType="token")]
		public string versao
		{
			get	{ return this.fversao;  }
			set	{ this.fversao = value;  }
		}
		
		public override void ValidaXML(System.Xml.XmlDocument XML)
		{
			XML = base.AssinarRaiz(XML, this.finfCanc.fid);
			System.Xml.XmlTextWriter XmlTextWriter = new System.Xml.XmlTextWriter(XML.BaseURI.Substring(8), new System.Text.UTF8Encoding());
			XML.WriteTo(XmlTextWriter);
			XmlTextWriter.Close();
			base.ValidaXML(XML);
		}
	}
	
	[System.Serializable]
	[System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[Elrevia.Delphi.TUnitName("untClasseCancNFe")]
	public class TCancNFeInfCanc
	{
		internal string ftpAmb;
		
		internal string fxServ;
		
		internal string fchNFe;
		
		internal string fnProt;
		
		internal string fxJust;
		
		internal string fid;
		
		[System.ComponentModel.Browsable(false)]
		public string tpAmb
		{
			get	{ return this.ftpAmb;  }
			set	{ this.ftpAmb = value;  }
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlElement(DataType="token")]
		public string xServ
		{
			get	{ return this.fxServ;  }
			set	{ this.fxServ = value;  }
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlElement(DataType="token")]
		public string chNFe
		{
			get	{ return this.fchNFe;  }
			set	{ this.fchNFe = value;  }
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlElement(DataType="token")]
		public string nProt
		{
			get	{ return this.fnProt;  }
			set	{ this.fnProt = value;  }
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlElement(DataType="token")]
		public string xJust
		{
			get	{ return this.fxJust;  }
			set	{ this.fxJust = value;  }
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(DataType="ID")]
		public string Id
		{
			get	{ return this.fid;  }
			set	{ this.fid = value;  }
		}
	}
}
