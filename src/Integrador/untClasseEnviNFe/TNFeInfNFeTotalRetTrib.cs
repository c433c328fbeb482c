namespace untClasseEnviNFe {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeTotalRetTrib {
        public class MetaTNFeInfNFeTotalRetTrib : Elrevia.Delphi.TClass { public MetaTNFeInfNFeTotalRetTrib() : base(typeof(TNFeInfNFeTotalRetTrib).TypeHandle) { } }
        
        internal string fvRetPIS;
        
        internal string fvRetCOFINS;
        
        internal string fvRetCSLL;
        
        internal string fvBCIRRF;
        
        internal string fvIRRF;
        
        internal string fvBCRetPrev;
        
        internal string fvRetPrev;
        
        internal void SetvRetPIS(string vRetPIS) {
            this.fvRetPIS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vRetPIS));
        }
        
        internal void SetvRetCOFINS(string vRetCOFINS) {
            this.fvRetCOFINS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vRetCOFINS));
        }
        
        internal void SetvRetCSLL(string vRetCSLL) {
            this.fvRetCSLL = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vRetCSLL));
        }
        
        internal void SetvBCIRRF(string vBCIRRF) {
            this.fvBCIRRF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCIRRF));
        }
        
        internal void SetvIRRF(string vIRRF) {
            this.fvIRRF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vIRRF));
        }
        
        internal void SetvBCRetPrev(string vBCRetPrev) {
            this.fvBCRetPrev = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vBCRetPrev));
        }
        
        internal void SetvRetPrev(string vRetPrev) {
            this.fvRetPrev = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vRetPrev));
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vRetPIS {
            get {
                return this.fvRetPIS;
            }
            set {
                this.SetvRetPIS(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vRetCOFINS {
            get {
                return this.fvRetCOFINS;
            }
            set {
                this.SetvRetCOFINS(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vRetCSLL {
            get {
                return this.fvRetCSLL;
            }
            set {
                this.SetvRetCSLL(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vBCIRRF {
            get {
                return this.fvBCIRRF;
            }
            set {
                this.SetvBCIRRF(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vIRRF {
            get {
                return this.fvIRRF;
            }
            set {
                this.SetvIRRF(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vBCRetPrev {
            get {
                return this.fvBCRetPrev;
            }
            set {
                this.SetvBCRetPrev(value);
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string vRetPrev {
            get {
                return this.fvRetPrev;
            }
            set {
                this.SetvRetPrev(value);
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
        public static string ClassName(MetaTNFeInfNFeTotalRetTrib Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool ClassNameIs(MetaTNFeInfNFeTotalRetTrib Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, Name);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        [return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaTNFeInfNFeTotalRetTrib Self) {
            return Elrevia.Delphi.TObjectHelper.ClassParent((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Type ClassInfo(MetaTNFeInfNFeTotalRetTrib Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static bool InheritsFrom(MetaTNFeInfNFeTotalRetTrib Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AClass);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static System.Reflection.MemberInfo MethodAddress(MetaTNFeInfNFeTotalRetTrib Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, AName);
        }
        
        [Elrevia.Delphi.TMethodAttribute(((ushort)(4)))]
        public static string MethodName(MetaTNFeInfNFeTotalRetTrib Self, System.Reflection.MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName((Elrevia.Delphi.__na21253d601aa31a4612b438b)Self, ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        

        static TNFeInfNFeTotalRetTrib() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
        public TNFeInfNFeTotalRetTrib()
        {
        }
    }
}
