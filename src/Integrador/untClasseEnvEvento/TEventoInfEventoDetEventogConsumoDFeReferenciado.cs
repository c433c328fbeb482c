namespace untClasseEnvEvento {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Elrevia.Delphi;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnvEvento")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public partial class TEventoInfEventoDetEventogConsumoDFeReferenciado {
        
        internal string fchaveAcesso;
        
        internal string fnItem;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string chaveAcesso {
            get {
                return this.fchaveAcesso;
            }
            set {
                this.fchaveAcesso = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nItem {
            get {
                return this.fnItem;
            }
            set {
                this.fnItem = value;
            }
        }
        
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
        public Elrevia.Delphi.TClass ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.TClass))]
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static Elrevia.Delphi.TClass ClassParent(MetaClass Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        public object FieldAddress(string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(MetaClass Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, Elrevia.Delphi.TClass AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
