namespace untClasseEnvEvento
{
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Windows.Forms;
    using System.Xml.Schema;
    using Elrevia.Delphi;
    using Elrevia.Delphi.System;
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [TUnitName("untClasseEnvEvento")]
    public partial class TEventoInfEventoDetEventogImobilizacaogControleEstoque
    {
        
        internal string fqImobilizado;
        
        internal string fuImobilizado;

        [System.ComponentModel.Browsable(false)]
        public string qImobilizado
        {
              get { return fqImobilizado; }
              set { fqImobilizado = value; }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string uImobilizado
        {
              get { return fuImobilizado; }
              set { fuImobilizado = value; }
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
        public static string ClassName(TEventoInfEventoDetEventogImobilizacaogControleEstoque.MetaClass Self)
        {
            return TObjectHelper.ClassName((TClass)Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(TEventoInfEventoDetEventogImobilizacaogControleEstoque.MetaClass Self, string Name)
        {
            return TObjectHelper.ClassNameIs((TClass)Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(TEventoInfEventoDetEventogImobilizacaogControleEstoque.MetaClass Self)
        {
            return TObjectHelper.ClassParent((TClass)Self);
        }
        
        [TMethod(4u)]
        public static System.Type ClassInfo(TEventoInfEventoDetEventogImobilizacaogControleEstoque.MetaClass Self)
        {
            return TObjectHelper.ClassInfo((TClass)Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(TEventoInfEventoDetEventogImobilizacaogControleEstoque.MetaClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom((TClass)Self, AClass);
        }
        
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TEventoInfEventoDetEventogImobilizacaogControleEstoque.MetaClass Self, string AName)
        {
            return TObjectHelper.MethodAddress((TClass)Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(TEventoInfEventoDetEventogImobilizacaogControleEstoque.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((TClass)Self, ACode);
        }
        
        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TEventoInfEventoDetEventogImobilizacaogControleEstoque()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
        }

public TEventoInfEventoDetEventogImobilizacaogControleEstoque()
{
}
}

#pragma warning restore 1591
}
