namespace untClasseEnviNFe {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TIBSCBSMonoTotGIBSGIBSUF {
        public class MetaTIBSCBSMonoTotGIBSGIBSUF : Elrevia.Delphi.TClass { public MetaTIBSCBSMonoTotGIBSGIBSUF() : base(typeof(TIBSCBSMonoTotGIBSGIBSUF).TypeHandle) { } }
        
        internal string fvDif;
        
        internal string fvDevTrib;
        
        internal string fvIBSUF;
        
        internal void SetvDif(string vDif) {
            this.fvDif = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDif);
        }
        
        internal void SetvDevTrib(string vDevTrib) {
            this.fvDevTrib = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDevTrib);
        }
        
        internal void SetvIBSUF(string vIBSUF) {
            this.fvIBSUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBSUF);
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vDif {
            get {
                return this.fvDif;
            }
            set {
                this.SetvDif(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vDevTrib {
            get {
                return this.fvDevTrib;
            }
            set {
                this.SetvDevTrib(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vIBSUF {
            get {
                return this.fvIBSUF;
            }
            set {
                this.SetvIBSUF(value);
            }
        }
        
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static string ClassName(MetaTIBSCBSMonoTotGIBSGIBSUF Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool ClassNameIs(MetaTIBSCBSMonoTotGIBSGIBSUF Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTIBSCBSMonoTotGIBSGIBSUF Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Type ClassInfo(MetaTIBSCBSMonoTotGIBSGIBSUF Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool InheritsFrom(MetaTIBSCBSMonoTotGIBSGIBSUF Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Reflection.MemberInfo MethodAddress(MetaTIBSCBSMonoTotGIBSGIBSUF Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static string MethodName(MetaTIBSCBSMonoTotGIBSGIBSUF Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        

        static TIBSCBSMonoTotGIBSGIBSUF() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        public TIBSCBSMonoTotGIBSGIBSUF()
        {
        }
    }
}
