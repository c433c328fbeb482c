namespace untClasseEnviNFe {
  using System.Xml.Serialization;
  
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  public class TNFeInfNFeDetImpostoICMSICMSPart {
    
    internal string forig;
    internal string fcST;
    internal string fmodBC;
    internal string fvBC;
    internal string fpRedBC;
    internal string fpICMS;
    internal string fvICMS;
    internal string fmodBCST;
    internal string fpMVAST;
    internal string fpRedBCST;
    internal string fvBCST;
    internal string fpICMSST;
    internal string fvICMSST;
    internal string fvBCFCPST;
    internal string fpFCPST;
    internal string fvFCPST;
    internal string fpBCOp;
    internal string fuFST;

    internal void Setorig(string orig) {
      forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
    }

    internal void SetcST(string cST) {
      fcST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST);
    }

    internal void SetmodBC(string modBC) {
      fmodBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBC);
    }

    internal void SetvBC(string vBC) {
      fvBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBC);
    }

    internal void SetpRedBC(string pRedBC) {
      fpRedBC = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBC);
    }

    internal void SetpICMS(string pICMS) {
      fpICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMS);
    }

    internal void SetvICMS(string vICMS) {
      fvICMS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMS);
    }

    internal void SetmodBCST(string modBCST) {
      fmodBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modBCST);
    }

    internal void SetpMVAST(string pMVAST) {
      fpMVAST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pMVAST);
    }

    internal void SetpRedBCST(string pRedBCST) {
      fpRedBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pRedBCST);
    }

    internal void SetvBCST(string vBCST) {
      fvBCST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCST);
    }

    internal void SetpICMSST(string pICMSST) {
      fpICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSST);
    }

    internal void SetvICMSST(string vICMSST) {
      fvICMSST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSST);
    }

    internal void SetvBCFCPST(string vBCFCPST) {
      if (!System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST))) || !System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST))) || !System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)))) {
        if (System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST)))) {
          fvBCFCPST = "0.00";
        } else {
          fvBCFCPST = Elrevia.Vcl.Units.SysUtils.Trim(vBCFCPST);
        }
      }
    }

    internal void SetpFCPST(string pFCPST) {
      if (!System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST))) || !System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST))) || !System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)))) {
        if (System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST)))) {
          fpFCPST = "0.00";
        } else {
          fpFCPST = Elrevia.Vcl.Units.SysUtils.Trim(pFCPST);
        }
      }
    }

    internal void SetvFCPST(string vFCPST) {
      if (!System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPST))) || !System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPST))) || !System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)))) {
        if (System.String.IsNullOrEmpty(untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPST)))) {
          fvFCPST = "0.00";
        } else {
          fvFCPST = Elrevia.Vcl.Units.SysUtils.Trim(vFCPST);
        }
      }
    }

    internal void SetpBCOp(string pBCOp) {
      fpBCOp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pBCOp);
    }

    internal void SetuFST(string uFST) {
      fuFST = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFST);
    }
    
    [System.ComponentModel.Browsable(false)]
    public string orig {
      get {
        string Result = this.forig;
        return Result;
      }
      set {
        this.Setorig(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string CST {
      get {
        string Result = this.fcST;
        return Result;
      }
      set {
        this.SetcST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string modBC {
      get {
        string Result = this.fmodBC;
        return Result;
      }
      set {
        this.SetmodBC(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vBC {
      get {
        string Result = this.fvBC;
        return Result;
      }
      set {
        this.SetvBC(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pRedBC {
      get {
        string Result = this.fpRedBC;
        return Result;
      }
      set {
        this.SetpRedBC(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pICMS {
      get {
        string Result = this.fpICMS;
        return Result;
      }
      set {
        this.SetpICMS(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vICMS {
      get {
        string Result = this.fvICMS;
        return Result;
      }
      set {
        this.SetvICMS(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string modBCST {
      get {
        string Result = this.fmodBCST;
        return Result;
      }
      set {
        this.SetmodBCST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pMVAST {
      get {
        string Result = this.fpMVAST;
        return Result;
      }
      set {
        this.SetpMVAST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pRedBCST {
      get {
        string Result = this.fpRedBCST;
        return Result;
      }
      set {
        this.SetpRedBCST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vBCST {
      get {
        string Result = this.fvBCST;
        return Result;
      }
      set {
        this.SetvBCST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pICMSST {
      get {
        string Result = this.fpICMSST;
        return Result;
      }
      set {
        this.SetpICMSST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vICMSST {
      get {
        string Result = this.fvICMSST;
        return Result;
      }
      set {
        this.SetvICMSST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vBCFCPST {
      get {
        string Result = this.fvBCFCPST;
        return Result;
      }
      set {
        this.SetvBCFCPST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pFCPST {
      get {
        string Result = this.fpFCPST;
        return Result;
      }
      set {
        this.SetpFCPST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vFCPST {
      get {
        string Result = this.fvFCPST;
        return Result;
      }
      set {
        this.SetvFCPST(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pBCOp {
      get {
        string Result = this.fpBCOp;
        return Result;
      }
      set {
        this.SetpBCOp(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string UFST {
      get {
        string Result = this.fuFST;
        return Result;
      }
      set {
        this.SetuFST(value);
      }
    }
    
    public void Free() {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassType(this);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      string Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
      bool Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), Name);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      System.Type Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
      bool Result;
      Result = Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), AClass);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
      System.Reflection.MemberInfo Result;
      Result = Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), AName);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
      string Result;
      Result = Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), ACode);
      return Result;
    }
    
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
      object Result;
      Result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      return Result;
    }
    
    public void Dispatch(ref object Message) {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TNFeInfNFeDetImpostoICMSICMSPart() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  public class TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip {
    
    internal string fvICMSPrevisto;

    internal void SetvICMSPrevisto(string vICMSPrevisto) {
      fvICMSPrevisto = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSPrevisto);
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vICMSPrevisto {
      get {
        string Result = this.fvICMSPrevisto;
        return Result;
      }
      set {
        this.SetvICMSPrevisto(value);
      }
    }
    
    public void Free() {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassType(this);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      string Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
      bool Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), Name);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      System.Type Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
      bool Result;
      Result = Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), AClass);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
      System.Reflection.MemberInfo Result;
      Result = Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), AName);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
      string Result;
      Result = Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), ACode);
      return Result;
    }
    
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
      object Result;
      Result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      return Result;
    }
    
    public void Dispatch(ref object Message) {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TNFeInfNFeDetImpostoICMSICMSPrevistoPagtoAntecip() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  public class TNFeInfNFeDetImpostoICMSICMSSN101 {
    
    internal string forig;
    internal string fcSOSN;
    internal string fpCredSN;
    internal string fvCredICMSSN;

    internal void Setorig(string orig) {
      forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
    }

    internal void SetcSOSN(string cSOSN) {
      fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
    }

    internal void SetpCredSN(string pCredSN) {
      fpCredSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCredSN);
    }

    internal void SetvCredICMSSN(string vCredICMSSN) {
      fvCredICMSSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredICMSSN);
    }
    
    [System.ComponentModel.Browsable(false)]
    public string orig {
      get {
        string Result = this.forig;
        return Result;
      }
      set {
        this.Setorig(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string CSOSN {
      get {
        string Result = this.fcSOSN;
        return Result;
      }
      set {
        this.SetcSOSN(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string pCredSN {
      get {
        string Result = this.fpCredSN;
        return Result;
      }
      set {
        this.SetpCredSN(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string vCredICMSSN {
      get {
        string Result = this.fvCredICMSSN;
        return Result;
      }
      set {
        this.SetvCredICMSSN(value);
      }
    }
    
    public void Free() {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassType(this);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      string Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
      bool Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), Name);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      System.Type Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
      bool Result;
      Result = Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), AClass);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
      System.Reflection.MemberInfo Result;
      Result = Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), AName);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
      string Result;
      Result = Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), ACode);
      return Result;
    }
    
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
      object Result;
      Result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      return Result;
    }
    
    public void Dispatch(ref object Message) {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TNFeInfNFeDetImpostoICMSICMSSN101() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
  public class TNFeInfNFeDetImpostoICMSICMSSN102 {
    
    internal string forig;
    internal string fcSOSN;

    internal void Setorig(string orig) {
      forig = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(orig);
    }

    internal void SetcSOSN(string cSOSN) {
      fcSOSN = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSOSN);
    }
    
    [System.ComponentModel.Browsable(false)]
    public string orig {
      get {
        string Result = this.forig;
        return Result;
      }
      set {
        this.Setorig(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string CSOSN {
      get {
        string Result = this.fcSOSN;
        return Result;
      }
      set {
        this.SetcSOSN(value);
      }
    }
    
    public void Free() {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassType(this);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string ClassName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      string Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassName(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
      bool Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassNameIs(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), Name);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      Elrevia.Delphi.__na21253d601aa31a4612b438b Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassParent(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(Elrevia.Delphi.__na21253d601aa31a4612b438b Self) {
      System.Type Result;
      Result = Elrevia.Delphi.TObjectHelper.ClassInfo(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)));
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
      bool Result;
      Result = Elrevia.Delphi.TObjectHelper.InheritsFrom(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), AClass);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
      System.Reflection.MemberInfo Result;
      Result = Elrevia.Delphi.TObjectHelper.MethodAddress(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), AName);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute(4)]
    public static string MethodName(Elrevia.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode) {
      string Result;
      Result = Elrevia.Delphi.TObjectHelper.MethodName(((Elrevia.Delphi.__na21253d601aa31a4612b438b) (Self)), ACode);
      return Result;
    }
    
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
      object Result;
      Result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      return Result;
    }
    
    public void Dispatch(ref object Message) {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TNFeInfNFeDetImpostoICMSICMSSN102() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    }
  }
}
