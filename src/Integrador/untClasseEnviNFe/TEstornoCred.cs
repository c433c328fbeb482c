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
    public partial class TEstornoCred {

        internal string fvIBSEstCred;

        internal string fvCBSEstCred;

        internal void SetvIBSEstCred (string vIBSEstCred) {
            fvIBSEstCred = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSEstCred);
        }

        internal void SetvCBSEstCred (string vCBSEstCred) {
            fvCBSEstCred = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCBSEstCred);
        }

        [System.ComponentModel.Browsable(false)]
        public string vIBSEstCred {
            get {
                return this.fvIBSEstCred;
            }
            set {
                this.SetvIBSEstCred(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vCBSEstCred {
            get {
                return this.fvCBSEstCred;
            }
            set {
                this.SetvCBSEstCred(value);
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
