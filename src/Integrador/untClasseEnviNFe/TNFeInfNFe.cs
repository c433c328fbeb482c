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
    public class TNFeInfNFe {
        internal TNFeInfNFeIde fide;
        internal TNFeInfNFeEmit femit;
        internal TNFeInfNFeAvulsa favulsa;
        internal TNFeInfNFeDest fdest;
        internal TLocal fretirada;
        internal TLocal fentrega;
        internal TNFeInfNFeAutXML[] fautXML;
        internal TNFeInfNFeDet[] fdet;
        internal TNFeInfNFeTotal ftotal;
        internal TNFeInfNFeTransp ftransp;
        internal TNFeInfNFeCobr fcobr;
        internal TNFeInfNFePag fpag;
        internal TNFeInfNFeInfIntermed finfIntermed;
        internal TPgtoVincGPgto[] fgPgtoVinc;
        internal TNFeInfNFeInfAdic finfAdic;
        internal TNFeInfNFeExporta fexporta;
        internal TNFeInfNFeCompra fcompra;
        internal TNFeInfNFeCana fcana;
        internal TInfRespTec finfRespTec;
        internal TNFeInfNFeAgropecuario fagropecuario;
        internal string fversao;
        internal string fid;
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        [Browsable(false)]
        public string versao {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fversao;
                Result = Valor;
                return Result;
            }
            set {
                this.Setversao(value);
            }
        }
        [Browsable(false)]
        public TNFeInfNFeIde ide {
            get {
                TNFeInfNFeIde Result = default(TNFeInfNFeIde);
                TNFeInfNFeIde Valor = null;
                Valor = this.fide;
                Result = Valor;
                return Result;
            }
            set {
                this.fide = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeEmit emit {
            get {
                TNFeInfNFeEmit Result = default(TNFeInfNFeEmit);
                TNFeInfNFeEmit Valor = null;
                Valor = this.femit;
                Result = Valor;
                return Result;
            }
            set {
                this.femit = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeAvulsa avulsa {
            get {
                TNFeInfNFeAvulsa Result = default(TNFeInfNFeAvulsa);
                TNFeInfNFeAvulsa Valor = null;
                Valor = this.favulsa;
                Result = Valor;
                return Result;
            }
            set {
                this.favulsa = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeDest dest {
            get {
                TNFeInfNFeDest Result = default(TNFeInfNFeDest);
                TNFeInfNFeDest Valor = null;
                Valor = this.fdest;
                Result = Valor;
                return Result;
            }
            set {
                this.fdest = value;
            }
        }
        [Browsable(false)]
        public TLocal retirada {
            get {
                TLocal Result = default(TLocal);
                TLocal Valor = null;
                Valor = this.fretirada;
                Result = Valor;
                return Result;
            }
            set {
                this.fretirada = value;
            }
        }
        [Browsable(false)]
        public TLocal entrega {
            get {
                TLocal Result = default(TLocal);
                TLocal Valor = null;
                Valor = this.fentrega;
                Result = Valor;
                return Result;
            }
            set {
                this.fentrega = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("autXML")]
        [Browsable(false)]
        public TNFeInfNFeAutXML[] autXML {
            get {
                TNFeInfNFeAutXML[] Result = default(TNFeInfNFeAutXML[]);
                TNFeInfNFeAutXML[] Valor = null;
                Valor = this.fautXML;
                Result = Valor;
                return Result;
            }
            set {
                this.fautXML = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("det")]
        [Browsable(false)]
        public TNFeInfNFeDet[] det {
            get {
                TNFeInfNFeDet[] Result = default(TNFeInfNFeDet[]);
                TNFeInfNFeDet[] Valor = null;
                Valor = this.fdet;
                Result = Valor;
                return Result;
            }
            set {
                this.fdet = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeTotal total {
            get {
                TNFeInfNFeTotal Result = default(TNFeInfNFeTotal);
                TNFeInfNFeTotal Valor = null;
                Valor = this.ftotal;
                Result = Valor;
                return Result;
            }
            set {
                this.ftotal = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeTransp transp {
            get {
                TNFeInfNFeTransp Result = default(TNFeInfNFeTransp);
                TNFeInfNFeTransp Valor = null;
                Valor = this.ftransp;
                Result = Valor;
                return Result;
            }
            set {
                this.ftransp = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeCobr cobr {
            get {
                TNFeInfNFeCobr Result = default(TNFeInfNFeCobr);
                TNFeInfNFeCobr Valor = null;
                Valor = this.fcobr;
                Result = Valor;
                return Result;
            }
            set {
                this.fcobr = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("pag")]
        [Browsable(false)]
        public TNFeInfNFePag pag {
            get {
                TNFeInfNFePag Result = default(TNFeInfNFePag);
                TNFeInfNFePag Valor = null;
                Valor = this.fpag;
                Result = Valor;
                return Result;
            }
            set {
                this.fpag = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeInfIntermed infIntermed {
            get {
                TNFeInfNFeInfIntermed Result = default(TNFeInfNFeInfIntermed);
                TNFeInfNFeInfIntermed Valor = null;
                Valor = this.finfIntermed;
                Result = Valor;
                return Result;
            }
            set {
                this.finfIntermed = value;
            }
        }
        [Browsable(false)]
        public TPgtoVincGPgto[] gPgtoVinc {
            get {
                TPgtoVincGPgto[] Result = default(TPgtoVincGPgto[]);
                TPgtoVincGPgto[] Valor = null;
                Valor = this.fgPgtoVinc;
                Result = Valor;
                return Result;
            }
            set {
                this.fgPgtoVinc = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeInfAdic infAdic {
            get {
                TNFeInfNFeInfAdic Result = default(TNFeInfNFeInfAdic);
                TNFeInfNFeInfAdic Valor = null;
                Valor = this.finfAdic;
                Result = Valor;
                return Result;
            }
            set {
                this.finfAdic = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeExporta exporta {
            get {
                TNFeInfNFeExporta Result = default(TNFeInfNFeExporta);
                TNFeInfNFeExporta Valor = null;
                Valor = this.fexporta;
                Result = Valor;
                return Result;
            }
            set {
                this.fexporta = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeCompra compra {
            get {
                TNFeInfNFeCompra Result = default(TNFeInfNFeCompra);
                TNFeInfNFeCompra Valor = null;
                Valor = this.fcompra;
                Result = Valor;
                return Result;
            }
            set {
                this.fcompra = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeCana cana {
            get {
                TNFeInfNFeCana Result = default(TNFeInfNFeCana);
                TNFeInfNFeCana Valor = null;
                Valor = this.fcana;
                Result = Valor;
                return Result;
            }
            set {
                this.fcana = value;
            }
        }
        [Browsable(false)]
        public TInfRespTec infRespTec {
            get {
                TInfRespTec Result = default(TInfRespTec);
                TInfRespTec Valor = null;
                Valor = this.finfRespTec;
                Result = Valor;
                return Result;
            }
            set {
                this.finfRespTec = value;
            }
        }
        [Browsable(false)]
        public TNFeInfNFeAgropecuario agropecuario {
            get {
                TNFeInfNFeAgropecuario Result = default(TNFeInfNFeAgropecuario);
                TNFeInfNFeAgropecuario Valor = null;
                Valor = this.fagropecuario;
                Result = Valor;
                return Result;
            }
            set {
                this.fagropecuario = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        [Browsable(false)]
        public string Id {
            get {
                string Result = default(string);
                System.String Valor = null;
                Valor = this.fid;
                Result = Valor;
                return Result;
            }
            set {
                this.Setid(value);
            }
        }
        internal void Setversao(string versao) {
            this.fversao = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(versao);
        }
        internal void Setid(string id) {
            this.fid = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(id);
        }
        public void SetaOcorAutXml(int Tam) {
            int Tamanho = Tam;
            if (Tamanho < 0) {
                Tamanho = 0;
            }
            TNFeInfNFeAutXML[] Novo = new TNFeInfNFeAutXML[Tamanho];
            if (Tamanho > 0 && this.fautXML != null) {
                System.Array.Copy(this.fautXML, Novo, System.Math.Min(this.fautXML.Length, Tamanho));
            }
            this.fautXML = Novo;
            for (int I = 0; I < Tam; I++) {
                autXML[I] = new TNFeInfNFeAutXML();
            }
        }
        public void SetaOcorDet(int Tam) {
            int Tamanho = Tam;
            if (Tamanho < 0) {
                Tamanho = 0;
            }
            TNFeInfNFeDet[] Novo = new TNFeInfNFeDet[Tamanho];
            if (Tamanho > 0 && this.fdet != null) {
                System.Array.Copy(this.fdet, Novo, System.Math.Min(this.fdet.Length, Tamanho));
            }
            this.fdet = Novo;
            for (int I = 0; I < Tam; I++) {
                det[I] = new TNFeInfNFeDet();
            }
        }
        public void SetaOcorgPgtoVinc(int Tam) {
            int Tamanho = Tam;
            if (Tamanho < 0) {
                Tamanho = 0;
            }
            TPgtoVincGPgto[] Novo = new TPgtoVincGPgto[Tamanho];
            if (Tamanho > 0 && this.fgPgtoVinc != null) {
                System.Array.Copy(this.fgPgtoVinc, Novo, System.Math.Min(this.fgPgtoVinc.Length, Tamanho));
            }
            this.fgPgtoVinc = Novo;
            for (int I = 0; I < Tam; I++) {
                gPgtoVinc[I] = new TPgtoVincGPgto();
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
        static TNFeInfNFe() {
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
        }
    }
}
