namespace untClasseEnviNFe {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TNFeInfNFeCanaForDia {

        internal string fqtde;

        internal string fdia;

        internal void Setqtde(string qtde) {
            this.fqtde = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(qtde);
        }

        internal void Setdia(string dia) {
            this.fdia = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dia);
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string qtde {
            get {
                string result = this.fqtde;
                return result;
            }
            set {
                this.Setqtde(value);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string dia {
            get {
                string result = this.fdia;
                return result;
            }
            set {
                this.Setdia(value);
            }
        }

        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassType(this);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string ClassName(es Self) {
            string result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool ClassNameIs(es Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            bool result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(es Self) {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Type ClassInfo(es Self) {
            System.Type result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool InheritsFrom(es Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            bool result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(es Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            System.Reflection.MemberInfo result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string MethodName(es Self, System.Reflection.MemberInfo ACode) {
            string result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
            return result;
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            object result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeCanaForDia() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }

        public TNFeInfNFeCanaForDia() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TNFeInfNFeCanaDeduc {

        internal string fxDed;

        internal string fvDed;

        internal void SetxDed(string xDed) {
            this.fxDed = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xDed);
        }

        internal void SetvDed(string vDed) {
            this.fvDed = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDed);
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string xDed {
            get {
                string result = this.fxDed;
                return result;
            }
            set {
                this.SetxDed(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string vDed {
            get {
                string result = this.fvDed;
                return result;
            }
            set {
                this.SetvDed(value);
            }
        }

        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassType(this);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string ClassName(et Self) {
            string result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool ClassNameIs(et Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            bool result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(et Self) {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Type ClassInfo(et Self) {
            System.Type result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool InheritsFrom(et Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            bool result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(et Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            System.Reflection.MemberInfo result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string MethodName(et Self, System.Reflection.MemberInfo ACode) {
            string result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
            return result;
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            object result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeCanaDeduc() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }

        public TNFeInfNFeCanaDeduc() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TInfRespTec {

        internal string fcNPJ;

        internal string fxContato;

        internal string femail;

        internal string ffone;

        internal string fidCSRT;

        internal string fhashCSRT;

        internal void SetidCSRT(string idCSRT) {
            this.fidCSRT = untTrataStrings.Units.untTrataStrings.VerificaNulo(idCSRT);
        }

        internal void SethashCSRT(string hashCSRT) {
            this.fhashCSRT = untTrataStrings.Units.untTrataStrings.VerificaNulo(hashCSRT);
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string CNPJ {
            get {
                string result = this.fcNPJ;
                return result;
            }
            set {
                this.fcNPJ = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string xContato {
            get {
                string result = this.fxContato;
                return result;
            }
            set {
                this.fxContato = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string email {
            get {
                string result = this.femail;
                return result;
            }
            set {
                this.femail = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string fone {
            get {
                string result = this.ffone;
                return result;
            }
            set {
                this.ffone = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string idCSRT {
            get {
                string result = this.fidCSRT;
                return result;
            }
            set {
                this.SetidCSRT(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string hashCSRT {
            get {
                string result = this.fhashCSRT;
                return result;
            }
            set {
                this.SethashCSRT(value);
            }
        }

        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassType(this);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string ClassName(eu Self) {
            string result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool ClassNameIs(eu Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            bool result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(eu Self) {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Type ClassInfo(eu Self) {
            System.Type result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool InheritsFrom(eu Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            bool result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(eu Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            System.Reflection.MemberInfo result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string MethodName(eu Self, System.Reflection.MemberInfo ACode) {
            string result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
            return result;
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            object result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TInfRespTec() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }

        public TInfRespTec() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TNFeInfNFeAgropecuario {

        internal object[] fitems;

        [System.Xml.Serialization.XmlElementAttribute("guiaTransito", typeof(TNFeInfNFeAgropecuarioGuiaTransito))]
        [System.Xml.Serialization.XmlElementAttribute("defensivo", typeof(TNFeInfNFeAgropecuarioDefensivo))]
        [System.ComponentModel.BrowsableAttribute(false)]
        public object[] Items {
            get {
                object[] result = this.fitems;
                return result;
            }
            set {
                this.fitems = value;
            }
        }

        public void SetaOcorItems(int Tam) {
            int newLength = Tam;
            if ((newLength < 0)) {
                newLength = 0;
            }
            object[] newItems = new object[newLength];
            if ((this.fitems != null)) {
                System.Array.Copy(this.fitems, newItems, System.Math.Min(this.fitems.Length, newLength));
            }
            this.fitems = newItems;
        }

        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassType(this);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string ClassName(ev Self) {
            string result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool ClassNameIs(ev Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            bool result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(ev Self) {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Type ClassInfo(ev Self) {
            System.Type result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool InheritsFrom(ev Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            bool result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(ev Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            System.Reflection.MemberInfo result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string MethodName(ev Self, System.Reflection.MemberInfo ACode) {
            string result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
            return result;
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            object result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeAgropecuario() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }

        public TNFeInfNFeAgropecuario() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TNFeInfNFeAgropecuarioDefensivo {

        internal string fnReceituario;

        internal string fcPFRespTec;

        [System.ComponentModel.BrowsableAttribute(false)]
        public string nReceituario {
            get {
                string result = this.fnReceituario;
                return result;
            }
            set {
                this.fnReceituario = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string CPFRespTec {
            get {
                string result = this.fcPFRespTec;
                return result;
            }
            set {
                this.fcPFRespTec = value;
            }
        }

        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassType(this);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string ClassName(ew Self) {
            string result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool ClassNameIs(ew Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            bool result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(ew Self) {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Type ClassInfo(ew Self) {
            System.Type result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool InheritsFrom(ew Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            bool result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(ew Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            System.Reflection.MemberInfo result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string MethodName(ew Self, System.Reflection.MemberInfo ACode) {
            string result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
            return result;
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            object result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeAgropecuarioDefensivo() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }

        public TNFeInfNFeAgropecuarioDefensivo() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TNFeInfNFeAgropecuarioGuiaTransito {

        internal string ftpGuia;

        internal string fuFGuia;

        internal string fserieGuia;

        internal string fnGuia;

        [System.ComponentModel.BrowsableAttribute(false)]
        public string tpGuia {
            get {
                string result = this.ftpGuia;
                return result;
            }
            set {
                this.ftpGuia = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string UFGuia {
            get {
                string result = this.fuFGuia;
                return result;
            }
            set {
                this.fuFGuia = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string serieGuia {
            get {
                string result = this.fserieGuia;
                return result;
            }
            set {
                this.fserieGuia = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string nGuia {
            get {
                string result = this.fnGuia;
                return result;
            }
            set {
                this.fnGuia = value;
            }
        }

        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType() {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassType(this);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string ClassName(ex Self) {
            string result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool ClassNameIs(ex Self, [System.Runtime.InteropServices.InAttribute()] string Name) {
            bool result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
        public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(ex Self) {
            Elrevia.Delphi.__na21253d601aa31a4612b438b result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Type ClassInfo(ex Self) {
            System.Type result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static bool InheritsFrom(ex Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass) {
            bool result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(ex Self, [System.Runtime.InteropServices.InAttribute()] string AName) {
            System.Reflection.MemberInfo result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
            return result;
        }

        [Elrevia.Delphi.TMethod(4)]
        public static string MethodName(ex Self, System.Reflection.MemberInfo ACode) {
            string result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
            return result;
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            object result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFeInfNFeAgropecuarioGuiaTransito() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }

        public TNFeInfNFeAgropecuarioGuiaTransito() {
        }
    }
}
