namespace untClasseDistDFeInt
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
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseDistDFeInt")]
    public partial class distDFeIntDistNSU
    {
        internal string fultNSU;
        
        [XmlElement(DataType="token")]
        [Browsable(false)]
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

		static distDFeIntDistNSU()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseDistDFeInt.Units.untClasseDistDFeInt).TypeHandle);
		}
    }
}
