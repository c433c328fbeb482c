namespace untClasseEnviNFe
{
    using System;
    using Elrevia.Delphi;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    public partial class TTribNFe {

        internal string fcST;

        internal string fcClassTrib;

        internal string findDoacao;

        internal bool findDoacaoSpecified;

        internal object fitem;

        internal TEstornoCred fgEstornoCred;

        internal object fitem1;

        internal void SetcST (string cST) {
            fcST = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cST));
        }

        internal void SetcClassTrib (string cClassTrib) {
            fcClassTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cClassTrib));
        }

        internal void SetindDoacao (string indDoacao) {
            findDoacao = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indDoacao));
        }

        [System.ComponentModel.Browsable(false)]
        public string CST {
            get {
                return this.fcST;
            }
            set {
                this.SetcST(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string cClassTrib {
            get {
                return this.fcClassTrib;
            }
            set {
                this.SetcClassTrib(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string indDoacao {
            get {
                return this.findDoacao;
            }
            set {
                this.SetindDoacao(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool indDoacaoSpecified {
            get {
                return this.findDoacaoSpecified;
            }
            set {
                this.findDoacaoSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("gAjusteCompet", typeof(TAjusteCompet))]
        [System.Xml.Serialization.XmlElementAttribute("gIBSCBS", typeof(TCIBS))]
        [System.Xml.Serialization.XmlElementAttribute("gIBSCBSMono", typeof(TMonofasia))]
        [System.Xml.Serialization.XmlElementAttribute("gTransfCred", typeof(TTransfCred))]
        [System.ComponentModel.Browsable(false)]
        public object Item {
            get {
                return this.fitem;
            }
            set {
                this.fitem = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TEstornoCred gEstornoCred {
            get {
                return this.fgEstornoCred;
            }
            set {
                this.fgEstornoCred = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("gCredPresIBSZFM", typeof(TCredPresIBSZFM))]
        [System.Xml.Serialization.XmlElementAttribute("gCredPresOper", typeof(TCredPresOper))]
        [System.ComponentModel.Browsable(false)]
        public object Item1 {
            get {
                return this.fitem1;
            }
            set {
                this.fitem1 = value;
            }
        }

        public void Free() {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName((__na21253d601aa31a4612b438b)Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [InAttribute()] string Name) {
            return TObjectHelper.ClassNameIs((__na21253d601aa31a4612b438b)Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent((__na21253d601aa31a4612b438b)Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo((__na21253d601aa31a4612b438b)Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {
            return TObjectHelper.InheritsFrom((__na21253d601aa31a4612b438b)Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [InAttribute()] string AName) {
            return TObjectHelper.MethodAddress((__na21253d601aa31a4612b438b)Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName((__na21253d601aa31a4612b438b)Self, ACode);
        }

        public object FieldAddress([InAttribute()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
