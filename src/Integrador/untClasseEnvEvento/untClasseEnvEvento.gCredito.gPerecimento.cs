using System;
namespace untClasseEnvEvento
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    public partial class
    TEventoInfEventoDetEventogImobilizacaogControleEstoque
    {
        public class gw : Elrevia.Delphi.TClass { public gw() : base(typeof(TEventoInfEventoDetEventogImobilizacaogControleEstoque).TypeHandle) { } }
        internal string fqImobilizado;
        internal string fuImobilizado;
        [System.ComponentModel.Browsable(false)]
        public string qImobilizado
        {
            get
            {
                string y = this.fqImobilizado;
                return y;
            }
            set
            {
                this.fqImobilizado = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string uImobilizado
        {
            get
            {
                string y = this.fuImobilizado;
                return y;
            }
            set
            {
                this.fuImobilizado = value;
            }
        }
        public void
        Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassType()
        {
            return (Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassType(this));
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        ClassName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gw Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        ClassNameIs(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gw Self,
        [System.Runtime.InteropServices.InAttribute()] string
        Name
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassParent(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gw Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type
        ClassInfo(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gw Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        InheritsFrom(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gw Self,
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] Elrevia.Delphi.__na21253d601aa31a4612b438b
        AClass
        )
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo
        MethodAddress(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gw Self,
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        MethodName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gw Self,
        System.Reflection.MemberInfo
        ACode
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object
        FieldAddress(
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void
        Dispatch(
        ref Object
        Message
        )
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        static TEventoInfEventoDetEventogImobilizacaogControleEstoque()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
        }
    }
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    public partial class TEventoInfEventoDetEventogConsumoComb
    {
        public class gx : Elrevia.Delphi.TClass { public gx() : base(typeof(TEventoInfEventoDetEventogConsumoComb).TypeHandle) { } }
        internal string fnItem;
        internal string fvIBS;
        internal string fvCBS;
        internal untClasseEnvEvento.TEventoInfEventoDetEventogConsumoCombgControleEstoque fgControleEstoque;
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlAttribute()]
        public string nItem
        {
            get
            {
                string y = this.fnItem;
                return y;
            }
            set
            {
                this.fnItem = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vIBS
        {
            get
            {
                string y = this.fvIBS;
                return y;
            }
            set
            {
                this.fvIBS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCBS
        {
            get
            {
                string y = this.fvCBS;
                return y;
            }
            set
            {
                this.fvCBS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public untClasseEnvEvento.TEventoInfEventoDetEventogConsumoCombgControleEstoque gControleEstoque
        {
            get
            {
                untClasseEnvEvento.TEventoInfEventoDetEventogConsumoCombgControleEstoque y = this.fgControleEstoque;
                return y;
            }
            set
            {
                this.fgControleEstoque = value;
            }
        }
        public void
        Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassType()
        {
            return (Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassType(this));
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        ClassName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gx Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        ClassNameIs(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gx Self,
        [System.Runtime.InteropServices.InAttribute()] string
        Name
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassParent(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gx Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type
        ClassInfo(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gx Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        InheritsFrom(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gx Self,
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] Elrevia.Delphi.__na21253d601aa31a4612b438b
        AClass
        )
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo
        MethodAddress(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gx Self,
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        MethodName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gx Self,
        System.Reflection.MemberInfo
        ACode
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object
        FieldAddress(
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void
        Dispatch(
        ref Object
        Message
        )
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        static TEventoInfEventoDetEventogConsumoComb()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
        }
    }
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    public partial class
    TEventoInfEventoDetEventogConsumoCombgControleEstoque
    {
        public class gy : Elrevia.Delphi.TClass { public gy() : base(typeof(TEventoInfEventoDetEventogConsumoCombgControleEstoque).TypeHandle) { } }
        internal string fqComb;
        internal string fuComb;
        [System.ComponentModel.Browsable(false)]
        public string qComb
        {
            get
            {
                string y = this.fqComb;
                return y;
            }
            set
            {
                this.fqComb = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string uComb
        {
            get
            {
                string y = this.fuComb;
                return y;
            }
            set
            {
                this.fuComb = value;
            }
        }
        public void
        Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassType()
        {
            return (Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassType(this));
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        ClassName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gy Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        ClassNameIs(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gy Self,
        [System.Runtime.InteropServices.InAttribute()] string
        Name
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassParent(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gy Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type
        ClassInfo(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gy Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        InheritsFrom(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gy Self,
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] Elrevia.Delphi.__na21253d601aa31a4612b438b
        AClass
        )
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo
        MethodAddress(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gy Self,
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        MethodName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gy Self,
        System.Reflection.MemberInfo
        ACode
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object
        FieldAddress(
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void
        Dispatch(
        ref Object
        Message
        )
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        static TEventoInfEventoDetEventogConsumoCombgControleEstoque()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
        }
    }
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    public partial class TEventoInfEventoDetEventogCredito
    {
        public class gz : Elrevia.Delphi.TClass { public gz() : base(typeof(TEventoInfEventoDetEventogCredito).TypeHandle) { } }
        internal string fnItem;
        internal string fvCredIBS;
        internal string fvCredCBS;
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlAttribute()]
        public string nItem
        {
            get
            {
                string y = this.fnItem;
                return y;
            }
            set
            {
                this.fnItem = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCredIBS
        {
            get
            {
                string y = this.fvCredIBS;
                return y;
            }
            set
            {
                this.fvCredIBS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCredCBS
        {
            get
            {
                string y = this.fvCredCBS;
                return y;
            }
            set
            {
                this.fvCredCBS = value;
            }
        }
        public void
        Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassType()
        {
            return (Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassType(this));
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        ClassName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gz Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        ClassNameIs(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gz Self,
        [System.Runtime.InteropServices.InAttribute()] string
        Name
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassParent(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gz Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type
        ClassInfo(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gz Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        InheritsFrom(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gz Self,
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] Elrevia.Delphi.__na21253d601aa31a4612b438b
        AClass
        )
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo
        MethodAddress(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gz Self,
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        MethodName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] gz Self,
        System.Reflection.MemberInfo
        ACode
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object
        FieldAddress(
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void
        Dispatch(
        ref Object
        Message
        )
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        static TEventoInfEventoDetEventogCredito()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
        }
    }
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    public partial class TEventoInfEventoDetEventogPerecimento
    {
        public class ha : Elrevia.Delphi.TClass { public ha() : base(typeof(TEventoInfEventoDetEventogPerecimento).TypeHandle) { } }
        internal string fnItem;
        internal string fvIBS;
        internal string fvCBS;
        internal untClasseEnvEvento.TEventoInfEventoDetEventogPerecimentogControleEstoque fgControleEstoque;
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlAttribute()]
        public string nItem
        {
            get
            {
                string y = this.fnItem;
                return y;
            }
            set
            {
                this.fnItem = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vIBS
        {
            get
            {
                string y = this.fvIBS;
                return y;
            }
            set
            {
                this.fvIBS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCBS
        {
            get
            {
                string y = this.fvCBS;
                return y;
            }
            set
            {
                this.fvCBS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public untClasseEnvEvento.TEventoInfEventoDetEventogPerecimentogControleEstoque gControleEstoque
        {
            get
            {
                untClasseEnvEvento.TEventoInfEventoDetEventogPerecimentogControleEstoque y = this.fgControleEstoque;
                return y;
            }
            set
            {
                this.fgControleEstoque = value;
            }
        }
        public void
        Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassType()
        {
            return (Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassType(this));
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        ClassName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] ha Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        ClassNameIs(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] ha Self,
        [System.Runtime.InteropServices.InAttribute()] string
        Name
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassParent(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] ha Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type
        ClassInfo(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] ha Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        InheritsFrom(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] ha Self,
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] Elrevia.Delphi.__na21253d601aa31a4612b438b
        AClass
        )
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo
        MethodAddress(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] ha Self,
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        MethodName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] ha Self,
        System.Reflection.MemberInfo
        ACode
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object
        FieldAddress(
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void
        Dispatch(
        ref Object
        Message
        )
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        static TEventoInfEventoDetEventogPerecimento()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
        }
    }
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    public partial class
    TEventoInfEventoDetEventogPerecimentogControleEstoque
    {
        public class hb : Elrevia.Delphi.TClass { public hb() : base(typeof(TEventoInfEventoDetEventogPerecimentogControleEstoque).TypeHandle) { } }
        internal string fqPerecimento;
        internal string fuPerecimento;
        internal string fvIBS;
        internal string fvCBS;
        [System.ComponentModel.Browsable(false)]
        public string qPerecimento
        {
            get
            {
                string y = this.fqPerecimento;
                return y;
            }
            set
            {
                this.fqPerecimento = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string uPerecimento
        {
            get
            {
                string y = this.fuPerecimento;
                return y;
            }
            set
            {
                this.fuPerecimento = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vIBS
        {
            get
            {
                string y = this.fvIBS;
                return y;
            }
            set
            {
                this.fvIBS = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string vCBS
        {
            get
            {
                string y = this.fvCBS;
                return y;
            }
            set
            {
                this.fvCBS = value;
            }
        }
        public void
        Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassType()
        {
            return (Elrevia.Delphi.__na21253d601aa31a4612b438b)(Elrevia.Delphi.TObjectHelper.ClassType(this));
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        ClassName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] hb Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        ClassNameIs(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] hb Self,
        [System.Runtime.InteropServices.InAttribute()] string
        Name
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b
        ClassParent(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] hb Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Type
        ClassInfo(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] hb Self
        )
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static bool
        InheritsFrom(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] hb Self,
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] Elrevia.Delphi.__na21253d601aa31a4612b438b
        AClass
        )
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo
        MethodAddress(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] hb Self,
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [Elrevia.Delphi.TMethodAttribute(4)]
        public static string
        MethodName(
        [Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))] hb Self,
        System.Reflection.MemberInfo
        ACode
        )
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object
        FieldAddress(
        [System.Runtime.InteropServices.InAttribute()] string
        AName
        )
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void
        Dispatch(
        ref Object
        Message
        )
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        static TEventoInfEventoDetEventogPerecimentogControleEstoque()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
        }
    }
}
