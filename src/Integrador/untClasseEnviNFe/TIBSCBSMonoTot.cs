namespace untClasseEnviNFe {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TIBSCBSMonoTot {
        public class MetaTIBSCBSMonoTot : Elrevia.Delphi.TClass { public MetaTIBSCBSMonoTot() : base(typeof(TIBSCBSMonoTot).TypeHandle) { } }
        
        internal string fvBCIBSCBS;
        
        internal TIBSCBSMonoTotGIBS fgIBS;
        
        internal TIBSCBSMonoTotGCBS fgCBS;
        
        internal TIBSCBSMonoTotGMono fgMono;
        
        internal TIBSCBSMonoTotGEstornoCred fgEstornoCred;
        
        internal void SetvBCIBSCBS(string vBCIBSCBS) {
            this.fvBCIBSCBS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCIBSCBS);
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vBCIBSCBS {
            get {
                return this.fvBCIBSCBS;
            }
            set {
                this.SetvBCIBSCBS(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TIBSCBSMonoTotGIBS gIBS {
            get {
                return this.fgIBS;
            }
            set {
                this.fgIBS = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TIBSCBSMonoTotGCBS gCBS {
            get {
                return this.fgCBS;
            }
            set {
                this.fgCBS = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TIBSCBSMonoTotGMono gMono {
            get {
                return this.fgMono;
            }
            set {
                this.fgMono = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public TIBSCBSMonoTotGEstornoCred gEstornoCred {
            get {
                return this.fgEstornoCred;
            }
            set {
                this.fgEstornoCred = value;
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
        public static string ClassName(MetaTIBSCBSMonoTot Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool ClassNameIs(MetaTIBSCBSMonoTot Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTIBSCBSMonoTot Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Type ClassInfo(MetaTIBSCBSMonoTot Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool InheritsFrom(MetaTIBSCBSMonoTot Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Reflection.MemberInfo MethodAddress(MetaTIBSCBSMonoTot Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static string MethodName(MetaTIBSCBSMonoTot Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        

        static TIBSCBSMonoTot() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        public TIBSCBSMonoTot()
        {
        }
    }
}
