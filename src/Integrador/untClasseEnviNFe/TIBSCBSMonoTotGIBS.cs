namespace untClasseEnviNFe {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TIBSCBSMonoTotGIBS {
        public class MetaTIBSCBSMonoTotGIBS : Elrevia.Delphi.TClass { public MetaTIBSCBSMonoTotGIBS() : base(typeof(TIBSCBSMonoTotGIBS).TypeHandle) { } }
        
        internal TIBSCBSMonoTotGIBSGIBSUF fgIBSUF;
        
        internal TIBSCBSMonoTotGIBSGIBSMun fgIBSMun;
        
        internal string fvIBS;
        
        internal string fvCredPres;
        
        internal string fvCredPresCondSus;
        
        internal void SetvIBS(string vIBS) {
            this.fvIBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIBS);
        }
        
        internal void SetvCredPres(string vCredPres) {
            this.fvCredPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPres);
        }
        
        internal void SetvCredPresCondSus(string vCredPresCondSus) {
            this.fvCredPresCondSus = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPresCondSus);
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TIBSCBSMonoTotGIBSGIBSUF gIBSUF {
            get {
                return this.fgIBSUF;
            }
            set {
                this.fgIBSUF = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TIBSCBSMonoTotGIBSGIBSMun gIBSMun {
            get {
                return this.fgIBSMun;
            }
            set {
                this.fgIBSMun = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vIBS {
            get {
                return this.fvIBS;
            }
            set {
                this.SetvIBS(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vCredPres {
            get {
                return this.fvCredPres;
            }
            set {
                this.SetvCredPres(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vCredPresCondSus {
            get {
                return this.fvCredPresCondSus;
            }
            set {
                this.SetvCredPresCondSus(value);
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
        public static string ClassName(MetaTIBSCBSMonoTotGIBS Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool ClassNameIs(MetaTIBSCBSMonoTotGIBS Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTIBSCBSMonoTotGIBS Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Type ClassInfo(MetaTIBSCBSMonoTotGIBS Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool InheritsFrom(MetaTIBSCBSMonoTotGIBS Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Reflection.MemberInfo MethodAddress(MetaTIBSCBSMonoTotGIBS Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static string MethodName(MetaTIBSCBSMonoTotGIBS Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        

        static TIBSCBSMonoTotGIBS() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        public TIBSCBSMonoTotGIBS()
        {
        }
    }
}
