using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Elrevia.Delphi.System;
using Elrevia.Delphi;

namespace untClasseEnviNFe
{
	/// <summary>
	/// Classe para representar informações de Total da NF-e
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
	public class TNFeInfNFeTotal
	{
		#region Campos
		internal string fvProdLiqTot;
		internal TNFeInfNFeTotalICMSTot fiCMSTot;
		internal TNFeInfNFeTotalISSQNtot fiSSQNtot;
		internal TNFeInfNFeTotalRetTrib fretTrib;
		internal TISTot fiSTot;
		internal TIBSCBSMonoTot fiBSCBSTot;
		internal string fvNFTot;
		#endregion

		internal void SetvProdLiqTot(string vProdLiqTot)
		{
			this.fvProdLiqTot = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vProdLiqTot));
		}

		internal void SetvNFTot(string vNFTot)
		{
			this.fvNFTot = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vNFTot));
		}

		#region Propriedades
		[System.ComponentModel.Browsable(false)]
		public string vProdLiqTot
		{
			get
			{
				return this.fvProdLiqTot;
			}
			set
			{
				this.SetvProdLiqTot(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TNFeInfNFeTotalICMSTot ICMSTot
		{
			get
			{
				return this.fiCMSTot;
			}
			set
			{
				this.fiCMSTot = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TNFeInfNFeTotalISSQNtot ISSQNtot
		{
			get
			{
				return this.fiSSQNtot;
			}
			set
			{
				this.fiSSQNtot = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TNFeInfNFeTotalRetTrib retTrib
		{
			get
			{
				return this.fretTrib;
			}
			set
			{
				this.fretTrib = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TISTot ISTot
		{
			get
			{
				return this.fiSTot;
			}
			set
			{
				this.fiSTot = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TIBSCBSMonoTot IBSCBSTot
		{
			get
			{
				return this.fiBSCBSTot;
			}
			set
			{
				this.fiBSCBSTot = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string vNFTot
		{
			get
			{
				return this.fvNFTot;
			}
			set
			{
				this.SetvNFTot(value);
			}
		}
		#endregion

		//Free
		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		//Get ClassType
		public Type ClassType()
		{
			return this.GetType();
		}

		//ClassName(Self)
		public static string ClassName(Type Self)
		{
			return Self.Name;
		}

		//ClassNameIs(Self, Name)
		public static bool ClassNameIs(Type Self, string Name)
		{
			return Self.Name == Name;
		}

		//ClassParent(Self)
		public static Type ClassParent(Type Self)
		{
			return Self.BaseType;
		}

		//ClassInfo(Self)
		public static Type ClassInfo(Type Self)
		{
			return Self;
		}

		//InheritsFrom(Self, AClass)
		public static bool InheritsFrom(Type Self, Type AClass)
		{
			return AClass.IsAssignableFrom(Self);
		}

		//MethodAddress(Self, AName)
		public static System.Reflection.MemberInfo MethodAddress(Type Self, string AName)
		{
			return Self.GetMethod(AName);
		}

		//MethodName(Self, ACode)
		public static string MethodName(Type Self, System.Reflection.MemberInfo ACode)
		{
			return ((System.Reflection.MethodInfo)ACode).Name;
		}

		//FieldAddress(AName)
		public object FieldAddress(string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		//Dispatch(!Message)
		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
