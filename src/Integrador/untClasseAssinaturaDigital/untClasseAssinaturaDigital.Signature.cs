namespace untClasseAssinaturaDigital
{
    using System.Xml.Serialization;
    using Elrevia.Delphi;

    #pragma warning disable 1591

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseAssinaturaDigital")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#", IsNullable=false)]
    public class SignatureType
    {
        internal SignedInfoType fsignedInfo;

        [System.ComponentModel.Browsable(false)]
        public SignedInfoType SignedInfo
        {
            get
            {
                SignedInfoType Result = this.fsignedInfo;;
                return Result;
            }
            set
            {
                this.fsignedInfo = value;
            }
        }

        internal SignatureValueType fsignatureValue;

        [System.ComponentModel.Browsable(false)]
        public SignatureValueType SignatureValue
        {
            get
            {
                SignatureValueType Result = this.fsignatureValue;;
                return Result;
            }
            set
            {
                this.fsignatureValue = value;
            }
        }

        internal KeyInfoType fkeyInfo;

        [System.ComponentModel.Browsable(false)]
        public KeyInfoType KeyInfo
        {
            get
            {
                KeyInfoType Result = this.fkeyInfo;;
                return Result;
            }
            set
            {
                this.fkeyInfo = value;
            }
        }

        internal string fid;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        [System.ComponentModel.Browsable(false)]
        public string Id
        {
            get
            {
                string Result = this.fid;;
                return Result;
            }
            set
            {
                this.fid = value;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static SignatureType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseAssinaturaDigital).TypeHandle);
        }
    }

    #pragma warning disable 1591

    [TUnitNameAttribute("untClasseAssinaturaDigital")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoType
    {
        internal SignedInfoTypeCanonicalizationMethod fcanonicalizationMethod;

        [System.ComponentModel.Browsable(false)]
        public SignedInfoTypeCanonicalizationMethod CanonicalizationMethod
        {
            get
            {
                SignedInfoTypeCanonicalizationMethod Result = this.fcanonicalizationMethod;;
                return Result;
            }
            set
            {
                this.fcanonicalizationMethod = value;
            }
        }

        internal SignedInfoTypeSignatureMethod fsignatureMethod;

        [System.ComponentModel.Browsable(false)]
        public SignedInfoTypeSignatureMethod SignatureMethod
        {
            get
            {
                SignedInfoTypeSignatureMethod Result = this.fsignatureMethod;;
                return Result;
            }
            set
            {
                this.fsignatureMethod = value;
            }
        }

        internal ReferenceType freference;

        [System.ComponentModel.Browsable(false)]
        public ReferenceType Reference
        {
            get
            {
                ReferenceType Result = this.freference;;
                return Result;
            }
            set
            {
                this.freference = value;
            }
        }

        internal string fid;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        [System.ComponentModel.Browsable(false)]
        public string Id
        {
            get
            {
                string Result = this.fid;;
                return Result;
            }
            set
            {
                this.fid = value;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static SignedInfoType()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseAssinaturaDigital).TypeHandle);
        }
    }

    #pragma warning disable 1591

    [TUnitNameAttribute("untClasseAssinaturaDigital")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoTypeCanonicalizationMethod
    {
        internal string falgorithm;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        [System.ComponentModel.Browsable(false)]
        public string Algorithm
        {
            get
            {
                string Result = this.falgorithm;;
                return Result;
            }
            set
            {
                this.falgorithm = value;
            }
        }

        internal SignedInfoTypeCanonicalizationMethod()
        {
            this.InitAlgorithm();
        }

        public void InitAlgorithm()
        {
            this.Algorithm = @"http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static SignedInfoTypeCanonicalizationMethod()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseAssinaturaDigital).TypeHandle);
        }
    }

    #pragma warning disable 1591

    [TUnitNameAttribute("untClasseAssinaturaDigital")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoTypeSignatureMethod
    {
        internal string falgorithm;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        [System.ComponentModel.Browsable(false)]
        public string Algorithm
        {
            get
            {
                string Result = this.falgorithm;;
                return Result;
            }
            set
            {
                this.falgorithm = value;
            }
        }

        internal SignedInfoTypeSignatureMethod()
        {
            this.InitAlgorithm();
        }

        public void InitAlgorithm()
        {
            this.Algorithm = @"http://www.w3.org/2000/09/xmldsig#rsa-sha1";
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static SignedInfoTypeSignatureMethod()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.untClasseAssinaturaDigital).TypeHandle);
        }
    }
}
