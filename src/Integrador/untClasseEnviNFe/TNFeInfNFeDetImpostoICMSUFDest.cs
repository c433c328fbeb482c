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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public partial class TNFeInfNFeDetImpostoICMSUFDest {

        internal string fvBCUFDest;

        internal string fvBCFCPUFDest;

        internal string fpFCPUFDest;

        internal string fpICMSUFDest;

        internal string fpICMSInter;

        internal string fpICMSInterPart;

        internal string fvFCPUFDest;

        internal string fvICMSUFDest;

        internal string fvICMSUFRemet;

        internal void SetvBCUFDest (string vBCUFDest) {
            fvBCUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCUFDest);
        }

        internal void SetvBCFCPUFDest (string vBCFCPUFDest) {
            fvBCFCPUFDest = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCFCPUFDest));
        }

        internal void SetpFCPUFDest (string pFCPUFDest) {
            fpFCPUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pFCPUFDest);
        }

        internal void SetpICMSUFDest (string pICMSUFDest) {
            fpICMSUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSUFDest);
        }

        internal void SetpICMSInter (string pICMSInter) {
            fpICMSInter = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSInter);
        }

        internal void SetpICMSInterPart (string pICMSInterPart) {
            fpICMSInterPart = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pICMSInterPart);
        }

        internal void SetvFCPUFDest (string vFCPUFDest) {
            fvFCPUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vFCPUFDest);
        }

        internal void SetvICMSUFDest (string vICMSUFDest) {
            fvICMSUFDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSUFDest);
        }

        internal void SetvICMSUFRemet (string vICMSUFRemet) {
            fvICMSUFRemet = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vICMSUFRemet);
        }

        [System.ComponentModel.Browsable(false)]
        public string vBCUFDest {
            get {
                return this.fvBCUFDest;
            }
            set {
                this.SetvBCUFDest(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vBCFCPUFDest {
            get {
                return this.fvBCFCPUFDest;
            }
            set {
                this.SetvBCFCPUFDest(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pFCPUFDest {
            get {
                return this.fpFCPUFDest;
            }
            set {
                this.SetpFCPUFDest(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pICMSUFDest {
            get {
                return this.fpICMSUFDest;
            }
            set {
                this.SetpICMSUFDest(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pICMSInter {
            get {
                return this.fpICMSInter;
            }
            set {
                this.SetpICMSInter(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string pICMSInterPart {
            get {
                return this.fpICMSInterPart;
            }
            set {
                this.SetpICMSInterPart(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vFCPUFDest {
            get {
                return this.fvFCPUFDest;
            }
            set {
                this.SetvFCPUFDest(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMSUFDest {
            get {
                return this.fvICMSUFDest;
            }
            set {
                this.SetvICMSUFDest(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vICMSUFRemet {
            get {
                return this.fvICMSUFRemet;
            }
            set {
                this.SetvICMSUFRemet(value);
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
