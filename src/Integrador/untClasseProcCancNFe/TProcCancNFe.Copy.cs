namespace untClasseProcCancNFe
{
	[System.Serializable]
	[System.Xml.Serialization.XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
	[System.Xml.Serialization.XmlRoot("procCancNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[Elrevia.Delphi.TUnitName("untClasseProcCancNFe")]
	public class TProcCancNFe : untClasseBase.TObjetoBase
	{
		internal untClasseCancNFe.TCancNFe fcancNFe;
		
		internal untClasseRetCancNFe.TRetCancNFe fretCancNFe;
		
		internal string fversao;
		
		[System.ComponentModel.Browsable(false)]
		public untClasseCancNFe.TCancNFe cancNFe
		{
			get	{ return this.fcancNFe;  }
			set	{ this.fcancNFe = value;  }
		}
		
		[System.ComponentModel.Browsable(false)]
		public untClasseRetCancNFe.TRetCancNFe retCancNFe
		{
			get	{ return this.fretCancNFe;  }
			set	{ this.fretCancNFe = value;  }
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlAttribute(DataType="token")]
		public string versao
		{
			get	{ return this.fversao;  }
			set	{ this.fversao = value;  }
		}
	}
}
