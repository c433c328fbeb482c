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
public partial class TEventoInfEventoDetEventogCredito
{
    
    internal string fnItem;
    
    internal string fvCredIBS;
    
    internal string fvCredCBS;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.Browsable(false)]
    public string nItem
    {
          get { return fnItem; }
          set { fnItem = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vCredIBS
    {
          get { return fvCredIBS; }
          set { fvCredIBS = value; }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vCredCBS
    {
          get { return fvCredCBS; }
          set { fvCredCBS = value; }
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
    public static string ClassName(TEventoInfEventoDetEventogCredito.MetaClass Self)
    {
        return TObjectHelper.ClassName((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(TEventoInfEventoDetEventogCredito.MetaClass Self, string Name)
    {
        return TObjectHelper.ClassNameIs((TClass)Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TEventoInfEventoDetEventogCredito.MetaClass Self)
    {
        return TObjectHelper.ClassParent((TClass)Self);
    }
    
    [TMethod(4u)]
    public static System.Type ClassInfo(TEventoInfEventoDetEventogCredito.MetaClass Self)
    {
        return TObjectHelper.ClassInfo((TClass)Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(TEventoInfEventoDetEventogCredito.MetaClass Self, TClass AClass)
    {
        return TObjectHelper.InheritsFrom((TClass)Self, AClass);
    }
    
    [TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TEventoInfEventoDetEventogCredito.MetaClass Self, string AName)
    {
        return TObjectHelper.MethodAddress((TClass)Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(TEventoInfEventoDetEventogCredito.MetaClass Self, System.Reflection.MemberInfo ACode)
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

    static TEventoInfEventoDetEventogCredito()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
    }

public TEventoInfEventoDetEventogCredito()
{
}
}

#pragma warning restore 1591
}
