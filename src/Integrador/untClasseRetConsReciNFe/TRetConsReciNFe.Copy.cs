using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using untClasseBase;
using Elrevia.Delphi;

namespace untClasseRetConsReciNFe
{
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[GeneratedCode("xsd", "2.0.50727.42")]
	[TUnitName("untClasseRetConsReciNFe")]
	[XmlType(Namespace="http://www.portalfiscal.inf.br/nfe")]
	[XmlRoot("retConsReciNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
	public class TRetConsReciNFe: untClasseBase.TRetObjetoBase
	{
		internal string ftpAmb;
		internal string fverAplic;
		internal string fnRec;
		internal string fcStat;
		internal string fxMotivo;
		internal string fcUF;
		internal untClasseRetConsReciNFe.TProtNFe[] fprotNFe;
		internal string fversao;
		
		[Browsable(false)]
		public string tpAmb
		{
			get
			{
				string Result = this.ftpAmb;
				
				return Result;
			}
			
			set
			{
				this.ftpAmb = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string verAplic
		{
			get
			{
				string Result = this.fverAplic;
				
				return Result;
			}
			
			set
			{
				this.fverAplic = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string nRec
		{
			get
			{
				string Result = this.fnRec;
				
				return Result;
			}
			
			set
			{
				this.fnRec = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string cStat
		{
			get
			{
				string Result = this.fcStat;
				
				return Result;
			}
			
			set
			{
				this.fcStat = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement(DataType="token")]
		public string xMotivo
		{
			get
			{
				string Result = this.fxMotivo;
				
				return Result;
			}
			
			set
			{
				this.fxMotivo = value;
			}
		}
		
		[Browsable(false)]
		public string cUF
		{
			get
			{
				string Result = this.fcUF;
				
				return Result;
			}
			
			set
			{
				this.fcUF = value;
			}
		}
		
		[Browsable(false)]
		[XmlElement("protNFe")]
		public untClasseRetConsReciNFe.TProtNFe[] protNFe
		{
			get
			{
				untClasseRetConsReciNFe.TProtNFe[] Result = this.fprotNFe;
				
				return Result;
			}
			
			set
			{
				this.fprotNFe = value;
			}
		}

		[Browsable(false)]
		[XmlAttribute(DataType="token")]
		public string versao
		{
			get
			{
				string Result = this.fversao;
				
				return Result;
			}
			
			set
			{
				this.fversao = value;
			}
		}
		
		public void SetaOcorProtNFe(int Tam)
		{
			untClasseRetConsReciNFe.TProtNFe[] NovoArray = new untClasseRetConsReciNFe.TProtNFe[Tam < 0 ? 0 : Tam];
			if (Tam > 0 && this.fprotNFe != null)
				Array.Copy(this.fprotNFe, NovoArray, Math.Min(this.fprotNFe.Length, Tam));
			this.fprotNFe = NovoArray;
			for (int Ind = 0; Ind < Tam; Ind++)
				protNFe[Ind] = new untClasseRetConsReciNFe.TProtNFe();
		}
	}
}
