namespace untClasseEnviNFe {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    using Elrevia.Delphi;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    public class TNFeInfNFeIde {
        internal string fcUF;
        internal string fcNF;
        internal string fnatOp;
        internal string fmodelo;
        internal string fserie;
        internal string fnNF;
        internal string fdhEmi;
        internal string fdhSaiEnt;
        internal string fdPrevEntrega;
        internal string ftpNF;
        internal string fidDest;
        internal string fcMunFG;
        internal string fcMunFGIBS;
        internal string ftpImp;
        internal string ftpEmis;
        internal string fcDV;
        internal string ftpAmb;
        internal string ffinNFe;
        internal string ftpNFDebito;
        internal bool ftpNFDebitoSpecified;
        internal string ftpNFCredito;
        internal bool ftpNFCreditoSpecified;
        internal string findFinal;
        internal string findPres;
        internal string findIntermed;
        internal bool findIntermedFieldSpecified;
        internal string fcIndOp;
        internal string fprocEmi;
        internal string fverProc;
        internal string fdhCont;
        internal string fxJust;
        internal TNFeInfNFeIdeNFref[] fnFref;
        internal TCompraGov fgCompraGov;
        internal string[] fgPagAntecipado;
        [Browsable(false)]
        public string cUF {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fcUF;
                Result = Valor;
                return Result;
            }
            set {
                this.SetcUF(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string cNF {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fcNF;
                Result = Valor;
                return Result;
            }
            set {
                this.SetcNF(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string natOp {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fnatOp;
                Result = Valor;
                return Result;
            }
            set {
                this.SetnatOP(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("mod", DataType="token")]
        [Browsable(false)]
        public string modelo {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fmodelo;
                Result = Valor;
                return Result;
            }
            set {
                this.Setmod(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string serie {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fserie;
                Result = Valor;
                return Result;
            }
            set {
                this.Setserie(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string nNF {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fnNF;
                Result = Valor;
                return Result;
            }
            set {
                this.SetnNF(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string dhEmi {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fdhEmi;
                Result = Valor;
                return Result;
            }
            set {
                this.SetdhEmi(value);
            }
        }
        [Browsable(false)]
        public string dhSaiEnt {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fdhSaiEnt;
                Result = Valor;
                return Result;
            }
            set {
                this.SetdhSaiEnt(value);
            }
        }
        [Browsable(false)]
        public string dPrevEntrega {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fdPrevEntrega;
                Result = Valor;
                return Result;
            }
            set {
                this.SetdPrevEntrega(value);
            }
        }
        [Browsable(false)]
        public string tpNF {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.ftpNF;
                Result = Valor;
                return Result;
            }
            set {
                this.SettpNF(value);
            }
        }
        [Browsable(false)]
        public string idDest {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fidDest;
                Result = Valor;
                return Result;
            }
            set {
                this.SetidDest(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string cMunFG {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fcMunFG;
                Result = Valor;
                return Result;
            }
            set {
                this.SetcMunFG(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string cMunFGIBS {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fcMunFGIBS;
                Result = Valor;
                return Result;
            }
            set {
                this.SetcMunFGIBS(value);
            }
        }
        [Browsable(false)]
        public string tpImp {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.ftpImp;
                Result = Valor;
                return Result;
            }
            set {
                this.SettpImp(value);
            }
        }
        [Browsable(false)]
        public string tpEmis {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.ftpEmis;
                Result = Valor;
                return Result;
            }
            set {
                this.SettpEmis(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string cDV {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fcDV;
                Result = Valor;
                return Result;
            }
            set {
                this.SetcDV(value);
            }
        }
        [Browsable(false)]
        public string tpAmb {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.ftpAmb;
                Result = Valor;
                return Result;
            }
            set {
                this.SettpAmb(value);
            }
        }
        [Browsable(false)]
        public string finNFe {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.ffinNFe;
                Result = Valor;
                return Result;
            }
            set {
                this.SetfinNFe(value);
            }
        }
        [Browsable(false)]
        public string tpNFDebito {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.ftpNFDebito;
                Result = Valor;
                return Result;
            }
            set {
                this.ftpNFDebito = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool tpNFDebitoSpecified {
            get {
                bool Result = default(bool);
                System.Boolean Valor = false;
                Valor = this.ftpNFDebitoSpecified;
                Result = Valor;
                return Result;
            }
            set {
                this.ftpNFDebitoSpecified = value;
            }
        }
        [Browsable(false)]
        public string tpNFCredito {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.ftpNFCredito;
                Result = Valor;
                return Result;
            }
            set {
                this.ftpNFCredito = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool tpNFCreditoSpecified {
            get {
                bool Result = default(bool);
                System.Boolean Valor = false;
                Valor = this.ftpNFCreditoSpecified;
                Result = Valor;
                return Result;
            }
            set {
                this.ftpNFCreditoSpecified = value;
            }
        }
        [Browsable(false)]
        public string indFinal {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.findFinal;
                Result = Valor;
                return Result;
            }
            set {
                this.SetindFinal(value);
            }
        }
        [Browsable(false)]
        public string indPres {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.findPres;
                Result = Valor;
                return Result;
            }
            set {
                this.SetindPres(value);
            }
        }
        [Browsable(false)]
        public string indIntermed {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.findIntermed;
                Result = Valor;
                return Result;
            }
            set {
                this.SetindIntermed(value);
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool indIntermedSpecified {
            get {
                bool Result = default(bool);
                System.Boolean Valor = false;
                Valor = this.findIntermedFieldSpecified;
                Result = Valor;
                return Result;
            }
            set {
                this.findIntermedFieldSpecified = value;
            }
        }
        [Browsable(false)]
        public string cIndOp {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fcIndOp;
                Result = Valor;
                return Result;
            }
            set {
                this.SetcIndOp(value);
            }
        }
        [Browsable(false)]
        public string procEmi {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fprocEmi;
                Result = Valor;
                return Result;
            }
            set {
                this.SetprocEmi(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string verProc {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fverProc;
                Result = Valor;
                return Result;
            }
            set {
                this.SetverProc(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string dhCont {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fdhCont;
                Result = Valor;
                return Result;
            }
            set {
                this.SetdhCont(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        [Browsable(false)]
        public string xJust {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fxJust;
                Result = Valor;
                return Result;
            }
            set {
                this.SetxJust(value);
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("NFref")]
        [Browsable(false)]
        public TNFeInfNFeIdeNFref[] NFref {
            get {
                TNFeInfNFeIdeNFref[] Result = default(TNFeInfNFeIdeNFref[]);
                TNFeInfNFeIdeNFref[] Valor = null;
                Valor = this.fnFref;
                Result = Valor;
                return Result;
            }
            set {
                this.fnFref = value;
            }
        }
        [Browsable(false)]
        public TCompraGov gCompraGov {
            get {
                TCompraGov Result = default(TCompraGov);
                TCompraGov Valor = null;
                Valor = this.fgCompraGov;
                Result = Valor;
                return Result;
            }
            set {
                this.fgCompraGov = value;
            }
        }
        [System.Xml.Serialization.XmlArrayItemAttribute("refNFe", IsNullable=false)]
        [Browsable(false)]
        public string[] gPagAntecipado {
            get {
                string[] Result = default(string[]);
                System.String[] Valor = null;
                Valor = this.fgPagAntecipado;
                Result = Valor;
                return Result;
            }
            set {
                this.fgPagAntecipado = value;
            }
        }
        internal void SetcUF(string cUF) {
            this.fcUF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cUF.ToUpper());
        }
        internal void SetcNF(string cNF) {
            this.fcNF = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cNF));
        }
        internal void SetnatOP(string natOP) {
            this.fnatOp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(natOP);
        }
        internal void Setmod(string modelo) {
            this.fmodelo = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(modelo);
        }
        internal void Setserie(string serie) {
            this.fserie = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(serie);
        }
        internal void SetnNF(string nNF) {
            int IntNota = Elrevia.Vcl.Units.SysUtils.StrToInt(Elrevia.Vcl.Units.SysUtils.Trim(nNF));
            this.fnNF = Elrevia.Vcl.Units.SysUtils.IntToStr(IntNota);
        }
        internal void SetdhEmi(string dhEmi) {
            this.fdhEmi = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dhEmi));
        }
        internal void SetdhSaiEnt(string dhSaiEnt) {
            this.fdhSaiEnt = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dhSaiEnt));
        }
        internal void SetdPrevEntrega(string dPrevEntrega) {
            this.fdPrevEntrega = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dPrevEntrega));
        }
        internal void SettpNF(string tpNF) {
            this.ftpNF = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpNF);
        }
        internal void SetidDest(string idDest) {
            this.fidDest = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(idDest);
        }
        internal void SetcMunFG(string cMunFG) {
            this.fcMunFG = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMunFG);
        }
        internal void SetcMunFGIBS(string cMunFGIBS) {
            this.fcMunFGIBS = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cMunFGIBS));
        }
        internal void SettpImp(string tpImp) {
            this.ftpImp = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpImp);
        }
        internal void SettpEmis(string tpEmis) {
            this.ftpEmis = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpEmis);
        }
        internal void SetcDV(string cDV) {
            this.fcDV = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cDV);
        }
        internal void SettpAmb(string tpAmb) {
            this.ftpAmb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(tpAmb);
        }
        internal void SetfinNFe(string finNFe) {
            this.ffinNFe = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(finNFe);
        }
        internal void SetindFinal(string indFinal) {
            this.findFinal = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indFinal);
        }
        internal void SetindPres(string indPres) {
            this.findPres = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indPres);
        }
        internal void SetindIntermed(string indIntermed) {
            this.findIntermed = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(indIntermed);
        }
        internal void SetcIndOp(string cIndOp) {
            this.fcIndOp = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cIndOp));
        }
        internal void SetprocEmi(string procEmi) {
            this.fprocEmi = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(procEmi);
        }
        internal void SetverProc(string verProc) {
            this.fverProc = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(verProc);
        }
        internal void SetdhCont(string dhCont) {
            this.fdhCont = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(dhCont));
        }
        internal void SetxJust(string xJust) {
            this.fxJust = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xJust));
        }
        public void SetaOcorNFref(int Tam) {
            int Tamanho = Tam;
            if (Tamanho < 0) {
                Tamanho = 0;
            }
            TNFeInfNFeIdeNFref[] Novo = new TNFeInfNFeIdeNFref[Tamanho];
            if (Tamanho > 0 && this.fnFref != null) {
                System.Array.Copy(this.fnFref, Novo, System.Math.Min(this.fnFref.Length, Tamanho));
            }
            this.fnFref = Novo;
            for (int I = 0; I < Tam; I++) {
                NFref[I] = new TNFeInfNFeIdeNFref();
            }
        }
        public void SetaOcorgPagAntecipado(int Tam) {
            if (Tam > 0) {
                string[] Novo = new string[Tam];
                if (this.fgPagAntecipado != null) {
                    System.Array.Copy(this.fgPagAntecipado, Novo, System.Math.Min(this.fgPagAntecipado.Length, Tam));
                }
                this.fgPagAntecipado = Novo;
                for (int I = 0; I < Tam; I++) {
                    this.fgPagAntecipado[I] = untTrataStrings.Units.untTrataStrings.VerificaNulo("");
                }
            }
        }
        public void Free() {
            TObjectHelper.Free(this);
        }
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TNFeInfNFeIde() {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
}
