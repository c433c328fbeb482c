namespace untClasseSATCFe
{
  [System.Serializable]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCFe")]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public partial class envCFeCFeInfCFeObsFisco
  {
      public class lf : Elrevia.Delphi.TClass { public lf() : base(typeof(envCFeCFeInfCFeObsFisco).TypeHandle) { } }
    internal string fxTexto;
    
    internal string fxCampo;
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public string xTexto
    {
      get
      {
        string Result = this.fxTexto;
        return Result;
      }
      set
      {
        this.fxTexto = value;
      }
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string xCampo
    {
      get
      {
        string Result = this.fxCampo;
        return Result;
      }
      set
      {
        this.fxCampo = value;
      }
    }
    
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result = Elrevia.Delphi.TObjectHelper.ClassType(this);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static string ClassName(lf Self)
    {
      string Result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static bool ClassNameIs(lf Self, string Name)
    {
      bool Result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(lf Self)
    {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static System.Type ClassInfo(lf Self)
    {
      System.Type Result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static bool InheritsFrom(lf Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
    {
      bool Result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static System.Reflection.MemberInfo MethodAddress(lf Self, string AName)
    {
      System.Reflection.MemberInfo Result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(((byte)(4)))]
    public static string MethodName(lf Self, System.Reflection.MemberInfo ACode)
    {
      string Result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
      return Result;
    }
    
    public object FieldAddress(string AName)
    {
      object Result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      return Result;
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
  }
}

namespace untClasseSATCancelamento
{
  [System.Serializable]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseSATCancelamento")]
  [System.ComponentModel.DesignerCategory("code")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  [System.Xml.Serialization.XmlRootAttribute("CFeCanc", IsNullable = false)]
  public class cancCFeCFeCanc : untClasseBase.TObjetoBase
  {
    internal untClasseSATCancelamento.cancCFeCFeCancInfCFe finfCFe;
    
    internal System.Xml.XmlElement fany;
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public untClasseSATCancelamento.cancCFeCFeCancInfCFe infCFe
    {
      get
      {
        untClasseSATCancelamento.cancCFeCFeCancInfCFe Result = this.finfCFe;
        return Result;
      }
      set
      {
        this.finfCFe = value;
      }
    }
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    [System.ComponentModel.BrowsableAttribute(false)]
    public System.Xml.XmlElement Any
    {
      get
      {
        System.Xml.XmlElement Result = this.fany;
        return Result;
      }
      set
      {
        this.fany = value;
      }
    }
  }
}
