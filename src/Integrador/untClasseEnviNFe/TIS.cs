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
    public partial class TIS {

        internal string fcSTIS;

        internal string fcClassTribIS;

        internal string fvBCIS;

        internal string fpIS;

        internal string fpISEspec;

        internal string fadRemIS;

        internal string fuTrib;

        internal string fqTrib;

        internal string fvIS;

        internal void SetcSTIS (string cSTIS) {
            fcSTIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cSTIS));
        }

        internal void SetcClassTribIS (string cClassTribIS) {
            fcClassTribIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cClassTribIS));
        }

        internal void SetvBCIS (string vBCIS) {
            fvBCIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCIS));
        }

        internal void SetpIS (string pIS) {
            fpIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pIS));
        }

        internal void SetpISEspec (string pISEspec) {
            fpISEspec = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pISEspec));
        }

        internal void SetadRemIS (string adRemIS) {
            fadRemIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(adRemIS));
        }

        internal void SetuTrib (string uTrib) {
            fuTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uTrib));
        }

        internal void SetqTrib (string qTrib) {
            fqTrib = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qTrib));
        }

        internal void SetvIS (string vIS) {
            fvIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIS));
        }

        [System.ComponentModel.Browsable(false)]
        public string CSTIS {
            get {
                return this.fcSTIS;
            }
            set {
                this.SetcSTIS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string cClassTribIS {
            get {
                return this.fcClassTribIS;
            }
            set {
                this.SetcClassTribIS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vBCIS {
            get {
                return this.fvBCIS;
            }
            set {
                this.SetvBCIS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pIS {
            get {
                return this.fpIS;
            }
            set {
                this.SetpIS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pISEspec {
            get {
                return this.fpISEspec;
            }
            set {
                this.SetpISEspec(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string adRemIS {
            get {
                return this.fadRemIS;
            }
            set {
                this.SetadRemIS(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string uTrib {
            get {
                return this.fuTrib;
            }
            set {
                this.SetuTrib(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string qTrib {
            get {
                return this.fqTrib;
            }
            set {
                this.SetqTrib(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vIS {
            get {
                return this.fvIS;
            }
            set {
                this.SetvIS(value);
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
