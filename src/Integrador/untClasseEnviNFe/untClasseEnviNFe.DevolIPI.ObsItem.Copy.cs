namespace untClasseEnviNFe {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetImpostoDevolIPI {
        
        internal string fvIPIDevol;
        
        [System.ComponentModel.Browsable(false)]
        public string vIPIDevol {
            get {
                return this.fvIPIDevol;
            }
            set {
                this.fvIPIDevol = value;
            }
        }
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        public System.Type ClassType()
        {
            return this.GetType();
        }
        public static string ClassName(df Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(df Self, string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static System.Type ClassParent(df Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static System.Type ClassInfo(df Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(df Self, System.Type AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static System.Reflection.MemberInfo MethodAddress(df Self, string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(df Self, System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetObsItem {
        
        internal TNFeInfNFeDetObsItemObsCont fobsCont;
        
        internal TNFeInfNFeDetObsItemObsFisco fobsFisco;
        
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeDetObsItemObsCont obsCont {
            get {
                return this.fobsCont;
            }
            set {
                this.fobsCont = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeDetObsItemObsFisco obsFisco {
            get {
                return this.fobsFisco;
            }
            set {
                this.fobsFisco = value;
            }
        }
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        public System.Type ClassType()
        {
            return this.GetType();
        }
        public static string ClassName(dg Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(dg Self, string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static System.Type ClassParent(dg Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static System.Type ClassInfo(dg Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(dg Self, System.Type AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static System.Reflection.MemberInfo MethodAddress(dg Self, string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(dg Self, System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetObsItemObsCont {
        
        internal string fxTexto;
        
        internal string fxCampo;
        
        [System.ComponentModel.Browsable(false)]
        public string xTexto {
            get {
                return this.fxTexto;
            }
            set {
                this.fxTexto = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xCampo {
            get {
                return this.fxCampo;
            }
            set {
                this.fxCampo = value;
            }
        }
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        public System.Type ClassType()
        {
            return this.GetType();
        }
        public static string ClassName(dh Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(dh Self, string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static System.Type ClassParent(dh Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static System.Type ClassInfo(dh Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(dh Self, System.Type AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static System.Reflection.MemberInfo MethodAddress(dh Self, string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(dh Self, System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetObsItemObsFisco {
        
        internal string fxTexto;
        
        internal string fxCampo;
        
        [System.ComponentModel.Browsable(false)]
        public string xTexto {
            get {
                return this.fxTexto;
            }
            set {
                this.fxTexto = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xCampo {
            get {
                return this.fxCampo;
            }
            set {
                this.fxCampo = value;
            }
        }
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        public System.Type ClassType()
        {
            return this.GetType();
        }
        public static string ClassName(di Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(di Self, string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static System.Type ClassParent(di Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static System.Type ClassInfo(di Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(di Self, System.Type AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static System.Reflection.MemberInfo MethodAddress(di Self, string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(di Self, System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeDetDFeReferenciado {
        
        internal string fchaveAcesso;
        
        internal string fnItem;
        
        internal void SetchaveAcesso(string chaveAcesso) {
            this.fchaveAcesso = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(chaveAcesso));
        }
        
        internal void SetnItem(string nItem) {
            this.fnItem = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nItem));
        }

        [System.ComponentModel.Browsable(false)]
        public string chaveAcesso {
            get {
                return this.fchaveAcesso;
            }
            set {
                this.SetchaveAcesso(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string nItem {
            get {
                return this.fnItem;
            }
            set {
                this.SetnItem(value);
            }
        }
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        public System.Type ClassType()
        {
            return this.GetType();
        }
        public static string ClassName(dj Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(dj Self, string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static System.Type ClassParent(dj Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static System.Type ClassInfo(dj Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(dj Self, System.Type AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static System.Reflection.MemberInfo MethodAddress(dj Self, string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(dj Self, System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public partial class TNFeInfNFeTotal {
        
        internal string fvProdLiqTot;
        
        internal TNFeInfNFeTotalICMSTot fiCMSTot;
        
        internal TNFeInfNFeTotalISSQNtot fiSSQNtot;
        
        internal TNFeInfNFeTotalRetTrib fretTrib;
        
        internal TISTot fiSTot;
        
        internal TIBSCBSMonoTot fiBSCBSTot;
        
        internal string fvNFTot;
        
        internal void SetvProdLiqTot(string vProdLiqTot) {
            this.fvProdLiqTot = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vProdLiqTot));
        }
        
        internal void SetvNFTot(string vNFTot) {
            this.fvNFTot = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vNFTot));
        }

        [System.ComponentModel.Browsable(false)]
        public string vProdLiqTot {
            get {
                return this.fvProdLiqTot;
            }
            set {
                this.SetvProdLiqTot(value);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeTotalICMSTot ICMSTot {
            get {
                return this.fiCMSTot;
            }
            set {
                this.fiCMSTot = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeTotalISSQNtot ISSQNtot {
            get {
                return this.fiSSQNtot;
            }
            set {
                this.fiSSQNtot = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TNFeInfNFeTotalRetTrib retTrib {
            get {
                return this.fretTrib;
            }
            set {
                this.fretTrib = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TISTot ISTot {
            get {
                return this.fiSTot;
            }
            set {
                this.fiSTot = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TIBSCBSMonoTot IBSCBSTot {
            get {
                return this.fiBSCBSTot;
            }
            set {
                this.fiBSCBSTot = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string vNFTot {
            get {
                return this.fvNFTot;
            }
            set {
                this.SetvNFTot(value);
            }
        }
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }
        public System.Type ClassType()
        {
            return this.GetType();
        }
        public static string ClassName(dk Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(dk Self, string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static System.Type ClassParent(dk Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static System.Type ClassInfo(dk Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(dk Self, System.Type AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static System.Reflection.MemberInfo MethodAddress(dk Self, string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(dk Self, System.Reflection.MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress(string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
