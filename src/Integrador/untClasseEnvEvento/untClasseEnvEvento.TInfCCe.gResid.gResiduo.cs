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
public partial class TEventoInfEventoDetEventogPerecimento
{
    
    internal string fnItem;
    
    internal string fvIBS;
    
    internal string fvCBS;
    
    internal TEventoInfEventoDetEventogPerecimentogControleEstoque fgControleEstoque;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.Browsable(false)]
    public string nItem
    {
          get { return fnItem; }
          set { fnItem = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vIBS
    {
          get { return fvIBS; }
          set { fvIBS = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vCBS
    {
          get { return fvCBS; }
          set { fvCBS = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public untClasseEnvEvento.TEventoInfEventoDetEventogPerecimentogControleEstoque gControleEstoque
    {
          get { return fgControleEstoque; }
          set { fgControleEstoque = value; }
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
    public static string ClassName(TEventoInfEventoDetEventogPerecimento.MetaClass Self)
    {
        return TObjectHelper.ClassName((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TEventoInfEventoDetEventogPerecimento.MetaClass Self, string Name)
    {
        return TObjectHelper.ClassNameIs((TClass)Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TEventoInfEventoDetEventogPerecimento.MetaClass Self)
    {
        return TObjectHelper.ClassParent((TClass)Self);
    }
    
    [TMethod(4u)]
    public static System.Type ClassInfo(TEventoInfEventoDetEventogPerecimento.MetaClass Self)
    {
        return TObjectHelper.ClassInfo((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(TEventoInfEventoDetEventogPerecimento.MetaClass Self, TClass AClass)
    {
        return TObjectHelper.InheritsFrom((TClass)Self, AClass);
    }
    
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TEventoInfEventoDetEventogPerecimento.MetaClass Self, string AName)
    {
        return TObjectHelper.MethodAddress((TClass)Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(TEventoInfEventoDetEventogPerecimento.MetaClass Self, System.Reflection.MemberInfo ACode)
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

    static TEventoInfEventoDetEventogPerecimento()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
    }

public TEventoInfEventoDetEventogPerecimento()
{
}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[TUnitName("untClasseEnvEvento")]
public partial class TEventoInfEventoDetEventogPerecimentogControleEstoque
{
    
    internal string fqPerecimento;
    
    internal string fuPerecimento;
    
    internal string fvIBS;
    
    internal string fvCBS;

    [System.ComponentModel.Browsable(false)]
    public string qPerecimento
    {
          get { return fqPerecimento; }
          set { fqPerecimento = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string uPerecimento
    {
          get { return fuPerecimento; }
          set { fuPerecimento = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vIBS
    {
          get { return fvIBS; }
          set { fvIBS = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vCBS
    {
          get { return fvCBS; }
          set { fvCBS = value; }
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
    public static string ClassName(TEventoInfEventoDetEventogPerecimentogControleEstoque.MetaClass Self)
    {
        return TObjectHelper.ClassName((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TEventoInfEventoDetEventogPerecimentogControleEstoque.MetaClass Self, string Name)
    {
        return TObjectHelper.ClassNameIs((TClass)Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TEventoInfEventoDetEventogPerecimentogControleEstoque.MetaClass Self)
    {
        return TObjectHelper.ClassParent((TClass)Self);
    }
    
    [TMethod(4u)]
    public static System.Type ClassInfo(TEventoInfEventoDetEventogPerecimentogControleEstoque.MetaClass Self)
    {
        return TObjectHelper.ClassInfo((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(TEventoInfEventoDetEventogPerecimentogControleEstoque.MetaClass Self, TClass AClass)
    {
        return TObjectHelper.InheritsFrom((TClass)Self, AClass);
    }
    
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TEventoInfEventoDetEventogPerecimentogControleEstoque.MetaClass Self, string AName)
    {
        return TObjectHelper.MethodAddress((TClass)Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(TEventoInfEventoDetEventogPerecimentogControleEstoque.MetaClass Self, System.Reflection.MemberInfo ACode)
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

    static TEventoInfEventoDetEventogPerecimentogControleEstoque()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
    }

public TEventoInfEventoDetEventogPerecimentogControleEstoque()
{
}
}

#pragma warning restore 1591
}
