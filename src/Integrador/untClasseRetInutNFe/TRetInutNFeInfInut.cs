namespace untClasseRetInutNFe {

  [System.Serializable]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [Elrevia.Delphi.TUnitNameAttribute("untClasseRetInutNFe")]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
  public partial class TRetInutNFeInfInut {
    
    internal string ftpAmb;
    
    internal string fverAplic;
    
    internal string fcStat;
    
    internal string fxMotivo;
    
    internal string fcUF;
    
    internal string fano;
    
    internal string fcNPJ;
    
    internal string fmodelo;
    
    internal string fserie;
    
    internal string fnNFIni;
    
    internal string fnNFFin;
    
    internal System.DateTime fdhRecbto;
    
    internal bool fdhRecbtoSpecified;
    
    internal string fnProt;
    
    internal string fid;

    [System.ComponentModel.Browsable(false)]
    public string tpAmb {
      get {
        var Result = this.ftpAmb;
        return Result;
      }
      set {
        this.ftpAmb = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string verAplic {
      get {
        var Result = this.fverAplic;
        return Result;
      }
      set {
        this.fverAplic = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string cStat {
      get {
        var Result = this.fcStat;
        return Result;
      }
      set {
        this.fcStat = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string xMotivo {
      get {
        var Result = this.fxMotivo;
        return Result;
      }
      set {
        this.fxMotivo = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string cUF {
      get {
        var Result = this.fcUF;
        return Result;
      }
      set {
        this.fcUF = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string ano {
      get {
        var Result = this.fano;
        return Result;
      }
      set {
        this.fano = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string CNPJ {
      get {
        var Result = this.fcNPJ;
        return Result;
      }
      set {
        this.fcNPJ = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement("mod", DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string modelo {
      get {
        var Result = this.fmodelo;
        return Result;
      }
      set {
        this.fmodelo = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string serie {
      get {
        var Result = this.fserie;
        return Result;
      }
      set {
        this.fserie = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string nNFIni {
      get {
        var Result = this.fnNFIni;
        return Result;
      }
      set {
        this.fnNFIni = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string nNFFin {
      get {
        var Result = this.fnNFFin;
        return Result;
      }
      set {
        this.fnNFFin = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public System.DateTime dhRecbto {
      get {
        var Result = this.fdhRecbto;
        return Result;
      }
      set {
        this.fdhRecbto = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.Xml.Serialization.XmlIgnore()]
    public bool dhRecbtoSpecified {
      get {
        var Result = this.fdhRecbtoSpecified;
        return Result;
      }
      set {
        this.fdhRecbtoSpecified = value;
      }
    }
    
    [System.Xml.Serialization.XmlElement(DataType="token")]
    [System.ComponentModel.Browsable(false)]
    public string nProt {
      get {
        var Result = this.fnProt;
        return Result;
      }
      set {
        this.fnProt = value;
      }
    }
    
    [System.Xml.Serialization.XmlAttribute(DataType="ID")]
    [System.ComponentModel.Browsable(false)]
    public string Id {
      get {
        var Result = this.fid;
        return Result;
      }
      set {
        this.fid = value;
      }
    }
    
    public void Free() {
      global::Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public global::Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
      return global::Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    public static string ClassName(hx Self) {
      return global::Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    public static bool ClassNameIs(hx Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
      return global::Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(global::Elrevia.Delphi.__na21253d601aa31a4612b438b))]
    public static global::Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(hx Self) {
      return global::Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    public static global::System.Type ClassInfo(hx Self) {
      return global::Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    public static bool InheritsFrom(hx Self, global::Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
      return global::Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    public static global::System.Reflection.MemberInfo MethodAddress(hx Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
      return global::Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    public static string MethodName(hx Self, global::System.Reflection.MemberInfo ACode) {
      return global::Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
      return global::Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message) {
      global::Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    
    static TRetInutNFeInfInut() {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetInutNFe.Units.untClasseRetInutNFe).TypeHandle);
    }
  }
}
