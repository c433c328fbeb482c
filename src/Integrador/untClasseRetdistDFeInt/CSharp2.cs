namespace untClasseRetdistDFeInt
{
    using Elrevia.Delphi;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetdistDFeInt")]
    [XmlRoot(Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class retDistDFeInt : untClasseBase.TRetObjetoBase
    {
        internal string ftpAmb;
        
        internal string fverAplic;
        
        internal string fcStat;
        
        internal string fxMotivo;
        
        internal string fdhResp;
        
        internal string fultNSU;
        
        internal string fmaxNSU;
        
        internal retDistDFeIntLoteDistDFeInt floteDistDFeInt;
        
        internal string fversao;
        
        [Browsable(false)]
        public string tpAmb
        {
            get
            {
                string Result = ftpAmb;
                return Result;
            }
            set
            {
                ftpAmb = value;
            }
        }
        
        [Browsable(false)]
        public string verAplic
        {
            get
            {
                string Result = fverAplic;
                return Result;
            }
            set
            {
                fverAplic = value;
            }
        }
        
        [Browsable(false)]
        public string cStat
        {
            get
            {
                string Result = fcStat;
                return Result;
            }
            set
            {
                fcStat = value;
            }
        }
        
        [Browsable(false)]
        public string xMotivo
        {
            get
            {
                string Result = fxMotivo;
                return Result;
            }
            set
            {
                fxMotivo = value;
            }
        }
        
        [Browsable(false)]
        public string dhResp
        {
            get
            {
                string Result = fdhResp;
                return Result;
            }
            set
            {
                fdhResp = value;
            }
        }
        
        [Browsable(false)]
        [XmlElement(DataType="token")]
        public string ultNSU
        {
            get
            {
                string Result = fultNSU;
                return Result;
            }
            set
            {
                fultNSU = value;
            }
        }
        
        [Browsable(false)]
        [XmlElement(DataType="token")]
        public string maxNSU
        {
            get
            {
                string Result = fmaxNSU;
                return Result;
            }
            set
            {
                fmaxNSU = value;
            }
        }
        
        [Browsable(false)]
        public retDistDFeIntLoteDistDFeInt loteDistDFeInt
        {
            get
            {
                retDistDFeIntLoteDistDFeInt Result = floteDistDFeInt;
                return Result;
            }
            set
            {
                floteDistDFeInt = value;
            }
        }
        
        [Browsable(false)]
        [XmlAttribute()]
        public string versao
        {
            get
            {
                string Result = fversao;
                return Result;
            }
            set
            {
                fversao = value;
            }
        }

		static retDistDFeInt()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetdistDFeInt.Units.untClasseRetdistDFeInt).TypeHandle);
		}
    }
    
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetdistDFeInt")]
    public partial class retDistDFeIntLoteDistDFeInt
    {
        internal retDistDFeIntLoteDistDFeIntDocZip[] fdocZip;
        
        [Browsable(false)]
        [XmlElement("docZip")]
        public retDistDFeIntLoteDistDFeIntDocZip[] docZip
        {
            get
            {
                retDistDFeIntLoteDistDFeIntDocZip[] Result = fdocZip;
                return Result;
            }
            set
            {
                fdocZip = value;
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
        
        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
        }
        
        [TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
        }
        
        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
        }
        
        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		static retDistDFeIntLoteDistDFeInt()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetdistDFeInt.Units.untClasseRetdistDFeInt).TypeHandle);
		}
    }
    
    [Serializable()]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseRetdistDFeInt")]
    public partial class retDistDFeIntLoteDistDFeIntDocZip
    {
        internal string fnSU;
        
        internal string fschema;
        
        internal byte[] fvalue;
        
        [Browsable(false)]
        [XmlAttribute(DataType="token")]
        public string NSU
        {
            get
            {
                string Result = fnSU;
                return Result;
            }
            set
            {
                fnSU = value;
            }
        }
        
        [Browsable(false)]
        [XmlAttribute()]
        public string schema
        {
            get
            {
                string Result = fschema;
                return Result;
            }
            set
            {
                fschema = value;
            }
        }
        
        [Browsable(false)]
        [XmlText(DataType="base64Binary")]
        public byte[] Value
        {
            get
            {
                byte[] Result = fvalue;
                return Result;
            }
            set
            {
                fvalue = value;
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
        
        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(((__na21253d601aa31a4612b438b)(Self)));
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(((__na21253d601aa31a4612b438b)(Self)), Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(((__na21253d601aa31a4612b438b)(Self)));
        }
        
        [TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(((__na21253d601aa31a4612b438b)(Self)));
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(((__na21253d601aa31a4612b438b)(Self)), AClass);
        }
        
        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress(((__na21253d601aa31a4612b438b)(Self)), AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(((__na21253d601aa31a4612b438b)(Self)), ACode);
        }
        
        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		static retDistDFeIntLoteDistDFeIntDocZip()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetdistDFeInt.Units.untClasseRetdistDFeInt).TypeHandle);
		}
    }
}
