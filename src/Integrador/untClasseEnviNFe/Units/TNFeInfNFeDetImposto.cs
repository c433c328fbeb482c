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
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeDetImposto : Object
	{	
		#region fields

		internal string fvTotTrib;
		
		internal object[] fitems;

		internal TNFeInfNFeDetImpostoPIS fpIS;
		
		internal TNFeInfNFeDetImpostoPISST fpISST;
		
		internal TNFeInfNFeDetImpostoCOFINS fcOFINS;
		
		internal TNFeInfNFeDetImpostoCOFINSST fcOFINSST;
		
		internal TNFeInfNFeDetImpostoICMSUFDest fiCMSUFDest;

		internal TIS fis;
		
		internal TTribNFe fiBSCBS;
		
		#endregion	

		#region implementation

		internal void SetvTotTrib(string vTotTrib)
		{
			fvTotTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vTotTrib));
		}
		
		[Browsable(false)]
		public string vTotTrib
		{
			get
			{
				string result;
				result = fvTotTrib;
				return result;
			}
			set 
			{
				this.SetvTotTrib(value);
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("ICMS", typeof(TNFeInfNFeDetImpostoICMS))]
		[System.Xml.Serialization.XmlElementAttribute("IPI", typeof(TIpi))]
		[System.Xml.Serialization.XmlElementAttribute("ISSQN", typeof(TNFeInfNFeDetImpostoISSQN))]
		[System.Xml.Serialization.XmlElementAttribute("II", typeof(TNFeInfNFeDetImpostoII))]
		[Browsable(false)]
		public Object[] Items
		{
			get
			{
				object[] result;
				result = fitems;
				return result;
			}
			set 
			{
				fitems = value;
			}
		}

		[Browsable(false)]
		public TNFeInfNFeDetImpostoPIS PIS
		{
			get
			{
				TNFeInfNFeDetImpostoPIS result;
				result = fpIS;
				return result;
			}
			set 
			{
				fpIS = value;
			}
		}
		
		[Browsable(false)]
		public TNFeInfNFeDetImpostoPISST PISST
		{
			get
			{
				TNFeInfNFeDetImpostoPISST result;
				result = fpISST;
				return result;
			}
			set 
			{
				fpISST = value;
			}
		}
		
		[Browsable(false)]
		public TNFeInfNFeDetImpostoCOFINS COFINS
		{
			get
			{
				TNFeInfNFeDetImpostoCOFINS result;
				result = fcOFINS;
				return result;
			}
			set 
			{
				fcOFINS = value;
			}
		}
		
		[Browsable(false)]
		public TNFeInfNFeDetImpostoCOFINSST COFINSST
		{
			get
			{
				TNFeInfNFeDetImpostoCOFINSST result;
				result = fcOFINSST;
				return result;
			}
			set 
			{
				fcOFINSST = value;
			}
		}
		
		[Browsable(false)]
		public TNFeInfNFeDetImpostoICMSUFDest ICMSUFDest
		{
			get
			{
				TNFeInfNFeDetImpostoICMSUFDest result;
				result = fiCMSUFDest;
				return result;
			}
			set 
			{
				fiCMSUFDest = value;
			}
		}
		
		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute("IS", IsNullable=false)]
		public TIS ISRT
		{
			get
			{
				TIS result;
				result = fis;
				return result;
			}
			set 
			{
				fis = value;
			}
		}
		
		[Browsable(false)]
		public TTribNFe IBSCBS
		{
			get
			{
				TTribNFe result;
				result = fiBSCBS;
				return result;
			}
			set 
			{
				fiBSCBS = value;
			}
		}

		public void SetaOcorImposto(int Tam)
		{
			TNFeInfNFeDetImposto self = this;
			object[] _vet = self.fitems;
			object[] _novo = new object[Math.Max(Tam, 0)];
			if (Tam > 0)
			{
				if (_vet != null)
				{
					int _sizeVet = _vet.Length;
					if (_sizeVet > Tam)
					{
						_sizeVet = Tam;
					}
					if (_sizeVet > 0)
					{
						Array.Copy(_vet, _novo, _sizeVet);
					}
					
				}
				
			}
			self.fitems = _novo;
			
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

		[return: TAliasType(typeof(TClass))]
		[TMethod(4u)]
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
