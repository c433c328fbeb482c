using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Elrevia.Delphi;
namespace untClasseAssinaturaDigital
{
	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
	[TUnitName("untClasseAssinaturaDigital")]
	[DesignerCategoryAttribute("code")]
	public partial class ReferenceType
	{
		#region Declarations defined in Interface section
		internal TransformType[] ftransforms;
		#endregion Declarations defined in Interface section

		[System.Xml.Serialization.XmlArrayItemAttribute("Transform", IsNullable=false)]
		[Browsable(false)]
		public TransformType[] Transforms
		{
		    get { return ftransforms; }
		    set { ftransforms = value; }
		}

		#region Declarations defined in Interface section
		internal ReferenceTypeDigestMethod fdigestMethod;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		public ReferenceTypeDigestMethod DigestMethod
		{
		    get { return fdigestMethod; }
		    set { fdigestMethod = value; }
		}

		#region Declarations defined in Interface section
		internal byte[] fdigestValue;
		#endregion Declarations defined in Interface section

		[System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		[Browsable(false)]
		public byte[] DigestValue
		{
		    get { return fdigestValue; }
		    set { fdigestValue = value; }
		}
		#region Declarations defined in Interface section
		internal string fid;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string Id
		{
		    get { return fid; }
		    set { fid = value; }
		}

		#region Declarations defined in Interface section
		internal string fuRI;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
		public string URI
		{
		    get { return fuRI; }
		    set { fuRI = value; }
		}

		#region Declarations defined in Interface section
		internal string ftype_;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlAttributeAttribute("Type", DataType="anyURI")]
		public string Type_
		{
		    get { return ftype_; }
		    set { ftype_ = value; }
		}

		#region Methods defined in Interface section

		public void Free() { TObjectHelper.Free(this);}

		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		// [ Virtual class methods ]
		[TMethod(4u)]
		public static string ClassName(fe Self) { return TObjectHelper.ClassName(Self);}

		[TMethod(4u)]
		public static bool ClassNameIs(fe Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name);}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(fe Self) { return TObjectHelper.ClassParent(Self);}

		[TMethod(4u)]
		public static Type ClassInfo(fe Self) { return TObjectHelper.ClassInfo(Self);}

		[TMethod(4u)]
		public static bool InheritsFrom(fe Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass);}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(fe Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName);}

		[TMethod(4u)]
		public static string MethodName(fe Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode);}

		// [ Object's methods ]
		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName);}

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message);}
		#endregion Methods defined in Interface section

		static ReferenceType() {
		  RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
		}
	}

	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
	[TUnitName("untClasseAssinaturaDigital")]
	[DesignerCategoryAttribute("code")]
	public partial class TransformType
	{
		#region Declarations defined in Interface section
		internal string[] fxPath;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute("XPath")]
		public string[] XPath
		{
		    get { return fxPath; }
		    set { fxPath = value; }
		}

		#region Declarations defined in Interface section
		internal string falgorithm;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlAttributeAttribute]
		public string Algorithm
		{
		    get { return falgorithm; }
		    set { falgorithm = value; }
		}

		#region Methods defined in Interface section

		public void Free() { TObjectHelper.Free(this);}

		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		// [ Virtual class methods ]
		[TMethod(4u)]
		public static string ClassName(TransformType.ff Self) { return TObjectHelper.ClassName(Self);}

		[TMethod(4u)]
		public static bool ClassNameIs(TransformType.ff Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name);}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(TransformType.ff Self) { return TObjectHelper.ClassParent(Self);}

		[TMethod(4u)]
		public static Type ClassInfo(TransformType.ff Self) { return TObjectHelper.ClassInfo(Self);}

		[TMethod(4u)]
		public static bool InheritsFrom(TransformType.ff Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass);}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TransformType.ff Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName);}

		[TMethod(4u)]
		public static string MethodName(TransformType.ff Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode);}

		// [ Object's methods ]
		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName);}

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message);}
		#endregion Methods defined in Interface section

		static TransformType() {
		  RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
		}
	}

	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
	[TUnitName("untClasseAssinaturaDigital")]
	[DesignerCategoryAttribute("code")]
	public partial class ReferenceTypeDigestMethod
	{
		#region Declarations defined in Interface section
		internal string falgorithm;
		#endregion Declarations defined in Interface section

		internal ReferenceTypeDigestMethod()
		{
		  SetDefaultAlgorithm();
		}
		[Browsable(false)]
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
		public string Algorithm
		{
		    get { return falgorithm; }
		    set { falgorithm = value; }
		}

		public void SetDefaultAlgorithm()
		{
		  Algorithm = "http://www.w3.org/2000/09/xmldsig#sha1";
		}

		#region Methods defined in Interface section

		public void Free() { TObjectHelper.Free(this);}

		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		// [ Virtual class methods ]
		[TMethod(4u)]
		public static string ClassName(ReferenceTypeDigestMethod.fg Self) { return TObjectHelper.ClassName(Self);}

		[TMethod(4u)]
		public static bool ClassNameIs(ReferenceTypeDigestMethod.fg Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name);}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(ReferenceTypeDigestMethod.fg Self) { return TObjectHelper.ClassParent(Self);}

		[TMethod(4u)]
		public static Type ClassInfo(ReferenceTypeDigestMethod.fg Self) { return TObjectHelper.ClassInfo(Self);}

		[TMethod(4u)]
		public static bool InheritsFrom(ReferenceTypeDigestMethod.fg Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass);}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ReferenceTypeDigestMethod.fg Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName);}

		[TMethod(4u)]
		public static string MethodName(ReferenceTypeDigestMethod.fg Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode);}

		// [ Object's methods ]
		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName);}

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message);}
		#endregion Methods defined in Interface section

		static ReferenceTypeDigestMethod() {
		  RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
		}
	}

	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
	[TUnitName("untClasseAssinaturaDigital")]
	[DesignerCategoryAttribute("code")]
	public partial class SignatureValueType
	{
		#region Declarations defined in Interface section
		internal string fid;
		#endregion Declarations defined in Interface section

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		[Browsable(false)]
		public string Id
		{
		    get { return fid; }
		    set { fid = value; }
		}

		#region Declarations defined in Interface section
		internal byte[] fvalue;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
		public byte[] Value
		{
		    get { return fvalue; }
		    set { fvalue = value; }
		}

		#region Methods defined in Interface section

		public void Free() { TObjectHelper.Free(this);}

		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		// [ Virtual class methods ]
		[TMethod(4u)]
		public static string ClassName(SignatureValueType.fh Self) { return TObjectHelper.ClassName(Self);}

		[TMethod(4u)]
		public static bool ClassNameIs(SignatureValueType.fh Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name);}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(SignatureValueType.fh Self) { return TObjectHelper.ClassParent(Self);}

		[TMethod(4u)]
		public static Type ClassInfo(SignatureValueType.fh Self) { return TObjectHelper.ClassInfo(Self);}

		[TMethod(4u)]
		public static bool InheritsFrom(SignatureValueType.fh Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass);}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(SignatureValueType.fh Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName);}

		[TMethod(4u)]
		public static string MethodName(SignatureValueType.fh Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode);}

		// [ Object's methods ]
		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName);}

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message);}
		#endregion Methods defined in Interface section

		static SignatureValueType() {
		  RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
		}
	}

	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
	[TUnitName("untClasseAssinaturaDigital")]
	[DesignerCategoryAttribute("code")]
	public partial class KeyInfoType
	{
		#region Declarations defined in Interface section
		internal X509DataType fx509Data;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		public X509DataType X509Data
		{
		    get { return fx509Data; }
		    set { fx509Data = value; }
		}

		#region Declarations defined in Interface section
		internal string fid;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string Id
		{
		    get { return fid; }
		    set { fid = value; }
		}

		#region Methods defined in Interface section

		public void Free() { TObjectHelper.Free(this);}

		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		// [ Virtual class methods ]
		[TMethod(4u)]
		public static string ClassName(KeyInfoType.fi Self) { return TObjectHelper.ClassName(Self);}

		[TMethod(4u)]
		public static bool ClassNameIs(KeyInfoType.fi Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name);}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(KeyInfoType.fi Self) { return TObjectHelper.ClassParent(Self);}

		[TMethod(4u)]
		public static Type ClassInfo(KeyInfoType.fi Self) { return TObjectHelper.ClassInfo(Self);}

		[TMethod(4u)]
		public static bool InheritsFrom(KeyInfoType.fi Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass);}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(KeyInfoType.fi Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName);}

		[TMethod(4u)]
		public static string MethodName(KeyInfoType.fi Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode);}

		// [ Object's methods ]
		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName);}

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message);}
		#endregion Methods defined in Interface section

		static KeyInfoType() {
		  RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
		}
	}

	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
	[TUnitName("untClasseAssinaturaDigital")]
	[DesignerCategoryAttribute("code")]
	public partial class X509DataType
	{
		#region Declarations defined in Interface section
		internal byte[] fx509Certificate;
		#endregion Declarations defined in Interface section

		[Browsable(false)]
		[System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
		public byte[] X509Certificate
		{
		    get { return fx509Certificate; }
		    set { fx509Certificate = value; }
		}

		#region Methods defined in Interface section

		public void Free() { TObjectHelper.Free(this);}

		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }

		// [ Virtual class methods ]
		[TMethod(4u)]
		public static string ClassName(X509DataType.fj Self) { return TObjectHelper.ClassName(Self);}

		[TMethod(4u)]
		public static bool ClassNameIs(X509DataType.fj Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name);}

		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(X509DataType.fj Self) { return TObjectHelper.ClassParent(Self);}

		[TMethod(4u)]
		public static Type ClassInfo(X509DataType.fj Self) { return TObjectHelper.ClassInfo(Self);}

		[TMethod(4u)]
		public static bool InheritsFrom(X509DataType.fj Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass);}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(X509DataType.fj Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName);}

		[TMethod(4u)]
		public static string MethodName(X509DataType.fj Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode);}

		// [ Object's methods ]
		public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName);}

		public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message);}
		#endregion Methods defined in Interface section

		static X509DataType() {
		  RuntimeHelpers.RunClassConstructor(typeof(untClasseAssinaturaDigital.Units.untClasseAssinaturaDigital).TypeHandle);
		}
	}
}
