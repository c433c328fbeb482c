#pragma warning disable 1591

namespace untClasseAssinaturaDigital
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [TUnitName("untClasseAssinaturaDigital")]
    public partial class ReferenceType
    {
        public class fe : Elrevia.Delphi.TClass { public fe() : base(typeof(ReferenceType).TypeHandle) { } }
        internal TransformType[] ftransforms;

        internal ReferenceTypeDigestMethod fdigestMethod;

        internal byte[] fdigestValue;

        internal string fid;

        internal string fuRI;

        internal string ftype_;

        [System.Xml.Serialization.XmlArrayItemAttribute("Transform", IsNullable=false)]
        [Browsable(false)]
        public TransformType[] Transforms
        {
            get { 
                    return this.ftransforms; }
            set { this.ftransforms = value; }
        }

        [Browsable(false)]
        public ReferenceTypeDigestMethod DigestMethod
        {
            get { 
                    return this.fdigestMethod; }
            set { this.fdigestMethod = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [Browsable(false)]
        public byte[] DigestValue
        {
            get { 
                    return this.fdigestValue; }
            set { this.fdigestValue = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        [Browsable(false)]
        public string Id
        {
            get { 
                    return this.fid; }
            set { this.fid = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        [Browsable(false)]
        public string URI
        {
            get { 
                    return this.fuRI; }
            set { this.fuRI = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("Type", DataType="anyURI")]
        [Browsable(false)]
        public string Type_
        {
            get { 
                    return this.ftype_; }
            set { this.ftype_ = value; }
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

        [TMethod(4)]
        public static string ClassName(fe Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(fe Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(fe Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static System.Type ClassInfo(fe Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(fe Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(fe Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(fe Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [TUnitName("untClasseAssinaturaDigital")]
    public partial class TransformType
    {
        public class ff : Elrevia.Delphi.TClass { public ff() : base(typeof(TransformType).TypeHandle) { } }
        internal string[] fxPath;

        internal string falgorithm;

        [System.Xml.Serialization.XmlElementAttribute("XPath")]
        [Browsable(false)]
        public string[] XPath
        {
            get { 
                    return this.fxPath; }
            set { this.fxPath = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Browsable(false)]
        public string Algorithm
        {
            get { 
                    return this.falgorithm; }
            set { this.falgorithm = value; }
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

        [TMethod(4)]
        public static string ClassName(ff Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(ff Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(ff Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static System.Type ClassInfo(ff Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(ff Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(ff Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(ff Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [TUnitName("untClasseAssinaturaDigital")]
    public partial class ReferenceTypeDigestMethod
    {
        public class fg : Elrevia.Delphi.TClass { public fg() : base(typeof(ReferenceTypeDigestMethod).TypeHandle) { } }
        internal string falgorithm;

        internal ReferenceTypeDigestMethod()
        {
            SetDefaults();
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        [Browsable(false)]
        public string Algorithm
        {
            get { 
                    return this.falgorithm; }
            set { this.falgorithm = value; }
        }

        public void SetDefaults()
        {
            Algorithm = "http://www.w3.org/2000/09/xmldsig#sha1";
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

        [TMethod(4)]
        public static string ClassName(fg Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(fg Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(fg Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static System.Type ClassInfo(fg Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(fg Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(fg Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(fg Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [TUnitName("untClasseAssinaturaDigital")]
    public partial class SignatureValueType
    {
        public class fh : Elrevia.Delphi.TClass { public fh() : base(typeof(SignatureValueType).TypeHandle) { } }
        internal string fid;

        internal byte[] fvalue;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        [Browsable(false)]
        public string Id
        {
            get { 
                    return this.fid; }
            set { this.fid = value; }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        [Browsable(false)]
        public byte[] Value
        {
            get { 
                    return this.fvalue; }
            set { this.fvalue = value; }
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

        [TMethod(4)]
        public static string ClassName(fh Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(fh Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(fh Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static System.Type ClassInfo(fh Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(fh Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(fh Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(fh Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [TUnitName("untClasseAssinaturaDigital")]
    public partial class KeyInfoType
    {
        public class fi : Elrevia.Delphi.TClass { public fi() : base(typeof(KeyInfoType).TypeHandle) { } }
        internal X509DataType fx509Data;

        internal string fid;

        [Browsable(false)]
        public X509DataType X509Data
        {
            get { 
                    return this.fx509Data; }
            set { this.fx509Data = value; }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        [Browsable(false)]
        public string Id
        {
            get { 
                    return this.fid; }
            set { this.fid = value; }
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

        [TMethod(4)]
        public static string ClassName(fi Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(fi Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(fi Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static System.Type ClassInfo(fi Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(fi Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(fi Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(fi Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [TUnitName("untClasseAssinaturaDigital")]
    public partial class X509DataType
    {
        public class fj : Elrevia.Delphi.TClass { public fj() : base(typeof(X509DataType).TypeHandle) { } }
        internal byte[] fx509Certificate;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        [Browsable(false)]
        public byte[] X509Certificate
        {
            get { 
                    return this.fx509Certificate; }
            set { this.fx509Certificate = value; }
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

        [TMethod(4)]
        public static string ClassName(fj Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(fj Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(fj Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static System.Type ClassInfo(fj Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(fj Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(fj Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(fj Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}

#pragma warning restore 1591
