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
public partial class TEventoInfEventoDetEventogConsumoComb
{
    
    internal string fnItem;
    
    internal string fvIBS;
    
    internal string fvCBS;
    
    internal TEventoInfEventoDetEventogConsumoCombgControleEstoque fgControleEstoque;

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
    public untClasseEnvEvento.TEventoInfEventoDetEventogConsumoCombgControleEstoque gControleEstoque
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
    public static string ClassName(TEventoInfEventoDetEventogConsumoComb.MetaClass Self)
    {
        return TObjectHelper.ClassName((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TEventoInfEventoDetEventogConsumoComb.MetaClass Self, string Name)
    {
        return TObjectHelper.ClassNameIs((TClass)Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TEventoInfEventoDetEventogConsumoComb.MetaClass Self)
    {
        return TObjectHelper.ClassParent((TClass)Self);
    }
    
    [TMethod(4u)]
    public static System.Type ClassInfo(TEventoInfEventoDetEventogConsumoComb.MetaClass Self)
    {
        return TObjectHelper.ClassInfo((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(TEventoInfEventoDetEventogConsumoComb.MetaClass Self, TClass AClass)
    {
        return TObjectHelper.InheritsFrom((TClass)Self, AClass);
    }
    
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TEventoInfEventoDetEventogConsumoComb.MetaClass Self, string AName)
    {
        return TObjectHelper.MethodAddress((TClass)Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(TEventoInfEventoDetEventogConsumoComb.MetaClass Self, System.Reflection.MemberInfo ACode)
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

    static TEventoInfEventoDetEventogConsumoComb()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
    }

public TEventoInfEventoDetEventogConsumoComb()
{
}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
[TUnitName("untClasseEnvEvento")]
public partial class TEventoInfEventoDetEventogConsumoCombgControleEstoque
{
    
    internal string fqComb;
    
    internal string fuComb;

    [System.ComponentModel.Browsable(false)]
    public string qComb
    {
          get { return fqComb; }
          set { fqComb = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string uComb
    {
          get { return fuComb; }
          set { fuComb = value; }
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
    public static string ClassName(TEventoInfEventoDetEventogConsumoCombgControleEstoque.MetaClass Self)
    {
        return TObjectHelper.ClassName((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TEventoInfEventoDetEventogConsumoCombgControleEstoque.MetaClass Self, string Name)
    {
        return TObjectHelper.ClassNameIs((TClass)Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TEventoInfEventoDetEventogConsumoCombgControleEstoque.MetaClass Self)
    {
        return TObjectHelper.ClassParent((TClass)Self);
    }
    
    [TMethod(4u)]
    public static System.Type ClassInfo(TEventoInfEventoDetEventogConsumoCombgControleEstoque.MetaClass Self)
    {
        return TObjectHelper.ClassInfo((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(TEventoInfEventoDetEventogConsumoCombgControleEstoque.MetaClass Self, TClass AClass)
    {
        return TObjectHelper.InheritsFrom((TClass)Self, AClass);
    }
    
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TEventoInfEventoDetEventogConsumoCombgControleEstoque.MetaClass Self, string AName)
    {
        return TObjectHelper.MethodAddress((TClass)Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(TEventoInfEventoDetEventogConsumoCombgControleEstoque.MetaClass Self, System.Reflection.MemberInfo ACode)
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

    static TEventoInfEventoDetEventogConsumoCombgControleEstoque()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
    }

public TEventoInfEventoDetEventogConsumoCombgControleEstoque()
{
}
}

#pragma warning restore 1591
}
