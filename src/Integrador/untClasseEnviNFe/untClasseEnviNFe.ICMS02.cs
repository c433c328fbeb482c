namespace untClasseEnviNFe
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;
	using untTrataStrings.Units;

	using Elrevia.Delphi;

	[DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.3038"), Serializable(), DebuggerStepThrough(), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS02
	{
		
		#region private fields
		/// <summary>
		/// Backing fields start as null and change only through their Set method, so a value read
		/// back is always what the last setter stored, not the raw input.
		/// </summary>
		internal string forig;
		
		internal string fcST;
		
		/// <summary>
		/// The only ICMS02 field whose setter adds VerificaNulo after VerificaCaracteres; the other
		/// four get the single call.
		/// </summary>
		internal string fqBCMono;
		
		internal string fadRemICMS;
		
		internal string fvICMSMono;
		#endregion
		
		#region private methods
		/// <summary>
		/// Every setter in this class takes the raw value, passes it through VerificaCaracteres and
		/// overwrites just its own field; no setter reads or changes another field.
		/// </summary>
		internal void Setorig( string orig )
		{
			forig = untTrataStrings.VerificaCaracteres(orig);
		}
		
		internal void SetcST( string cST )
		{
			fcST = untTrataStrings.VerificaCaracteres(cST);
		}
		
		internal void SetqBCMono( string qBCMono )
		{
			// The inner call runs first and VerificaNulo receives its result, so qBCMono is
			// cleaned in two steps. Swapping the nesting or dropping the outer call changes only
			// this field's stored form.
			fqBCMono = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(qBCMono));
		}
		
		internal void SetadRemICMS( string adRemICMS )
		{
			fadRemICMS = untTrataStrings.VerificaCaracteres(adRemICMS);
		}
		
		internal void SetvICMSMono( string vICMSMono )
		{
			fvICMSMono = untTrataStrings.VerificaCaracteres(vICMSMono);
		}
		#endregion
		
		#region public properties
		/// <summary>
		/// Every getter copies the field into d0 and then r and returns it, with no extra
		/// processing, so reads never re-clean the value. Browsable(false) hides the property from
		/// designer property grids, but XmlSerializer still uses public read/write properties, so
		/// deserialized values also pass through the setters.
		/// </summary>
		[Browsable(false)]
		public string orig
		{
			get
			{
				string d0;
				d0 = forig;
				 {
					string r = d0;
					return r;
				}
			}
			// Routing the setter through Setorig means direct assignment and XML deserialization
			// clean the value the same way.
			set { Setorig(value); }
		}
		
		[Browsable(false)]
		public string CST
		{
			get
			{
				string d0;
				d0 = fcST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetcST(value); }
		}
		
		[Browsable(false)]
		public string qBCMono
		{
			get
			{
				string d0;
				d0 = fqBCMono;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetqBCMono(value); }
		}
		
		[Browsable(false)]
		public string adRemICMS
		{
			get
			{
				string d0;
				d0 = fadRemICMS;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetadRemICMS(value); }
		}
		
		[Browsable(false)]
		public string vICMSMono
		{
			get
			{
				string d0;
				d0 = fvICMSMono;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvICMSMono(value); }
		}
		#endregion
		/// <summary>
		/// Delegates to TObjectHelper with this instance; the class itself holds only strings and
		/// releases nothing of its own here.
		/// </summary>
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// The return type and its alias attribute come from the helper library; this method only
		/// passes through what TObjectHelper.ClassType returns.
		/// </summary>
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b  ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// These class functions are static and receive the class reference explicitly as Self, so
		/// they can be called without an instance; each simply returns the matching TObjectHelper
		/// result.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)]
		public static string  ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		/// <summary>
		/// Name is marked [In()] and passed unchanged; the comparison rule is whatever
		/// TObjectHelper.ClassNameIs applies.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)]
		public static bool  ClassNameIs(MetaClass Self, [In()] string  Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.mkClassFunction)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b  ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		/// <summary>
		/// Returns a System.Type for the given class reference, as produced by the helper.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)]
		public static Type  ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool  InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <summary>
		/// The lookup by AName is done by TObjectHelper and the match is returned as a MemberInfo.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo  MethodAddress(MetaClass Self, [In()] string  AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string  MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Instance counterpart of the lookups above: the field named AName is resolved on this
		/// object by the helper.
		/// </summary>
		public object  FieldAddress([In()] string  AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Message is passed by ref, so the helper's handling may replace the caller's object.
		/// </summary>
		public void  Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// RuntimeHelpers.RunClassConstructor makes sure the untClasseEnviNFe unit type's static
		/// initializer has run before this class is first used; if it has already run, the call
		/// does nothing more.
		/// </summary>
		static TNFeInfNFeDetImpostoICMSICMS02()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
	}
	
	[TUnitName("untClasseEnviNFe"), DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.42"), Serializable(), DebuggerStepThrough(), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS10
	{
		
		#region private fields
		/// <summary>
		/// Same orig/CST pair as ICMS02, followed by ordinary base, rate and value fields, FCP
		/// fields and the ST group; all start null until set.
		/// </summary>
		internal string forig;
		
		internal string fcST;
		
		internal string fmodBC;
		
		internal string fvBC;
		
		internal string fpICMS;
		
		internal string fvICMS;
		
		internal string fvBCFCP;
		
		internal string fpFCP;
		
		internal string fvFCP;
		
		/// <summary>
		/// Shared state: besides its own property, this field is read by SetpMVAST to decide how
		/// pMVAST is cleaned.
		/// </summary>
		internal string fmodBCST;
		
		/// <summary>
		/// Which cleaning chain produced this value depends on fmodBCST at the moment pMVAST was
		/// assigned, not on its current value.
		/// </summary>
		internal string fpMVAST;
		
		internal string fpRedBCST;
		
		internal string fvBCST;
		
		internal string fpICMSST;
		
		internal string fvICMSST;
		
		internal string fvBCFCPST;
		
		internal string fpFCPST;
		
		internal string fvFCPST;
		
		internal string fvICMSSTDeson;
		
		internal string fmotDesICMSST;
		#endregion
		
		#region private methods
		internal void Setorig( string orig )
		{
			forig = untTrataStrings.VerificaCaracteres(orig);
		}
		
		internal void SetcST( string cST )
		{
			fcST = untTrataStrings.VerificaCaracteres(cST);
		}
		
		internal void SetmodBC( string modBC )
		{
			fmodBC = untTrataStrings.VerificaCaracteres(modBC);
		}
		
		internal void SetvBC( string vBC )
		{
			fvBC = untTrataStrings.VerificaCaracteres(vBC);
		}
		
		internal void SetpICMS( string pICMS )
		{
			fpICMS = untTrataStrings.VerificaCaracteres(pICMS);
		}
		
		internal void SetvICMS( string vICMS )
		{
			fvICMS = untTrataStrings.VerificaCaracteres(vICMS);
		}
		
		/// <summary>
		/// Nine ICMS10 setters add VerificaNulo: vBCFCP, pFCP, vFCP, pRedBCST, vBCFCPST, pFCPST,
		/// vFCPST, vICMSSTDeson and motDesICMSST. Ten use VerificaCaracteres alone, and pMVAST
		/// chooses between the two.
		/// </summary>
		internal void SetvBCFCP( string vBCFCP )
		{
			fvBCFCP = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vBCFCP));
		}
		
		internal void SetpFCP( string pFCP )
		{
			fpFCP = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(pFCP));
		}
		
		internal void SetvFCP( string vFCP )
		{
			fvFCP = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vFCP));
		}
		
		/// <summary>
		/// Assigning modBCST later does not recompute fpMVAST; a value set earlier keeps the chain
		/// chosen under the old modBCST.
		/// </summary>
		internal void SetmodBCST( string modBCST )
		{
			fmodBCST = untTrataStrings.VerificaCaracteres(modBCST);
		}
		
		/// <summary>
		/// Picks the cleaning chain from the stored ST base mode. With fmodBCST "4" (or "4 " after
		/// trimming) the value gets VerificaCaracteres only. Any other mode, such as "0", also
		/// sends it through VerificaNulo. On a fresh instance fmodBCST is still null, so assigning
		/// pMVAST first sees that null value rather than the intended mode.
		/// </summary>
		internal void SetpMVAST( string pMVAST )
		{
			// Trim removes surrounding spaces before an exact ordinal comparison, so " 4" matches
			// but "04" does not.
			if (System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(fmodBCST), "4") == 0)
				fpMVAST = untTrataStrings.VerificaCaracteres(pMVAST);
			else
				fpMVAST = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(pMVAST));
		}
		
		internal void SetpRedBCST( string pRedBCST )
		{
			fpRedBCST = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(pRedBCST));
		}
		
		internal void SetvBCST( string vBCST )
		{
			fvBCST = untTrataStrings.VerificaCaracteres(vBCST);
		}
		
		internal void SetpICMSST( string pICMSST )
		{
			fpICMSST = untTrataStrings.VerificaCaracteres(pICMSST);
		}
		
		internal void SetvICMSST( string vICMSST )
		{
			fvICMSST = untTrataStrings.VerificaCaracteres(vICMSST);
		}
		
		internal void SetvBCFCPST( string vBCFCPST )
		{
			fvBCFCPST = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vBCFCPST));
		}
		
		internal void SetpFCPST( string pFCPST )
		{
			fpFCPST = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(pFCPST));
		}
		
		internal void SetvFCPST( string vFCPST )
		{
			fvFCPST = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vFCPST));
		}
		
		internal void SetvICMSSTDeson( string vICMSSTDeson )
		{
			fvICMSSTDeson = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(vICMSSTDeson));
		}
		
		internal void SetmotDesICMSST( string motDesICMSST )
		{
			fmotDesICMSST = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(motDesICMSST));
		}
		#endregion
		
		#region public properties
		[Browsable(false)]
		public string orig
		{
			get
			{
				string d0;
				d0 = forig;
				 {
					string r = d0;
					return r;
				}
			}
			set { Setorig(value); }
		}
		
		[Browsable(false)]
		public string CST
		{
			get
			{
				string d0;
				d0 = fcST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetcST(value); }
		}
		
		[Browsable(false)]
		public string modBC
		{
			get
			{
				string d0;
				d0 = fmodBC;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetmodBC(value); }
		}
		
		[Browsable(false)]
		public string vBC
		{
			get
			{
				string d0;
				d0 = fvBC;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvBC(value); }
		}
		
		[Browsable(false)]
		public string pICMS
		{
			get
			{
				string d0;
				d0 = fpICMS;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetpICMS(value); }
		}
		
		[Browsable(false)]
		public string vICMS
		{
			get
			{
				string d0;
				d0 = fvICMS;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvICMS(value); }
		}
		
		[Browsable(false)]
		public string vBCFCP
		{
			get
			{
				string d0;
				d0 = fvBCFCP;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvBCFCP(value); }
		}
		
		[Browsable(false)]
		public string pFCP
		{
			get
			{
				string d0;
				d0 = fpFCP;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetpFCP(value); }
		}
		
		[Browsable(false)]
		public string vFCP
		{
			get
			{
				string d0;
				d0 = fvFCP;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvFCP(value); }
		}
		
		/// <summary>
		/// Callers, including deserialization in element order, should set this before pMVAST,
		/// because pMVAST's setter reads it.
		/// </summary>
		[Browsable(false)]
		public string modBCST
		{
			get
			{
				string d0;
				d0 = fmodBCST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetmodBCST(value); }
		}
		
		/// <summary>
		/// The getter returns whichever form SetpMVAST stored; it does not recheck modBCST on read.
		/// </summary>
		[Browsable(false)]
		public string pMVAST
		{
			get
			{
				string d0;
				d0 = fpMVAST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetpMVAST(value); }
		}
		
		[Browsable(false)]
		public string pRedBCST
		{
			get
			{
				string d0;
				d0 = fpRedBCST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetpRedBCST(value); }
		}
		
		[Browsable(false)]
		public string vBCST
		{
			get
			{
				string d0;
				d0 = fvBCST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvBCST(value); }
		}
		
		[Browsable(false)]
		public string pICMSST
		{
			get
			{
				string d0;
				d0 = fpICMSST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetpICMSST(value); }
		}
		
		[Browsable(false)]
		public string vICMSST
		{
			get
			{
				string d0;
				d0 = fvICMSST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvICMSST(value); }
		}
		
		[Browsable(false)]
		public string vBCFCPST
		{
			get
			{
				string d0;
				d0 = fvBCFCPST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvBCFCPST(value); }
		}
		
		[Browsable(false)]
		public string pFCPST
		{
			get
			{
				string d0;
				d0 = fpFCPST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetpFCPST(value); }
		}
		
		[Browsable(false)]
		public string vFCPST
		{
			get
			{
				string d0;
				d0 = fvFCPST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvFCPST(value); }
		}
		
		[Browsable(false)]
		public string vICMSSTDeson
		{
			get
			{
				string d0;
				d0 = fvICMSSTDeson;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvICMSSTDeson(value); }
		}
		
		[Browsable(false)]
		public string motDesICMSST
		{
			get
			{
				string d0;
				d0 = fmotDesICMSST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetmotDesICMSST(value); }
		}
		#endregion
		/// <summary>
		/// Same forwarding to TObjectHelper as in ICMS02; nothing in this class changes how release
		/// or type queries behave.
		/// </summary>
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b  ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Static class function; Self is the class reference that TObjectHelper queries.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)]
		public static string  ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool  ClassNameIs(MetaClass Self, [In()] string  Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.mkClassFunction)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b  ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static Type  ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool  InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <summary>
		/// AName is looked up by TObjectHelper and the match is returned as a MemberInfo.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo  MethodAddress(MetaClass Self, [In()] string  AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string  MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object  FieldAddress([In()] string  AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// The ref parameter lets the helper's dispatch hand back a replaced Message object.
		/// </summary>
		public void  Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Forces the untClasseEnviNFe unit type to initialize before first use of ICMS10, as in
		/// the other classes.
		/// </summary>
		static TNFeInfNFeDetImpostoICMSICMS10()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
	}
	
	[DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.3038"), Serializable(), DebuggerStepThrough(), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), TUnitName("untClasseEnviNFe")]
	public partial class TNFeInfNFeDetImpostoICMSICMS15
	{
		
		#region private fields
		/// <summary>
		/// Same first five fields as ICMS02, plus a retained-tax trio and a reduction percentage
		/// with its reason; all start null.
		/// </summary>
		internal string forig;
		
		internal string fcST;
		
		/// <summary>
		/// qBCMono, qBCMonoReten, pRedAdRem and motRedAdRem are stored through VerificaNulo as
		/// well. The ad rem rates and mono values get VerificaCaracteres only.
		/// </summary>
		internal string fqBCMono;
		
		internal string fadRemICMS;
		
		internal string fvICMSMono;
		
		internal string fqBCMonoReten;
		
		internal string fadRemICMSReten;
		
		internal string fvICMSMonoReten;
		
		internal string fpRedAdRem;
		
		internal string fmotRedAdRem;
		#endregion
		
		#region private methods
		/// <summary>
		/// As in the other classes, each setter cleans only its own argument and writes only its
		/// own field, so assignment order does not matter here.
		/// </summary>
		internal void Setorig( string orig )
		{
			forig = untTrataStrings.VerificaCaracteres(orig);
		}
		
		internal void SetcST( string cST )
		{
			fcST = untTrataStrings.VerificaCaracteres(cST);
		}
		
		internal void SetqBCMono( string qBCMono )
		{
			fqBCMono = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(qBCMono));
		}
		
		internal void SetadRemICMS( string adRemICMS )
		{
			fadRemICMS = untTrataStrings.VerificaCaracteres(adRemICMS);
		}
		
		internal void SetvICMSMono( string vICMSMono )
		{
			fvICMSMono = untTrataStrings.VerificaCaracteres(vICMSMono);
		}
		
		/// <summary>
		/// Mirrors SetqBCMono for the retained quantity: VerificaCaracteres runs first and its
		/// result goes to VerificaNulo.
		/// </summary>
		internal void SetqBCMonoReten( string qBCMonoReten )
		{
			fqBCMonoReten = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(qBCMonoReten));
		}
		
		internal void SetadRemICMSReten( string adRemICMSReten )
		{
			// Unlike the quantity setters, the retained rate and value keep the single
			// VerificaCaracteres call.
			fadRemICMSReten = untTrataStrings.VerificaCaracteres(adRemICMSReten);
		}
		
		internal void SetvICMSMonoReten( string vICMSMonoReten )
		{
			fvICMSMonoReten = untTrataStrings.VerificaCaracteres(vICMSMonoReten);
		}
		
		/// <summary>
		/// The reduction percentage and its reason share the two-step chain, so both go through
		/// VerificaNulo.
		/// </summary>
		internal void SetpRedAdRem( string pRedAdRem )
		{
			fpRedAdRem = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(pRedAdRem));
		}
		
		internal void SetmotRedAdRem( string motRedAdRem )
		{
			fmotRedAdRem = untTrataStrings.VerificaNulo(untTrataStrings.VerificaCaracteres(motRedAdRem));
		}
		#endregion
		
		#region public properties
		/// <summary>
		/// Getter pattern as elsewhere: the field goes through d0 and r unchanged, and
		/// XmlSerializer reads and writes through this property.
		/// </summary>
		[Browsable(false)]
		public string orig
		{
			get
			{
				string d0;
				d0 = forig;
				 {
					string r = d0;
					return r;
				}
			}
			set { Setorig(value); }
		}
		
		[Browsable(false)]
		public string CST
		{
			get
			{
				string d0;
				d0 = fcST;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetcST(value); }
		}
		
		[Browsable(false)]
		public string qBCMono
		{
			get
			{
				string d0;
				d0 = fqBCMono;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetqBCMono(value); }
		}
		
		[Browsable(false)]
		public string adRemICMS
		{
			get
			{
				string d0;
				d0 = fadRemICMS;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetadRemICMS(value); }
		}
		
		[Browsable(false)]
		public string vICMSMono
		{
			get
			{
				string d0;
				d0 = fvICMSMono;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvICMSMono(value); }
		}
		
		[Browsable(false)]
		public string qBCMonoReten
		{
			get
			{
				string d0;
				d0 = fqBCMonoReten;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetqBCMonoReten(value); }
		}
		
		[Browsable(false)]
		public string adRemICMSReten
		{
			get
			{
				string d0;
				d0 = fadRemICMSReten;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetadRemICMSReten(value); }
		}
		
		[Browsable(false)]
		public string vICMSMonoReten
		{
			get
			{
				string d0;
				d0 = fvICMSMonoReten;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetvICMSMonoReten(value); }
		}
		
		[Browsable(false)]
		public string pRedAdRem
		{
			get
			{
				string d0;
				d0 = fpRedAdRem;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetpRedAdRem(value); }
		}
		
		[Browsable(false)]
		public string motRedAdRem
		{
			get
			{
				string d0;
				d0 = fmotRedAdRem;
				 {
					string r = d0;
					return r;
				}
			}
			set { SetmotRedAdRem(value); }
		}
		#endregion
		/// <summary>
		/// Forwards to TObjectHelper with this instance, like the other two classes.
		/// </summary>
		public void  Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b  ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Static class function; Self is passed through to the helper unchanged.
		/// </summary>
		[TMethod(MethodKind.mkClassFunction)]
		public static string  ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool  ClassNameIs(MetaClass Self, [In()] string  Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(MethodKind.mkClassFunction)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b  ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static Type  ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static bool  InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo  MethodAddress(MetaClass Self, [In()] string  AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(MethodKind.mkClassFunction)]
		public static string  MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Resolves a field by name on this instance through the helper.
		/// </summary>
		public object  FieldAddress([In()] string  AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void  Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Runs the untClasseEnviNFe unit type's static initializer before this class is first
		/// used; it has no effect once that initializer has already run.
		/// </summary>
		static TNFeInfNFeDetImpostoICMSICMS15()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
		}
	}
}
