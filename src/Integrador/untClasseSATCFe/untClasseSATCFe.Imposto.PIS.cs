using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.ComponentModel;
using Elrevia.Delphi;
namespace untClasseSATCFe
{
  [Serializable()]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [TUnitNameAttribute("untClasseSATCFe")]
  public partial class envCFeCFeInfCFeDetImposto
  {
      public class __ref_Self : Elrevia.Delphi.TClass { public __ref_Self() : base(typeof(envCFeCFeInfCFeDetImposto).TypeHandle) { } }
    
    internal string fvItem12741;
    
    internal object fitem;
    
    internal envCFeCFeInfCFeDetImpostoPIS fpIS;
    
    internal envCFeCFeInfCFeDetImpostoPISST fpISST;
    
    internal envCFeCFeInfCFeDetImpostoCOFINS fcOFINS;
    
    internal envCFeCFeInfCFeDetImpostoCOFINSST fcOFINSST;
    
    internal void SetvItem12741(string vItem12741)
    {
      this.fvItem12741 = untTrataStrings.Units.untTrataStrings.VerificaNulo(
          untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vItem12741));
    }

    [Browsable(false)]
    public string vItem12741
    {
      get
      {
        global::System.String Result = this.fvItem12741;
        return Result;
      }
      set
      {
        this.SetvItem12741(value);
      }
    }
    
    [XmlElement("ICMS", typeof(envCFeCFeInfCFeDetImpostoICMS))]
    [XmlElement("ISSQN", typeof(envCFeCFeInfCFeDetImpostoISSQN))]
    [Browsable(false)]
    public object Item
    {
      get
      {
        global::System.Object Result = this.fitem;
        return Result;
      }
      set
      {
        this.fitem = value;
      }
    }
    
    [Browsable(false)]
    public envCFeCFeInfCFeDetImpostoPIS PIS
    {
      get
      {
        global::untClasseSATCFe.envCFeCFeInfCFeDetImpostoPIS Result = this.fpIS;
        return Result;
      }
      set
      {
        this.fpIS = value;
      }
    }
    
    [Browsable(false)]
    public envCFeCFeInfCFeDetImpostoPISST PISST
    {
      get
      {
        global::untClasseSATCFe.envCFeCFeInfCFeDetImpostoPISST Result = this.fpISST;
        return Result;
      }
      set
      {
        this.fpISST = value;
      }
    }
    
    [Browsable(false)]
    public envCFeCFeInfCFeDetImpostoCOFINS COFINS
    {
      get
      {
        global::untClasseSATCFe.envCFeCFeInfCFeDetImpostoCOFINS Result = this.fcOFINS;
        return Result;
      }
      set
      {
        this.fcOFINS = value;
      }
    }
    
    [Browsable(false)]
    public envCFeCFeInfCFeDetImpostoCOFINSST COFINSST
    {
      get
      {
        global::untClasseSATCFe.envCFeCFeInfCFeDetImpostoCOFINSST Result = this.fcOFINSST;
        return Result;
      }
      set
      {
        this.fcOFINSST = value;
      }
    }
    #region delphi
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(TTypeMarker))]
    public Elrevia.Delphi.TTypeMarker ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [TMethod(4u)]
    public static string ClassName(envCFeCFeInfCFeDetImposto.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(envCFeCFeInfCFeDetImposto.@__ref_Self Self, [In()] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TTypeMarker))]
    public static Elrevia.Delphi.TTypeMarker ClassParent(envCFeCFeInfCFeDetImposto.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4u)]
    public static global::System.Type ClassInfo(envCFeCFeInfCFeDetImposto.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(envCFeCFeInfCFeDetImposto.@__ref_Self Self, Elrevia.Delphi.TTypeMarker AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImposto.@__ref_Self Self, [In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(envCFeCFeInfCFeDetImposto.@__ref_Self Self, global::System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    #endregion
    
    static envCFeCFeInfCFeDetImposto()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
    public envCFeCFeInfCFeDetImposto()
    {
    }
  }
  
  [Serializable()]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [TUnitNameAttribute("untClasseSATCFe")]
  public partial class envCFeCFeInfCFeDetImpostoPIS
  {
      public class __ref_Self : Elrevia.Delphi.TClass { public __ref_Self() : base(typeof(envCFeCFeInfCFeDetImpostoPIS).TypeHandle) { } }
    
    internal object fitem;
    
    [Browsable(false)]
    [XmlElement("PISNT", typeof(envCFeCFeInfCFeDetImpostoPISPISNT))]
    [XmlElement("PISOutr", typeof(envCFeCFeInfCFeDetImpostoPISPISOutr))]
    [XmlElement("PISAliq", typeof(envCFeCFeInfCFeDetImpostoPISPISAliq))]
    [XmlElement("PISQtde", typeof(envCFeCFeInfCFeDetImpostoPISPISQtde))]
    [XmlElement("PISSN", typeof(envCFeCFeInfCFeDetImpostoPISPISSN))]
    public object Item
    {
      get
      {
        global::System.Object Result = this.fitem;
        return Result;
      }
      set
      {
        this.fitem = value;
      }
    }
    #region delphi
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(TTypeMarker))]
    public Elrevia.Delphi.TTypeMarker ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [TMethod(4u)]
    public static string ClassName(envCFeCFeInfCFeDetImpostoPIS.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoPIS.@__ref_Self Self, [In()] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TTypeMarker))]
    public static Elrevia.Delphi.TTypeMarker ClassParent(envCFeCFeInfCFeDetImpostoPIS.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4u)]
    public static global::System.Type ClassInfo(envCFeCFeInfCFeDetImpostoPIS.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoPIS.@__ref_Self Self, Elrevia.Delphi.TTypeMarker AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoPIS.@__ref_Self Self, [In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(envCFeCFeInfCFeDetImpostoPIS.@__ref_Self Self, global::System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    #endregion
    
    static envCFeCFeInfCFeDetImpostoPIS()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
    public envCFeCFeInfCFeDetImpostoPIS()
    {
    }
  }
  
  [Serializable()]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [TUnitNameAttribute("untClasseSATCFe")]
  public partial class envCFeCFeInfCFeDetImpostoPISPISAliq
  {
      public class __ref_Self : Elrevia.Delphi.TClass { public __ref_Self() : base(typeof(envCFeCFeInfCFeDetImpostoPISPISAliq).TypeHandle) { } }
    
    internal string fcST;
    
    internal string fvBC;
    
    internal string fpPIS;
    
    internal string fvPIS;

    [Browsable(false)]
    public string CST
    {
      get
      {
        global::System.String Result = this.fcST;
        return Result;
      }
      set
      {
        this.fcST = value;
      }
    }
    
    [Browsable(false)]
    public string vBC
    {
      get
      {
        global::System.String Result = this.fvBC;
        return Result;
      }
      set
      {
        this.fvBC = value;
      }
    }
    
    [Browsable(false)]
    public string pPIS
    {
      get
      {
        global::System.String Result = this.fpPIS;
        return Result;
      }
      set
      {
        this.fpPIS = value;
      }
    }
    
    [Browsable(false)]
    public string vPIS
    {
      get
      {
        global::System.String Result = this.fvPIS;
        return Result;
      }
      set
      {
        this.fvPIS = value;
      }
    }
    #region delphi
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(TTypeMarker))]
    public Elrevia.Delphi.TTypeMarker ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [TMethod(4u)]
    public static string ClassName(envCFeCFeInfCFeDetImpostoPISPISAliq.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoPISPISAliq.@__ref_Self Self, [In()] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TTypeMarker))]
    public static Elrevia.Delphi.TTypeMarker ClassParent(envCFeCFeInfCFeDetImpostoPISPISAliq.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4u)]
    public static global::System.Type ClassInfo(envCFeCFeInfCFeDetImpostoPISPISAliq.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoPISPISAliq.@__ref_Self Self, Elrevia.Delphi.TTypeMarker AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoPISPISAliq.@__ref_Self Self, [In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(envCFeCFeInfCFeDetImpostoPISPISAliq.@__ref_Self Self, global::System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    #endregion
    
    static envCFeCFeInfCFeDetImpostoPISPISAliq()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
    public envCFeCFeInfCFeDetImpostoPISPISAliq()
    {
    }
  }
  
  [Serializable()]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [TUnitNameAttribute("untClasseSATCFe")]
  public partial class envCFeCFeInfCFeDetImpostoPISPISNT
  {
      public class __ref_Self : Elrevia.Delphi.TClass { public __ref_Self() : base(typeof(envCFeCFeInfCFeDetImpostoPISPISNT).TypeHandle) { } }
    
    internal string fcST;
    
    [Browsable(false)]
    public string CST
    {
      get
      {
        global::System.String Result = this.fcST;
        return Result;
      }
      set
      {
        this.fcST = value;
      }
    }
    #region delphi
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(TTypeMarker))]
    public Elrevia.Delphi.TTypeMarker ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [TMethod(4u)]
    public static string ClassName(envCFeCFeInfCFeDetImpostoPISPISNT.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoPISPISNT.@__ref_Self Self, [In()] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TTypeMarker))]
    public static Elrevia.Delphi.TTypeMarker ClassParent(envCFeCFeInfCFeDetImpostoPISPISNT.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4u)]
    public static global::System.Type ClassInfo(envCFeCFeInfCFeDetImpostoPISPISNT.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoPISPISNT.@__ref_Self Self, Elrevia.Delphi.TTypeMarker AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoPISPISNT.@__ref_Self Self, [In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(envCFeCFeInfCFeDetImpostoPISPISNT.@__ref_Self Self, global::System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    #endregion
    
    static envCFeCFeInfCFeDetImpostoPISPISNT()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
    public envCFeCFeInfCFeDetImpostoPISPISNT()
    {
    }
  }
  
  [Serializable()]
  [GeneratedCode("xsd", "2.0.50727.3038")]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  [XmlType(AnonymousType = true)]
  [TUnitNameAttribute("untClasseSATCFe")]
  public partial class envCFeCFeInfCFeDetImpostoPISPISOutr
  {
      public class __ref_Self : Elrevia.Delphi.TClass { public __ref_Self() : base(typeof(envCFeCFeInfCFeDetImpostoPISPISOutr).TypeHandle) { } }
    
    internal string fcST;
    
    internal string[] fitems;
    
    internal PISOutrElementName[] fitemsElementName;
    
    internal string fvPIS;

    [Browsable(false)]
    public string CST
    {
      get
      {
        global::System.String Result = this.fcST;
        return Result;
      }
      set
      {
        this.fcST = value;
      }
    }
    
    [XmlChoiceIdentifier("ItemsElementName")]
    [XmlElement("pPIS", typeof(string))]
    [XmlElement("qBCProd", typeof(string))]
    [XmlElement("vAliqProd", typeof(string))]
    [XmlElement("vBC", typeof(string))]
    [Browsable(false)]
    public string[] Items
    {
      get
      {
        global::System.String[] Result = this.fitems;
        return Result;
      }
      set
      {
        this.fitems = value;
      }
    }
    
    [XmlIgnore()]
    [XmlElement("ItemsElementName")]
    [Browsable(false)]
    public PISOutrElementName[] ItemsElementName
    {
      get
      {
        global::untClasseSATCFe.PISOutrElementName[] Result = this.fitemsElementName;
        return Result;
      }
      set
      {
        this.fitemsElementName = value;
      }
    }
    
    [Browsable(false)]
    public string vPIS
    {
      get
      {
        global::System.String Result = this.fvPIS;
        return Result;
      }
      set
      {
        this.fvPIS = value;
      }
    }
    
    public void SetaOcorItems(int Tam)
    {
      envCFeCFeInfCFeDetImpostoPISPISOutr _Self = this;
      string[] Loc = _Self.fitems;
      int NewLenght = Tam;
      if (Tam < 0)
      {
        NewLenght = 0;
      }
      string[] New = new string[NewLenght];
      if ((Tam > 0) && (Loc != null))
      {
        int CopyLenght = Loc.Length;
        if (CopyLenght > Tam)
        {
          CopyLenght = Tam;
        }
        if (CopyLenght > 0)
        {
          global::System.Array.Copy(Loc, New, CopyLenght);
        }
      }
      _Self.fitems = New;
      {
        int stop6 = (Tam - 1);
        int I7 = 0;
        if ((stop6 >= I7))
        {
          do
          {
            this.Items[I7] = null;
              I7++;
          }
          while (!(I7 == (stop6 + 1)));
        }
      }
    }
    
    public void SetaOcorItemsElementName(int Tam)
    {
      envCFeCFeInfCFeDetImpostoPISPISOutr _Self = this;
      global::untClasseSATCFe.PISOutrElementName[] Loc = _Self.fitemsElementName;
      int NewLenght = Tam;
      if (Tam < 0)
      {
        NewLenght = 0;
      }
      global::untClasseSATCFe.PISOutrElementName[] New = new global::untClasseSATCFe.PISOutrElementName[NewLenght];
      if ((Tam > 0) && (Loc != null))
      {
        int CopyLenght = Loc.Length;
        if (CopyLenght > Tam)
        {
          CopyLenght = Tam;
        }
        if (CopyLenght > 0)
        {
          global::System.Array.Copy(Loc, New, CopyLenght);
        }
      }
      _Self.fitemsElementName = New;
      {
        int stop0 = (Tam - 1);
        int I1 = 0;
        if ((stop0 >= I1))
        {
          do
          {
            this.ItemsElementName[I1] = global::untClasseSATCFe.PISOutrElementName.povBC;
             I1++;
          }
          while (!(I1 == (stop0 + 1)));
        }
      }
    }
    #region delphi
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(TTypeMarker))]
    public Elrevia.Delphi.TTypeMarker ClassType()
    {
      return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [TMethod(4u)]
    public static string ClassName(envCFeCFeInfCFeDetImpostoPISPISOutr.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4u)]
    public static bool ClassNameIs(envCFeCFeInfCFeDetImpostoPISPISOutr.@__ref_Self Self, [In()] string Name)
    {
      return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4u)]
    [return: TAliasType(typeof(TTypeMarker))]
    public static Elrevia.Delphi.TTypeMarker ClassParent(envCFeCFeInfCFeDetImpostoPISPISOutr.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4u)]
    public static global::System.Type ClassInfo(envCFeCFeInfCFeDetImpostoPISPISOutr.@__ref_Self Self)
    {
      return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4u)]
    public static bool InheritsFrom(envCFeCFeInfCFeDetImpostoPISPISOutr.@__ref_Self Self, Elrevia.Delphi.TTypeMarker AClass)
    {
      return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4u)]
    public static global::System.Reflection.MemberInfo MethodAddress(envCFeCFeInfCFeDetImpostoPISPISOutr.@__ref_Self Self, [In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4u)]
    public static string MethodName(envCFeCFeInfCFeDetImpostoPISPISOutr.@__ref_Self Self, global::System.Reflection.MemberInfo ACode)
    {
      return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In()] string AName)
    {
      return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    #endregion
    
    static envCFeCFeInfCFeDetImpostoPISPISOutr()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
    }
    public envCFeCFeInfCFeDetImpostoPISPISOutr()
    {
    }
  }
}
