namespace untClasseEnviNFe
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System.Runtime.InteropServices;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.CodeDom.Compiler;
	using Elrevia.Delphi;
	
	[GeneratedCode("xsd", "2.0.50727.3038"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeDetProdRastro
	{
		internal string fnLote;
		
		internal string fqLote;
		
		internal string fdFab;
		
		internal string fdVal;
		
		internal string fcAgreg;
		
		internal void SetnLote(string nLote)
		{
			fnLote = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nLote);
		}
		
		internal void SetqLote(string qLote)
		{
			fqLote = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qLote);
		}
		
		internal void SetdFab(string dFab)
		{
			fdFab = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dFab);
		}
		
		internal void SetdVal(string dVal)
		{
			fdVal = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dVal);
		}
		
		internal void SetcAgreg(string cAgreg)
		{
			fcAgreg = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cAgreg));
		}
		
		[Browsable(false)]
		public string nLote
		{
			get
			{string tempRes=fnLote;
				return tempRes;}
			
			set
			{
				SetnLote(value);
			}
		}
		
		[Browsable(false)]
		public string qLote
		{
			get
			{string tempRes=fqLote;
				return tempRes;}
			
			set
			{
				SetqLote(value);
			}
		}
		
		[Browsable(false)]
		public string dFab
		{
			get
			{string tempRes=fdFab;
				return tempRes;}
			
			set
			{
				SetdFab(value);
			}
		}
		
		[Browsable(false)]
		public string dVal
		{
			get
			{string tempRes=fdVal;
				return tempRes;}
			
			set
			{
				SetdVal(value);
			}
		}
		
		[Browsable(false)]
		public string cAgreg
		{
			get
			{string tempRes=fcAgreg;
				return tempRes;}
			
			set
			{
				SetcAgreg(value);
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TNFeInfNFeDetProdRastro()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
		
		public TNFeInfNFeDetProdRastro()
		{
		}
	}
	[GeneratedCode("xsd", "2.0.50727.3038"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeDetProdInfProdNFF
	{
		internal string fcProdFisco;
		
		internal string fcOperNFF;
		
		internal void SetcProdFisco(string cProdFisco)
		{
			fcProdFisco = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cProdFisco));
		}
		
		internal void SetcOperNFF(string cOperNFF)
		{
			fcOperNFF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cOperNFF));
		}
		
		[Browsable(false)]
		public string cProdFisco
		{
			get
			{string tempRes=fcProdFisco;
				return tempRes;}
			
			set
			{
				SetcProdFisco(value);
			}
		}
		
		[Browsable(false)]
		public string cOperNFF
		{
			get
			{string tempRes=fcOperNFF;
				return tempRes;}
			
			set
			{
				SetcOperNFF(value);
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TNFeInfNFeDetProdInfProdNFF()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
		
		public TNFeInfNFeDetProdInfProdNFF()
		{
		}
	}
	[GeneratedCode("xsd", "2.0.50727.3038"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeDetProdInfProdEmb
	{
		internal string fxEmb;
		
		internal string fqVolEmb;
		
		internal string fuEmb;
		
		internal void SetxEmb(string xEmb)
		{
			fxEmb = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xEmb));
		}
		
		internal void SetqVolEmb(string qVolEmb)
		{
			fqVolEmb = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qVolEmb));
		}
		
		internal void SetuEmb(string uEmb)
		{
			fuEmb = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uEmb));
		}
		
		[Browsable(false)]
		public string xEmb
		{
			get
			{string tempRes=fxEmb;
				return tempRes;}
			
			set
			{
				SetxEmb(value);
			}
		}
		
		[Browsable(false)]
		public string qVolEmb
		{
			get
			{string tempRes=fqVolEmb;
				return tempRes;}
			
			set
			{
				SetqVolEmb(value);
			}
		}
		
		[Browsable(false)]
		public string uEmb
		{
			get
			{string tempRes=fuEmb;
				return tempRes;}
			
			set
			{
				SetuEmb(value);
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TNFeInfNFeDetProdInfProdEmb()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
		
		public TNFeInfNFeDetProdInfProdEmb()
		{
		}
	}
	[GeneratedCode("xsd", "2.0.50727.42"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeDetProdArma
	{
		internal string ftpArma;
		
		internal string fnSerie;
		
		internal string fnCano;
		
		internal string fdescr;
		
		internal void SettpArma(string tpArma)
		{
			ftpArma = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpArma);
		}
		
		internal void SetnSerie(string nSerie)
		{
			fnSerie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nSerie);
		}
		
		internal void SetnCano(string nCano)
		{
			fnCano = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nCano);
		}
		
		internal void Setdescr(string descr)
		{
			fdescr = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(descr);
		}
		
		[Browsable(false)]
		public string tpArma
		{
			get
			{string tempRes=ftpArma;
				return tempRes;}
			
			set
			{
				SettpArma(value);
			}
		}
		
		[XmlElement(DataType="token"), Browsable(false)]
		public string nSerie
		{
			get
			{string tempRes=fnSerie;
				return tempRes;}
			
			set
			{
				SetnSerie(value);
			}
		}
		
		[XmlElement(DataType="token"), Browsable(false)]
		public string nCano
		{
			get
			{string tempRes=fnCano;
				return tempRes;}
			
			set
			{
				SetnCano(value);
			}
		}
		
		[XmlElement(DataType="token"), Browsable(false)]
		public string descr
		{
			get
			{string tempRes=fdescr;
				return tempRes;}
			
			set
			{
				Setdescr(value);
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TNFeInfNFeDetProdArma()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
		
		public TNFeInfNFeDetProdArma()
		{
		}
	}
	[GeneratedCode("xsd", "2.0.50727.42"), Serializable, DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeDetProdComb
	{
		internal string fcProdANP;
		
		internal string fdescANP;
		
		internal string fpGLP;
		
		internal string fpGNn;
		
		internal string fpGNi;
		
		internal string fvPart;
		
		internal string fcODIF;
		
		internal string fqTemp;
		
		internal string fuFCons;
		
		internal TNFeInfNFeDetProdCombCIDE fcIDE;
		
		internal TNFeInfNFeDetProdCombEncerrante fencerrante;
		
		internal string fpBio;
		
		internal TNFeInfNFeDetProdCombOrigComb[] forigComb;
		
		internal void SetcProdANP(string cProdANP)
		{
			fcProdANP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cProdANP));
		}
		
		internal void SetdescANP(string descANP)
		{
			fdescANP = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(descANP);
		}
		
		internal void SetpGLP(string pGLP)
		{
			fpGLP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pGLP));
		}
		
		internal void SetpGNn(string pGNn)
		{
			fpGNn = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pGNn));
		}
		
		internal void SetpGNi(string pGNi)
		{
			fpGNi = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pGNi));
		}
		
		internal void SetvPart(string vPart)
		{
			fvPart = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vPart));
		}
		
		internal void SetcODIF(string cODIF)
		{
			fcODIF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cODIF));
		}
		
		internal void SetqTemp(string qTemp)
		{
			fqTemp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTemp));
		}
		
		internal void SetuFCons(string UFCons)
		{
			fuFCons = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(UFCons);
		}
		
		internal void SetpBio(string pBio)
		{
			fpBio = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pBio));
		}
		
		[XmlElement(DataType="token"), Browsable(false)]
		public string cProdANP
		{
			get
			{string tempRes=fcProdANP;
				return tempRes;}
			
			set
			{
				SetcProdANP(value);
			}
		}
		
		[Browsable(false)]
		public string descANP
		{
			get
			{string tempRes=fdescANP;
				return tempRes;}
			
			set
			{
				SetdescANP(value);
			}
		}
		
		[Browsable(false)]
		public string pGLP
		{
			get
			{string tempRes=fpGLP;
				return tempRes;}
			
			set
			{
				SetpGLP(value);
			}
		}
		
		[Browsable(false)]
		public string pGNn
		{
			get
			{string tempRes=fpGNn;
				return tempRes;}
			
			set
			{
				SetpGNn(value);
			}
		}
		
		[Browsable(false)]
		public string pGNi
		{
			get
			{string tempRes=fpGNi;
				return tempRes;}
			
			set
			{
				SetpGNi(value);
			}
		}
		
		[Browsable(false)]
		public string vPart
		{
			get
			{string tempRes=fvPart;
				return tempRes;}
			
			set
			{
				SetvPart(value);
			}
		}
		
		[XmlElement(DataType="token"), Browsable(false)]
		public string CODIF
		{
			get
			{string tempRes=fcODIF;
				return tempRes;}
			
			set
			{
				SetcODIF(value);
			}
		}
		
		[Browsable(false)]
		public string qTemp
		{
			get
			{string tempRes=fqTemp;
				return tempRes;}
			
			set
			{
				SetqTemp(value);
			}
		}
		
		[Browsable(false)]
		public string UFCons
		{
			get
			{string tempRes=fuFCons;
				return tempRes;}
			
			set
			{
				SetuFCons(value);
			}
		}
		
		[Browsable(false)]
		public TNFeInfNFeDetProdCombCIDE CIDE
		{
			get
			{TNFeInfNFeDetProdCombCIDE tempRes=fcIDE;
				return tempRes;}
			
			set
			{
				fcIDE = value;
			}
		}
		
		[Browsable(false)]
		public TNFeInfNFeDetProdCombEncerrante encerrante
		{
			get
			{TNFeInfNFeDetProdCombEncerrante tempRes=fencerrante;
				return tempRes;}
			
			set
			{
				fencerrante = value;
			}
		}
		
		[Browsable(false)]
		public string pBio
		{
			get
			{string tempRes=fpBio;
				return tempRes;}
			
			set
			{
				SetpBio(value);
			}
		}
		
		[XmlElement("origComb")]
		[Browsable(false)]
		public TNFeInfNFeDetProdCombOrigComb[] origComb
		{
			get
			{TNFeInfNFeDetProdCombOrigComb[] tempRes=forigComb;
				return tempRes;}
			
			set
			{
				forigComb = value;
			}
		}
		
		public void SetaOcorOrigComb(int Tam)
		{
			TNFeInfNFeDetProdCombOrigComb[] Anterior;
			int Qtd;
			int i;
			{
				Anterior = forigComb;
				Qtd = Tam;
				if ( Tam < 0 )
				{
					Qtd = 0;
				}
				forigComb = new TNFeInfNFeDetProdCombOrigComb[Qtd];
				if ( Tam > 0 && Anterior != null )
				{
					Qtd = Anterior.Length;
					if ( Qtd > Tam )
					{
						Qtd = Tam;
					}
					if ( Qtd > 0 )
					{
						Array.Copy(Anterior, forigComb, Qtd);
					}
				}
				for ( i = 0; i <= Tam - 1; i++ )
				{
					if ( origComb[i] == null )
					{
						origComb[i] = new TNFeInfNFeDetProdCombOrigComb();
					}
				}
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TNFeInfNFeDetProdComb()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
		
		public TNFeInfNFeDetProdComb()
		{
		}
	}
}
