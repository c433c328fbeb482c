using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace untClasseEnviNFe {
    
    
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [Serializable()]
    public partial class TNFeInfNFeEmit {
        
        internal string fitem;
        
        internal untClasseBase.TipoDocumento fitemElementName;
        
        internal string fxNome;
        
        internal string fxFant;
        
        internal TEndEmi fenderEmit;
        
        internal string fie;
        
        internal string fiEST;
        
        internal string fim;
        
        internal string fcNAE;
        
        internal string fcRT;
        
        internal string fISUFEmit;
        
        internal void Setitem(string item) {
            this.fitem = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(item);
        }
        
        internal void SetxNome(string xNome) {
            this.fxNome = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xNome);
        }
        
        internal void SetxFant(string xFant) {
            this.fxFant = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xFant));
        }
        
        internal void Setie(string ie) {
            this.fie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(ie);
        }
        
        internal void SetiEST(string iEST) {
            this.fiEST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(iEST));
        }
        
        internal void Setim(string im) {
            this.fim = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(im));
        }
        
        internal void SetcNAE(string cNAE) {
            this.fcNAE = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNAE));
        }
        
        internal void SetcRT(string cRT) {
            this.fcRT = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cRT));
        }
        
        internal void SetISUFEmit(string ISUFEmit) {
            this.fISUFEmit = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(ISUFEmit));
        }
        
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string), DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Item {
            get {
                return this.fitem;
            }
            set {
                this.Setitem(value);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public untClasseBase.TipoDocumento ItemElementName {
            get {
                return this.fitemElementName;
            }
            set {
                this.fitemElementName = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xNome {
            get {
                return this.fxNome;
            }
            set {
                this.SetxNome(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xFant {
            get {
                return this.fxFant;
            }
            set {
                this.SetxFant(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public TEndEmi enderEmit {
            get {
                return this.fenderEmit;
            }
            set {
                this.fenderEmit = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string IE {
            get {
                return this.fie;
            }
            set {
                this.Setie(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string IEST {
            get {
                return this.fiEST;
            }
            set {
                this.SetiEST(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string IM {
            get {
                return this.fim;
            }
            set {
                this.Setim(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CNAE {
            get {
                return this.fcNAE;
            }
            set {
                this.SetcNAE(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CRT {
            get {
                return this.fcRT;
            }
            set {
                this.SetcRT(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string ISUFEmit {
            get {
                return this.fISUFEmit;
            }
            set {
                this.SetISUFEmit(value);
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(r Self) {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(r Self, [In] string Name) {
            bool result;
            result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(r Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(r Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(r Self, __na21253d601aa31a4612b438b AClass) {
            bool result;
            result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(r Self, [In] string AName) {
            System.Reflection.MemberInfo result;
            result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [TMethodAttribute(4u)]
        public static string MethodName(r Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [Serializable()]
    public partial class TEndEmi {
        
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
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xLgr {
            get {
                return this.fxLgr;
            }
            set {
                this.SetxLgr(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nro {
            get {
                return this.fnro;
            }
            set {
                this.Setnro(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xCpl {
            get {
                return this.fxCpl;
            }
            set {
                this.SetxCpl(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xBairro {
            get {
                return this.fxBairro;
            }
            set {
                this.SetxBairro(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cMun {
            get {
                return this.fcMun;
            }
            set {
                this.SetcMun(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xMun {
            get {
                return this.fxMun;
            }
            set {
                this.SetxMun(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string UF {
            get {
                return this.fuf;
            }
            set {
                this.Setuf(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CEP {
            get {
                return this.fcEP;
            }
            set {
                this.SetcEP(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cPais {
            get {
                return this.fcPais;
            }
            set {
                this.SetcPais(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xPais {
            get {
                return this.fxPais;
            }
            set {
                this.SetxPais(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string fone {
            get {
                return this.ffone;
            }
            set {
                this.Setfone(value);
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(s Self) {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(s Self, [In] string Name) {
            bool result;
            result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(s Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(s Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(s Self, __na21253d601aa31a4612b438b AClass) {
            bool result;
            result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(s Self, [In] string AName) {
            System.Reflection.MemberInfo result;
            result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [TMethodAttribute(4u)]
        public static string MethodName(s Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [Serializable()]
    public partial class TNFeInfNFeAvulsa {
        
        internal string fcNPJ;
        
        internal string fxOrgao;
        
        internal string fmatr;
        
        internal string fxAgente;
        
        internal string ffone;
        
        internal string fuf;
        
        internal string fnDAR;
        
        internal DateTime fdEmi;
        
        internal string fvDAR;
        
        internal string frepEmi;
        
        internal DateTime fdPag;
        
        internal bool fdPagSpecified;
        
        internal void SetcNPJ(string cNPJ) {
            this.fcNPJ = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNPJ);
        }
        
        internal void SetxOrgao(string xOrgao) {
            this.fxOrgao = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xOrgao);
        }
        
        internal void Setmatr(string matr) {
            this.fmatr = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(matr);
        }
        
        internal void SetxAgente(string xAgente) {
            this.fxAgente = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xAgente);
        }
        
        internal void Setfone(string fone) {
            this.ffone = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(fone);
        }
        
        internal void Setuf(string uf) {
            this.fuf = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uf.ToUpper());
        }
        
        internal void SetnDAR(string nDAR) {
            this.fnDAR = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nDAR);
        }
        
        internal void SetvDAR(string vDAR) {
            this.fvDAR = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDAR);
        }
        
        internal void SetrepEmi(string repEmi) {
            this.frepEmi = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(repEmi);
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string CNPJ {
            get {
                return this.fcNPJ;
            }
            set {
                this.SetcNPJ(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xOrgao {
            get {
                return this.fxOrgao;
            }
            set {
                this.SetxOrgao(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string matr {
            get {
                return this.fmatr;
            }
            set {
                this.Setmatr(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xAgente {
            get {
                return this.fxAgente;
            }
            set {
                this.SetxAgente(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string fone {
            get {
                return this.ffone;
            }
            set {
                this.Setfone(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string UF {
            get {
                return this.fuf;
            }
            set {
                this.Setuf(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nDAR {
            get {
                return this.fnDAR;
            }
            set {
                this.SetnDAR(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public DateTime dEmi {
            get {
                return this.fdEmi;
            }
            set {
                this.fdEmi = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vDAR {
            get {
                return this.fvDAR;
            }
            set {
                this.SetvDAR(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string repEmi {
            get {
                return this.frepEmi;
            }
            set {
                this.SetrepEmi(value);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public DateTime dPag {
            get {
                return this.fdPag;
            }
            set {
                this.fdPag = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool dPagSpecified {
            get {
                return this.fdPagSpecified;
            }
            set {
                this.fdPagSpecified = value;
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(t Self) {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(t Self, [In] string Name) {
            bool result;
            result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(t Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(t Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(t Self, __na21253d601aa31a4612b438b AClass) {
            bool result;
            result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(t Self, [In] string AName) {
            System.Reflection.MemberInfo result;
            result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [TMethodAttribute(4u)]
        public static string MethodName(t Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
