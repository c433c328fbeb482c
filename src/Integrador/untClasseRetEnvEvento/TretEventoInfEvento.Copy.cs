using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Elrevia.Delphi;
using System.ComponentModel;
using System.Xml.Serialization;

namespace untClasseRetEnvEvento
{
	[TUnitName("untClasseRetEnvEvento")]
	[Serializable]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[GeneratedCode("xsd", "2.0.50727.3038")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public partial class TretEventoInfEvento
	{
		
		internal System.String ftpAmb;
		
		internal System.String fverAplic;
		
		internal System.String fcOrgao;
		
		internal System.String fcStat;
		
		internal System.String fxMotivo;
		
		internal System.String fchNFe;
		
		internal System.String ftpEvento;
		
		internal System.String fxEvento;
		
		internal System.String fnSeqEvento;
		
		internal System.String fitem;
		
		internal untClasseBase.TipoDocumento fitemElementName;
		
		internal System.String femailDest;
		
		internal System.String fdhRegEvento;
		
		internal System.String fnProt;
		
		internal System.String fid;
		
		public TretEventoInfEvento() : 
				base()
		{
		}
		
		[Browsable(false)]
		public System.String tpAmb
		{
			get
			{
				return ftpAmb;
			}
			set
			{
				ftpAmb = value;
			}
		}
		
		[Browsable(false)]
		public System.String verAplic
		{
			get
			{
				return fverAplic;
			}
			set
			{
				fverAplic = value;
			}
		}
		
		[Browsable(false)]
		public System.String cOrgao
		{
			get
			{
				return fcOrgao;
			}
			set
			{
				fcOrgao = value;
			}
		}
		
		[Browsable(false)]
		public System.String cStat
		{
			get
			{
				return fcStat;
			}
			set
			{
				fcStat = value;
			}
		}
		
		[Browsable(false)]
		public System.String xMotivo
		{
			get
			{
				return fxMotivo;
			}
			set
			{
				fxMotivo = value;
			}
		}
		
		[Browsable(false)]
		public System.String chNFe
		{
			get
			{
				return fchNFe;
			}
			set
			{
				fchNFe = value;
			}
		}
		
		[Browsable(false)]
		public System.String tpEvento
		{
			get
			{
				return ftpEvento;
			}
			set
			{
				ftpEvento = value;
			}
		}
		
		[Browsable(false)]
		public System.String xEvento
		{
			get
			{
				return fxEvento;
			}
			set
			{
				fxEvento = value;
			}
		}
		
		[Browsable(false)]
		public System.String nSeqEvento
		{
			get
			{
				return fnSeqEvento;
			}
			set
			{
				fnSeqEvento = value;
			}
		}
		
		[XmlElement("CNPJ", typeof(System.String))]
		[XmlElement("CPF", typeof(System.String))]
		[XmlChoiceIdentifier("ItemElementName")]
		[Browsable(false)]
		public System.String Item
		{
			get
			{
				return fitem;
			}
			set
			{
				fitem = value;
			}
		}
		
		[XmlIgnore]
		[Browsable(false)]
		public untClasseBase.TipoDocumento ItemElementName
		{
			get
			{
				return fitemElementName;
			}
			set
			{
				fitemElementName = value;
			}
		}
		
		[Browsable(false)]
		public System.String emailDest
		{
			get
			{
				return femailDest;
			}
			set
			{
				femailDest = value;
			}
		}
		
		[Browsable(false)]
		public System.String dhRegEvento
		{
			get
			{
				return fdhRegEvento;
			}
			set
			{
				fdhRegEvento = value;
			}
		}
		
		[Browsable(false)]
		public System.String nProt
		{
			get
			{
				return fnProt;
			}
			set
			{
				fnProt = value;
			}
		}
		
		[XmlAttribute(DataType = "ID")]
		[Browsable(false)]
		public System.String Id
		{
			get
			{
				return fid;
			}
			set
			{
				fid = value;
			}
		}
	}
}
