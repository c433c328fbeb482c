using System;
using System.ComponentModel;
using Elrevia.Vcl;
using Elrevia.Delphi;
using System.Xml.Serialization;
using Elrevia.Delphi.Windows;
using Elrevia.Delphi.Classes;
using Elrevia.Delphi.Graphics;
using Elrevia.Delphi.Controls;
using Elrevia.Delphi.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Elrevia.Delphi.Consts;
using System.Xml;
using System.Xml.Schema;
using untTrataStrings.Units;

namespace untClasseEnviNFe.Units
{
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeDetProdVeicProd : Object
	{	
		#region fields

		internal string ftpOp;
		
		internal string fchassi;
		
		internal string fcCor;
		
		internal string fxCor;
		
		internal string fpot;
		
		internal string fcilin;
		
		internal string fpesoL;
		
		internal string fpesoB;
		
		internal string fnSerie;
		
		internal string ftpComb;
		
		internal string fnMotor;
		
		internal string fcMT;
		
		internal string fdist;
		
		internal string fanoMod;
		
		internal string fanoFab;
		
		internal string ftpPint;
		
		internal string ftpVeic;
		
		internal string fespVeic;
		
		internal string fvIN;
		
		internal string fcondVeic;
		
		internal string fcMod;
		
		internal string fcCorDENATRAN;
		
		internal string flota;
		
		internal string ftpRest;
		#endregion

		#region implementation

		internal void SettpOp(string tpOp)
		{
			{
				ftpOp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpOp);
			}
		}
		
		internal void Setchassi(string chassi)
		{
			{
				fchassi = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(chassi);
			}
		}
		
		internal void SetcCor(string cCor)
		{
			{
				fcCor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cCor);
			}
		}
		
		internal void SetxCor(string xCor)
		{
			{
				fxCor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCor);
			}
		}
		
		internal void Setpot(string pot)
		{
			{
				fpot = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pot);
			}
		}
		
		internal void Setcilin(string cilin)
		{
			{
				fcilin = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cilin);
			}
		}
		
		internal void SetpesoL(string pesoL)
		{
			{
				fpesoL = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pesoL);
			}
		}
		
		internal void SetpesoB(string pesoB)
		{
			{
				fpesoB = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pesoB);
			}
		}
		
		internal void SetnSerie(string nSerie)
		{
			{
				fnSerie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nSerie);
			}
		}
		
		internal void SettpComb(string tpComb)
		{
			{
				ftpComb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpComb);
			}
		}
		
		internal void SetnMotor(string nMotor)
		{
			{
				fnMotor = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nMotor);
			}
		}
		
		internal void SetcMT(string cMT)
		{
			{
				fcMT = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMT);
			}
		}
		
		internal void Setdist(string dist)
		{
			{
				fdist = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dist);
			}
		}
		
		internal void SetanoMod(string anoMod)
		{
			{
				fanoMod = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(anoMod);
			}
		}
		
		internal void SetanoFab(string anoFab)
		{
			{
				fanoFab = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(anoFab);
			}
		}
		
		internal void SettpPint(string tpPint)
		{
			{
				ftpPint = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpPint);
			}
		}
		
		internal void SettpVeic(string tpVeic)
		{
			{
				ftpVeic = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpVeic);
			}
		}
		
		internal void SetespVeic(string espVeic)
		{
			{
				fespVeic = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(espVeic);
			}
		}
		
		internal void SetvIN(string vIN)
		{
			{
				fvIN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIN);
			}
		}
		
		internal void SetcondVeic(string condVeic)
		{
			{
				fcondVeic = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(condVeic);
			}
		}
		
		internal void SetcMod(string cMod)
		{
			{
				fcMod = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMod);
			}
		}
		
		internal void SetcCorDENATRAN(string cCorDENATRAN)
		{
			{
				fcCorDENATRAN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cCorDENATRAN);
			}
		}
		
		internal void Setlota(string lota)
		{
			{
				flota = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(lota);
			}
		}
		
		internal void SettpRest(string tpRest)
		{
			{
				ftpRest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpRest);
			}
		}
		
		[Browsable(false)]
		public string tpOp
		{
			get
			{
				string result;
				result = ftpOp;
				return result;
			}
			set 
			{
				this.SettpOp(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string chassi
		{
			get
			{
				string result;
				result = fchassi;
				return result;
			}
			set 
			{
				this.Setchassi(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string cCor
		{
			get
			{
				string result;
				result = fcCor;
				return result;
			}
			set 
			{
				this.SetcCor(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string xCor
		{
			get
			{
				string result;
				result = fxCor;
				return result;
			}
			set 
			{
				this.SetxCor(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string pot
		{
			get
			{
				string result;
				result = fpot;
				return result;
			}
			set 
			{
				this.Setpot(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string cilin
		{
			get
			{
				string result;
				result = fcilin;
				return result;
			}
			set 
			{
				this.Setcilin(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string pesoL
		{
			get
			{
				string result;
				result = fpesoL;
				return result;
			}
			set 
			{
				this.SetpesoL(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string pesoB
		{
			get
			{
				string result;
				result = fpesoB;
				return result;
			}
			set 
			{
				this.SetpesoB(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string nSerie
		{
			get
			{
				string result;
				result = fnSerie;
				return result;
			}
			set 
			{
				this.SetnSerie(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string tpComb
		{
			get
			{
				string result;
				result = ftpComb;
				return result;
			}
			set 
			{
				this.SettpComb(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string nMotor
		{
			get
			{
				string result;
				result = fnMotor;
				return result;
			}
			set 
			{
				this.SetnMotor(value);
			}
		}

		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string CMT
		{
			get
			{
				string result;
				result = fcMT;
				return result;
			}
			set 
			{
				this.SetcMT(value);
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string dist
		{
			get
			{
				string result;
				result = fdist;
				return result;
			}
			set 
			{
				this.Setdist(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string anoMod
		{
			get
			{
				string result;
				result = fanoMod;
				return result;
			}
			set 
			{
				this.SetanoMod(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string anoFab
		{
			get
			{
				string result;
				result = fanoFab;
				return result;
			}
			set 
			{
				this.SetanoFab(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string tpPint
		{
			get
			{
				string result;
				result = ftpPint;
				return result;
			}
			set 
			{
				this.SettpPint(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string tpVeic
		{
			get
			{
				string result;
				result = ftpVeic;
				return result;
			}
			set 
			{
				this.SettpVeic(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string espVeic
		{
			get
			{
				string result;
				result = fespVeic;
				return result;
			}
			set 
			{
				this.SetespVeic(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string VIN
		{
			get
			{
				string result;
				result = fvIN;
				return result;
			}
			set 
			{
				this.SetvIN(value);
			}
		}
		
		[Browsable(false)]
		public string condVeic
		{
			get
			{
				string result;
				result = fcondVeic;
				return result;
			}
			set 
			{
				this.SetcondVeic(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		[Browsable(false)]
		public string cMod
		{
			get
			{
				string result;
				result = fcMod;
				return result;
			}
			set 
			{
				this.SetcMod(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string cCorDENATRAN
		{
			get
			{
				string result;
				result = fcCorDENATRAN;
				return result;
			}
			set 
			{
				this.SetcCorDENATRAN(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string lota
		{
			get
			{
				string result;
				result = flota;
				return result;
			}
			set 
			{
				this.Setlota(value);
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string tpRest
		{
			get
			{
				string result;
				result = ftpRest;
				return result;
			}
			set 
			{
				this.SettpRest(value);
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			string result;
			result = TObjectHelper.ClassName(Self);
			return result;
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [In]string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaClass Self)
		{
			TClass result;
			result = TObjectHelper.ClassParent(Self);
			return result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaClass Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, TClass AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In]string AName)
		{
			MemberInfo result;
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		
		[TMethod(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		
		public object FieldAddress([In]string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		#region Nested Types

		[TUnitName("untClasseEnviNFe")]
		public class MetaClass : TClass
		{
		}

		#endregion
	}
}
