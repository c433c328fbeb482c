namespace untClasseEnviNFe {
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeDest {
        public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeDest).TypeHandle) { } }
        
        internal string fitem;
        
        internal untClasseBase.TipoDocumento fitemElementName;
        
        internal string fxNome;
        
        internal TEndereco fenderDest;
        
        internal string findIEDest;
        
        internal string fie;
        
        internal string fiSUF;
        
        internal string fim;
        
        internal string femail;
        
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("idEstrangeiro", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string), DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Item {
            get {
                string k = fitem;
                return k;
            }
            set {
                Setitem(value);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public untClasseBase.TipoDocumento ItemElementName {
            get {
                untClasseBase.TipoDocumento k = fitemElementName;
                return k;
            }
            set {
                SetitemElementName(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xNome {
            get {
                string k = fxNome;
                return k;
            }
            set {
                SetxNome(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public TEndereco enderDest {
            get {
                TEndereco k = fenderDest;
                return k;
            }
            set {
                fenderDest = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string indIEDest {
            get {
                string k = findIEDest;
                return k;
            }
            set {
                findIEDest = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string IE {
            get {
                string k = fie;
                return k;
            }
            set {
                Setie(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string ISUF {
            get {
                string k = fiSUF;
                return k;
            }
            set {
                SetiSUF(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string IM {
            get {
                string k = fim;
                return k;
            }
            set {
                SetIM(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string email {
            get {
                string k = femail;
                return k;
            }
            set {
                Setemail(value);
            }
        }
        
        internal void Setitem(string item) {
            this.fitem = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(item);
        }
        
        internal void SetitemElementName(untClasseBase.TipoDocumento ItemElementName) {
            this.fitemElementName = ItemElementName;
        }
        
        internal void SetxNome(string xNome) {
            this.fxNome = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNome);
        }
        
        internal void Setie(string ie) {
            this.fie = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(ie));
        }
        
        internal void SetiSUF(string iSUF) {
            this.fiSUF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(iSUF == null ? null : iSUF.ToUpper()));
        }
        
        internal void SetIM(string IM) {
            this.fim = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(IM == null ? null : IM.ToUpper()));
        }
        
        internal void Setemail(string email) {
            this.femail = untTrataStrings.Units.untTrataStrings.VerificaNulo(email);
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static string ClassName(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        public TNFeInfNFeDest() {
        }
        static TNFeInfNFeDest() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    public partial class TEndereco {
        public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TEndereco).TypeHandle) { } }
        
        internal string fxLgr;
        
        internal string fnro;
        
        internal string fxCpl;
        
        internal string fxBairro;
        
        internal string fcMun;
        
        internal string fxMun;
        
        internal string fuf;
        
        internal string fcEP;
        
        internal string fcPais;
        
        internal string fxPais;
        
        internal string ffone;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xLgr {
            get {
                string k = fxLgr;
                return k;
            }
            set {
                SetxLgr(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nro {
            get {
                string k = fnro;
                return k;
            }
            set {
                Setnro(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xCpl {
            get {
                string k = fxCpl;
                return k;
            }
            set {
                SetxCpl(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xBairro {
            get {
                string k = fxBairro;
                return k;
            }
            set {
                SetxBairro(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cMun {
            get {
                string k = fcMun;
                return k;
            }
            set {
                SetcMun(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xMun {
            get {
                string k = fxMun;
                return k;
            }
            set {
                SetxMun(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string UF {
            get {
                string k = fuf;
                return k;
            }
            set {
                Setuf(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CEP {
            get {
                string k = fcEP;
                return k;
            }
            set {
                SetcEP(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cPais {
            get {
                string k = fcPais;
                return k;
            }
            set {
                SetcPais(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xPais {
            get {
                string k = fxPais;
                return k;
            }
            set {
                SetxPais(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string fone {
            get {
                string k = ffone;
                return k;
            }
            set {
                Setfone(value);
            }
        }
        
        internal void SetxLgr(string xLgr) {
            this.fxLgr = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLgr);
        }
        
        internal void Setnro(string nro) {
            this.fnro = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nro);
        }
        
        internal void SetxCpl(string xCpl) {
            this.fxCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCpl));
        }
        
        internal void SetxBairro(string xBairro) {
            this.fxBairro = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xBairro);
        }
        
        internal void SetcMun(string cMun) {
            this.fcMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMun);
        }
        
        internal void SetxMun(string xMun) {
            this.fxMun = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xMun));
        }
        
        internal void Setuf(string uf) {
            this.fuf = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uf.ToUpper());
        }
        
        internal void SetcEP(string cEP) {
            this.fcEP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEP));
        }
        
        internal void SetcPais(string cPais) {
            this.fcPais = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cPais));
        }
        
        internal void SetxPais(string xPais) {
            this.fxPais = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xPais));
        }
        
        internal void Setfone(string fone) {
            this.ffone = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fone));
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static string ClassName(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        public TEndereco() {
        }
        static TEndereco() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    public partial class TLocal {
        public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TLocal).TypeHandle) { } }
        
        internal string fitem;
        
        internal untClasseBase.TipoDocumento fitemElementName;
        
        internal string fxNome;
        
        internal string fxLgr;
        
        internal string fnro;
        
        internal string fxCpl;
        
        internal string fxBairro;
        
        internal string fcMun;
        
        internal string fxMun;
        
        internal string fuf;
        
        internal string fcEP;
        
        internal string fcPais;
        
        internal string fxPais;
        
        internal string ffone;
        
        internal string femail;
        
        internal string fie;
        
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string item {
            get {
                string k = fitem;
                return k;
            }
            set {
                Setitem(value);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public untClasseBase.TipoDocumento ItemElementName {
            get {
                untClasseBase.TipoDocumento k = fitemElementName;
                return k;
            }
            set {
                fitemElementName = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xNome {
            get {
                string k = fxNome;
                return k;
            }
            set {
                SetxNome(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xLgr {
            get {
                string k = fxLgr;
                return k;
            }
            set {
                SetxLgr(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nro {
            get {
                string k = fnro;
                return k;
            }
            set {
                Setnro(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xCpl {
            get {
                string k = fxCpl;
                return k;
            }
            set {
                SetxCpl(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xBairro {
            get {
                string k = fxBairro;
                return k;
            }
            set {
                SetxBairro(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cMun {
            get {
                string k = fcMun;
                return k;
            }
            set {
                SetcMun(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xMun {
            get {
                string k = fxMun;
                return k;
            }
            set {
                SetxMun(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string UF {
            get {
                string k = fuf;
                return k;
            }
            set {
                Setuf(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CEP {
            get {
                string k = fcEP;
                return k;
            }
            set {
                SetcEP(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cPais {
            get {
                string k = fcPais;
                return k;
            }
            set {
                SetcPais(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xPais {
            get {
                string k = fxPais;
                return k;
            }
            set {
                SetxPais(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string fone {
            get {
                string k = ffone;
                return k;
            }
            set {
                Setfone(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string email {
            get {
                string k = femail;
                return k;
            }
            set {
                Setemail(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string IE {
            get {
                string k = fie;
                return k;
            }
            set {
                Setie(value);
            }
        }
        
        internal void Setitem(string item) {
            this.fitem = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(item);
        }
        
        internal void SetxNome(string xNome) {
            this.fxNome = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNome));
        }
        
        internal void SetxLgr(string xLgr) {
            this.fxLgr = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLgr);
        }
        
        internal void Setnro(string nro) {
            this.fnro = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nro);
        }
        
        internal void SetxCpl(string xCpl) {
            this.fxCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCpl));
        }
        
        internal void SetxBairro(string xBairro) {
            this.fxBairro = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xBairro);
        }
        
        internal void SetcMun(string cMun) {
            this.fcMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMun);
        }
        
        internal void SetxMun(string xMun) {
            this.fxMun = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xMun);
        }
        
        internal void Setuf(string uf) {
            this.fuf = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uf.ToUpper());
        }
        
        internal void SetcEP(string CEP) {
            this.fcEP = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(CEP));
        }
        
        internal void SetcPais(string cPais) {
            this.fcPais = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cPais));
        }
        
        internal void SetxPais(string xPais) {
            this.fxPais = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xPais));
        }
        
        internal void Setfone(string fone) {
            this.ffone = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fone));
        }
        
        internal void Setemail(string email) {
            this.femail = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(email));
        }
        
        internal void Setie(string IE) {
            this.fie = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(IE));
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static string ClassName(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        public TLocal() {
        }
        static TLocal() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    public partial class TNFeInfNFeAutXML {
        public class MetaClass : Elrevia.Delphi.TClass { public MetaClass() : base(typeof(TNFeInfNFeAutXML).TypeHandle) { } }
        
        internal string fitem;
        
        internal untClasseBase.TipoDocumento fitemElementName;
        
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string item {
            get {
                string k = fitem;
                return k;
            }
            set {
                fitem = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public untClasseBase.TipoDocumento ItemElementName {
            get {
                untClasseBase.TipoDocumento k = fitemElementName;
                return k;
            }
            set {
                fitemElementName = value;
            }
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static string ClassName(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethod(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        public TNFeInfNFeAutXML() {
        }
        static TNFeInfNFeAutXML() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
    #pragma warning restore 1591
}
