namespace untClasseEnviNFe {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TISTot {
        public class MetaTISTot : Elrevia.Delphi.TClass { public MetaTISTot() : base(typeof(TISTot).TypeHandle) { } }
        
        internal string fvIS;
        
        internal void SetvIS(string vIS) {
            this.fvIS = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIS);
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vIS {
            get {
                return this.fvIS;
            }
            set {
                this.SetvIS(value);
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
        public static string ClassName(MetaTISTot Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool ClassNameIs(MetaTISTot Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTISTot Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Type ClassInfo(MetaTISTot Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool InheritsFrom(MetaTISTot Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Reflection.MemberInfo MethodAddress(MetaTISTot Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static string MethodName(MetaTISTot Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        

        static TISTot() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        public TISTot()
        {
        }
    }
}
