using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web.Services;
using Elrevia.Delphi;
using System.Xml.Serialization;
namespace untClasseSATCancelamento
{
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [TUnitName("untClasseSATCancelamento")]
  public partial class cancCFeCFeCancInfCFe
  {
      public class lk : Elrevia.Delphi.TClass { public lk() : base(typeof(cancCFeCFeCancInfCFe).TypeHandle) { } }
    
    [Browsable(false)]
    public string dEmi
    {
      get
      {
        string Result = this.fdEmi;
        return Result;
      }
      set
      {
        this.fdEmi = value;
        
      }
    }

    [Browsable(false)]
    public string hEmi
    {
      get
      {
        string Result = this.fhEmi;
        return Result;
      }
      set
      {
        this.fhEmi = value;
        
      }
    }

    [Browsable(false)]
    public cancCFeCFeCancInfCFeIde ide
    {
      get
      {
        cancCFeCFeCancInfCFeIde Result = this.fide;
        return Result;
      }
      set
      {
        this.fide = value;
        
      }
    }

    [Browsable(false)]
    public cancCFeCFeCancInfCFeEmit emit
    {
      get
      {
        cancCFeCFeCancInfCFeEmit Result = this.femit;
        return Result;
      }
      set
      {
        this.femit = value;
        
      }
    }

    [Browsable(false)]
    public cancCFeCFeCancInfCFeDest dest
    {
      get
      {
        cancCFeCFeCancInfCFeDest Result = this.fdest;
        return Result;
      }
      set
      {
        this.fdest = value;
        
      }
    }

    [Browsable(false)]
    public cancCFeCFeCancInfCFeTotal total
    {
      get
      {
        cancCFeCFeCancInfCFeTotal Result = this.ftotal;
        return Result;
      }
      set
      {
        this.ftotal = value;
        
      }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("obsFisco", IsNullable=false)]
    [Browsable(false)]
    public cancCFeCFeCancInfCFeObsFisco[] infAdic
    {
      get
      {
        cancCFeCFeCancInfCFeObsFisco[] Result = this.finfAdic;
        return Result;
      }
      set
      {
        this.finfAdic = value;
        
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [Browsable(false)]
    public string versao
    {
      get
      {
        string Result = this.fversao;
        return Result;
      }
      set
      {
        this.fversao = value;
        
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [Browsable(false)]
    public string Id
    {
      get
      {
        string Result = this.fid;
        return Result;
      }
      set
      {
        this.fid = value;
        
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [Browsable(false)]
    public string chCanc
    {
      get
      {
        string Result = this.fchCanc;
        return Result;
      }
      set
      {
        this.fchCanc = value;
        
      }
    }

    internal string fdEmi;
    
    internal string fhEmi;
    
    internal cancCFeCFeCancInfCFeIde fide;
    
    internal cancCFeCFeCancInfCFeEmit femit;
    
    internal cancCFeCFeCancInfCFeDest fdest;
    
    internal cancCFeCFeCancInfCFeTotal ftotal;
    
    internal cancCFeCFeCancInfCFeObsFisco[] finfAdic;
    
    internal string fversao;
    
    internal string fid;
    
    internal string fchCanc;
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string ClassName(cancCFeCFeCancInfCFe.lk Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool ClassNameIs(cancCFeCFeCancInfCFe.lk Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cancCFeCFeCancInfCFe.lk Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static System.Type ClassInfo(cancCFeCFeCancInfCFe.lk Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool InheritsFrom(cancCFeCFeCancInfCFe.lk Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static MemberInfo MethodAddress(cancCFeCFeCancInfCFe.lk Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string MethodName(cancCFeCFeCancInfCFe.lk Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    static cancCFeCFeCancInfCFe()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCancelamento.Units.untClasseSATCancelamento).TypeHandle);
    }
  }
  
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [TUnitName("untClasseSATCancelamento")]
  public partial class cancCFeCFeCancInfCFeIde
  {
      public class ll : Elrevia.Delphi.TClass { public ll() : base(typeof(cancCFeCFeCancInfCFeIde).TypeHandle) { } }
    
    [Browsable(false)]
    public string cUF
    {
      get
      {
        string Result = this.fcUF;
        return Result;
      }
      set
      {
        this.fcUF = value;
        
      }
    }

    [Browsable(false)]
    public string cNF
    {
      get
      {
        string Result = this.fcNF;
        return Result;
      }
      set
      {
        this.fcNF = value;
        
      }
    }

    [System.Xml.Serialization.XmlElementAttribute("mod", DataType="token")]
    [Browsable(false)]
    public string modelo
    {
      get
      {
        string Result = this.fmodelo;
        return Result;
      }
      set
      {
        this.fmodelo = value;
        
      }
    }

    [Browsable(false)]
    public string nserieSAT
    {
      get
      {
        string Result = this.fnserieSAT;
        return Result;
      }
      set
      {
        this.fnserieSAT = value;
        
      }
    }

    [Browsable(false)]
    public string nCFe
    {
      get
      {
        string Result = this.fnCFe;
        return Result;
      }
      set
      {
        this.fnCFe = value;
        
      }
    }

    [Browsable(false)]
    public string dEmi
    {
      get
      {
        string Result = this.fdEmi;
        return Result;
      }
      set
      {
        this.fdEmi = value;
        
      }
    }

    [Browsable(false)]
    public string hEmi
    {
      get
      {
        string Result = this.fhEmi;
        return Result;
      }
      set
      {
        this.fhEmi = value;
        
      }
    }

    [Browsable(false)]
    public string cDV
    {
      get
      {
        string Result = this.fcDV;
        return Result;
      }
      set
      {
        this.fcDV = value;
        
      }
    }

    [Browsable(false)]
    public string CNPJ
    {
      get
      {
        string Result = this.fcNPJ;
        return Result;
      }
      set
      {
        this.fcNPJ = value;
        
      }
    }

    [Browsable(false)]
    public string signAC
    {
      get
      {
        string Result = this.fsignAC;
        return Result;
      }
      set
      {
        this.fsignAC = value;
        
      }
    }

    [Browsable(false)]
    public string assinaturaQRCODE
    {
      get
      {
        string Result = this.fassinaturaQRCODE;
        return Result;
      }
      set
      {
        this.fassinaturaQRCODE = value;
        
      }
    }

    [Browsable(false)]
    public string numeroCaixa
    {
      get
      {
        string Result = this.fnumeroCaixa;
        return Result;
      }
      set
      {
        this.fnumeroCaixa = value;
        
      }
    }

    internal string fcUF;
    
    internal string fcNF;
    
    internal string fmodelo;
    
    internal string fnserieSAT;
    
    internal string fnCFe;
    
    internal string fdEmi;
    
    internal string fhEmi;
    
    internal string fcDV;
    
    internal string fcNPJ;
    
    internal string fsignAC;
    
    internal string fassinaturaQRCODE;
    
    internal string fnumeroCaixa;
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string ClassName(cancCFeCFeCancInfCFeIde.ll Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool ClassNameIs(cancCFeCFeCancInfCFeIde.ll Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cancCFeCFeCancInfCFeIde.ll Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static System.Type ClassInfo(cancCFeCFeCancInfCFeIde.ll Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool InheritsFrom(cancCFeCFeCancInfCFeIde.ll Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static MemberInfo MethodAddress(cancCFeCFeCancInfCFeIde.ll Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string MethodName(cancCFeCFeCancInfCFeIde.ll Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    static cancCFeCFeCancInfCFeIde()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCancelamento.Units.untClasseSATCancelamento).TypeHandle);
    }
  }
  
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [TUnitName("untClasseSATCancelamento")]
  public partial class cancCFeCFeCancInfCFeEmit
  {
      public class lm : Elrevia.Delphi.TClass { public lm() : base(typeof(cancCFeCFeCancInfCFeEmit).TypeHandle) { } }
    
    [Browsable(false)]
    public string CNPJ
    {
      get
      {
        string Result = this.fcNPJ;
        return Result;
      }
      set
      {
        this.fcNPJ = value;
        
      }
    }

    [Browsable(false)]
    public string xNome
    {
      get
      {
        string Result = this.fxNome;
        return Result;
      }
      set
      {
        this.fxNome = value;
        
      }
    }

    [Browsable(false)]
    public string xFant
    {
      get
      {
        string Result = this.fxFant;
        return Result;
      }
      set
      {
        this.fxFant = value;
        
      }
    }

    [Browsable(false)]
    public cancCFeCFeCancInfCFeEmitEnderEmit enderEmit
    {
      get
      {
        cancCFeCFeCancInfCFeEmitEnderEmit Result = this.fenderEmit;
        return Result;
      }
      set
      {
        this.fenderEmit = value;
        
      }
    }

    [Browsable(false)]
    public string IE
    {
      get
      {
        string Result = this.fie;
        return Result;
      }
      set
      {
        this.fie = value;
        
      }
    }

    [Browsable(false)]
    public string IM
    {
      get
      {
        string Result = this.fim;
        return Result;
      }
      set
      {
        this.fim = value;
        
      }
    }

    internal string fcNPJ;
    
    internal string fxNome;
    
    internal string fxFant;
    
    internal cancCFeCFeCancInfCFeEmitEnderEmit fenderEmit;
    
    internal string fie;
    
    internal string fim;
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string ClassName(cancCFeCFeCancInfCFeEmit.lm Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool ClassNameIs(cancCFeCFeCancInfCFeEmit.lm Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cancCFeCFeCancInfCFeEmit.lm Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static System.Type ClassInfo(cancCFeCFeCancInfCFeEmit.lm Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool InheritsFrom(cancCFeCFeCancInfCFeEmit.lm Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static MemberInfo MethodAddress(cancCFeCFeCancInfCFeEmit.lm Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string MethodName(cancCFeCFeCancInfCFeEmit.lm Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    static cancCFeCFeCancInfCFeEmit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCancelamento.Units.untClasseSATCancelamento).TypeHandle);
    }
  }
  
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [TUnitName("untClasseSATCancelamento")]
  public partial class cancCFeCFeCancInfCFeEmitEnderEmit
  {
      public class ln : Elrevia.Delphi.TClass { public ln() : base(typeof(cancCFeCFeCancInfCFeEmitEnderEmit).TypeHandle) { } }
    
    [Browsable(false)]
    public string xLgr
    {
      get
      {
        string Result = this.fxLgr;
        return Result;
      }
      set
      {
        this.fxLgr = value;
        
      }
    }

    [Browsable(false)]
    public string nro
    {
      get
      {
        string Result = this.fnro;
        return Result;
      }
      set
      {
        this.fnro = value;
        
      }
    }

    [Browsable(false)]
    public string xCpl
    {
      get
      {
        string Result = this.fxCpl;
        return Result;
      }
      set
      {
        this.fxCpl = value;
        
      }
    }

    [Browsable(false)]
    public string xBairro
    {
      get
      {
        string Result = this.fxBairro;
        return Result;
      }
      set
      {
        this.fxBairro = value;
        
      }
    }

    [Browsable(false)]
    public string xMun
    {
      get
      {
        string Result = this.fxMun;
        return Result;
      }
      set
      {
        this.fxMun = value;
        
      }
    }

    [Browsable(false)]
    public string CEP
    {
      get
      {
        string Result = this.fcEP;
        return Result;
      }
      set
      {
        this.fcEP = value;
        
      }
    }

    internal string fxLgr;
    
    internal string fnro;
    
    internal string fxCpl;
    
    internal string fxBairro;
    
    internal string fxMun;
    
    internal string fcEP;
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string ClassName(cancCFeCFeCancInfCFeEmitEnderEmit.ln Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool ClassNameIs(cancCFeCFeCancInfCFeEmitEnderEmit.ln Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cancCFeCFeCancInfCFeEmitEnderEmit.ln Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static System.Type ClassInfo(cancCFeCFeCancInfCFeEmitEnderEmit.ln Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool InheritsFrom(cancCFeCFeCancInfCFeEmitEnderEmit.ln Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static MemberInfo MethodAddress(cancCFeCFeCancInfCFeEmitEnderEmit.ln Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string MethodName(cancCFeCFeCancInfCFeEmitEnderEmit.ln Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    static cancCFeCFeCancInfCFeEmitEnderEmit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCancelamento.Units.untClasseSATCancelamento).TypeHandle);
    }
  }
  
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [TUnitName("untClasseSATCancelamento")]
  public partial class cancCFeCFeCancInfCFeDest
  {
      public class lo : Elrevia.Delphi.TClass { public lo() : base(typeof(cancCFeCFeCancInfCFeDest).TypeHandle) { } }
    
    [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    [Browsable(false)]
    public string Item
    {
      get
      {
        string Result = this.fitem;
        return Result;
      }
      set
      {
        this.fitem = value;
        
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [Browsable(false)]
    public TipoDocumento ItemElementName
    {
      get
      {
        TipoDocumento Result = this.fitemElementName;
        return Result;
      }
      set
      {
        this.fitemElementName = value;
        
      }
    }

    internal string fitem;
    
    internal TipoDocumento fitemElementName;
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string ClassName(cancCFeCFeCancInfCFeDest.lo Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool ClassNameIs(cancCFeCFeCancInfCFeDest.lo Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(cancCFeCFeCancInfCFeDest.lo Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static System.Type ClassInfo(cancCFeCFeCancInfCFeDest.lo Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static bool InheritsFrom(cancCFeCFeCancInfCFeDest.lo Self, __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static MemberInfo MethodAddress(cancCFeCFeCancInfCFeDest.lo Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(_TMethodKind.mkStatic)]
    public static string MethodName(cancCFeCFeCancInfCFeDest.lo Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    static cancCFeCFeCancInfCFeDest()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::untClasseSATCancelamento.Units.untClasseSATCancelamento).TypeHandle);
    }
  }
}
