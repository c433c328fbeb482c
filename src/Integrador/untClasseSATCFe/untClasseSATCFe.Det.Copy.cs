namespace untClasseSATCFe {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using Elrevia.Delphi;
    using System.CodeDom.Compiler;
    using untTrataStrings.Units;
    
    
    [XmlTypeAttribute(AnonymousType=true)]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [TUnitNameAttribute("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDest {
        
        internal string fitem;
        
        internal TipoDocumento fitemElementName;
        
        internal string fxNome;
        
        [XmlChoiceIdentifierAttribute("ItemElementName")]
        [XmlElementAttribute("CNPJ", typeof(string))]
        [XmlElementAttribute("CPF", typeof(string))]
        [BrowsableAttribute(false)]
        public string Item {
            get {
                string result = this.fitem;

                return result;
            }
            set {
                this.fitem = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        [BrowsableAttribute(false)]
        public TipoDocumento ItemElementName {
            get {
                TipoDocumento result = this.fitemElementName;

                return result;
            }
            set {
                this.fitemElementName = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string xNome {
            get {
                string result = this.fxNome;

                return result;
            }
            set {
                this.SetxNome(value);
            }
        }
        
        internal void SetxNome(string xNome) {
            this.fxNome = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNome));
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethodAttribute(4)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static envCFeCFeInfCFeDest() {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true)]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [TUnitNameAttribute("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeEntrega {
        
        internal string fxLgr;
        
        internal string fnro;
        
        internal string fxCpl;
        
        internal string fxBairro;
        
        internal string fxMun;
        
        internal string fuf;
        
        [BrowsableAttribute(false)]
        public string xLgr {
            get {
                string result = this.fxLgr;

                return result;
            }
            set {
                this.fxLgr = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string nro {
            get {
                string result = this.fnro;

                return result;
            }
            set {
                this.fnro = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string xCpl {
            get {
                string result = this.fxCpl;

                return result;
            }
            set {
                this.SetxCpl(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string xBairro {
            get {
                string result = this.fxBairro;

                return result;
            }
            set {
                this.fxBairro = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string xMun {
            get {
                string result = this.fxMun;

                return result;
            }
            set {
                this.fxMun = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string UF {
            get {
                string result = this.fuf;

                return result;
            }
            set {
                this.fuf = value;
            }
        }
        
        internal void SetxCpl(string xCpl) {
            this.fxCpl = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xCpl));
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethodAttribute(4)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static envCFeCFeInfCFeEntrega() {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true)]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [TUnitNameAttribute("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDet {
        
        internal envCFeCFeInfCFeDetProd fprod;
        
        internal envCFeCFeInfCFeDetImposto fimposto;
        
        internal string finfAdProd;
        
        internal string fnItem;
        
        [BrowsableAttribute(false)]
        public envCFeCFeInfCFeDetProd prod {
            get {
                envCFeCFeInfCFeDetProd result = this.fprod;

                return result;
            }
            set {
                this.fprod = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public envCFeCFeInfCFeDetImposto imposto {
            get {
                envCFeCFeInfCFeDetImposto result = this.fimposto;

                return result;
            }
            set {
                this.fimposto = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string infAdProd {
            get {
                string result = this.finfAdProd;

                return result;
            }
            set {
                this.SetinfAdProd(value);
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlAttributeAttribute()]
        public string nItem {
            get {
                string result = this.fnItem;

                return result;
            }
            set {
                this.fnItem = value;
            }
        }
        
        internal void SetinfAdProd(string infAdProd) {
            this.finfAdProd = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(infAdProd));
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethodAttribute(4)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static envCFeCFeInfCFeDet() {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true)]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [TUnitNameAttribute("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDetProd {
        
        internal string fcProd;
        
        internal string fcEAN;
        
        internal string fxProd;
        
        internal string fnCM;
        
        internal string fcEST;
        
        internal string fcFOP;
        
        internal string fuCom;
        
        internal string fqCom;
        
        internal string fvUnCom;
        
        internal string fvProd;
        
        internal string findRegra;
        
        internal string fvDesc;
        
        internal string fvOutro;
        
        internal string fvItem;
        
        internal string fvRatDesc;
        
        internal string fvRatAcr;
        
        internal envCFeCFeInfCFeDetProdObsFiscoDet[] fobsFiscoDet;
        
        [BrowsableAttribute(false)]
        public string cProd {
            get {
                string result = this.fcProd;

                return result;
            }
            set {
                this.fcProd = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string cEAN {
            get {
                string result = this.fcEAN;

                return result;
            }
            set {
                this.SetcEAN(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string xProd {
            get {
                string result = this.fxProd;

                return result;
            }
            set {
                this.fxProd = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string NCM {
            get {
                string result = this.fnCM;

                return result;
            }
            set {
                this.SetnCM(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string CEST {
            get {
                string result = this.fcEST;

                return result;
            }
            set {
                this.SetcEST(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string CFOP {
            get {
                string result = this.fcFOP;

                return result;
            }
            set {
                this.fcFOP = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string uCom {
            get {
                string result = this.fuCom;

                return result;
            }
            set {
                this.fuCom = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string qCom {
            get {
                string result = this.fqCom;

                return result;
            }
            set {
                this.fqCom = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string vUnCom {
            get {
                string result = this.fvUnCom;

                return result;
            }
            set {
                this.fvUnCom = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string vProd {
            get {
                string result = this.fvProd;

                return result;
            }
            set {
                this.fvProd = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string indRegra {
            get {
                string result = this.findRegra;

                return result;
            }
            set {
                this.findRegra = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string vDesc {
            get {
                string result = this.fvDesc;

                return result;
            }
            set {
                this.SetvDesc(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string vOutro {
            get {
                string result = this.fvOutro;

                return result;
            }
            set {
                this.SetvOutro(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public string vItem {
            get {
                string result = this.fvItem;

                return result;
            }
            set {
                this.fvItem = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string vRatDesc {
            get {
                string result = this.fvRatDesc;

                return result;
            }
            set {
                this.fvRatDesc = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public string vRatAcr {
            get {
                string result = this.fvRatAcr;

                return result;
            }
            set {
                this.fvRatAcr = value;
            }
        }
        
        [XmlElementAttribute("obsFiscoDet")]
        [BrowsableAttribute(false)]
        public envCFeCFeInfCFeDetProdObsFiscoDet[] obsFiscoDet {
            get {
                envCFeCFeInfCFeDetProdObsFiscoDet[] result = this.fobsFiscoDet;

                return result;
            }
            set {
                this.fobsFiscoDet = value;
            }
        }
        
        public void SetaOcorObsFiscoDet(int Tam) {
            envCFeCFeInfCFeDetProdObsFiscoDet[] oldArr = this.fobsFiscoDet;
            this.fobsFiscoDet = new envCFeCFeInfCFeDetProdObsFiscoDet[Tam < 0 ? 0 : Tam];
            if (Tam > 0 && oldArr != null)
                Array.Copy(oldArr, this.fobsFiscoDet, System.Math.Min(Tam, oldArr.Length));
            for (int B = 0, last = Tam - 1; B <= last; ++B) 
                this.obsFiscoDet[B] = new envCFeCFeInfCFeDetProdObsFiscoDet();
        }
        
        internal void SetcEAN(string cEAN) {
            this.fcEAN = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEAN));
        }
        
        internal void SetnCM(string nCM) {
            this.fnCM = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nCM));
        }
        
        internal void SetcEST(string cEST) {
            this.fcEST = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cEST));
        }
        
        internal void SetvDesc(string vDesc) {
            this.fvDesc = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDesc));
        }
        
        internal void SetvOutro(string vOutro) {
            this.fvOutro = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vOutro));
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethodAttribute(4)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static envCFeCFeInfCFeDetProd() {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
    }
    
    [XmlTypeAttribute(AnonymousType=true)]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable()]
    [TUnitNameAttribute("untClasseSATCFe")]
    public partial class envCFeCFeInfCFeDetProdObsFiscoDet {
        
        internal string fxTextoDet;
        
        internal string fxCampoDet;
        
        [BrowsableAttribute(false)]
        public string xTextoDet {
            get {
                string result = this.fxTextoDet;

                return result;
            }
            set {
                this.fxTextoDet = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlAttributeAttribute()]
        public string xCampoDet {
            get {
                string result = this.fxCampoDet;

                return result;
            }
            set {
                this.fxCampoDet = value;
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [TMethodAttribute(4)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4)]
        public static Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute(4)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(MetaClass Self, [In()] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute(4)]
        public static string MethodName(MetaClass Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static envCFeCFeInfCFeDetProdObsFiscoDet() {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseSATCFe.Units.untClasseSATCFe).TypeHandle);
        }
    }
}
