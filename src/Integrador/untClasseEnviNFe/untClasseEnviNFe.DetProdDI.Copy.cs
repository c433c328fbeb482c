/*
 * Mirrors part of the NF-e XML schema for a product line: presumed-credit data, import
 * declarations with their additions, and export details. Every class is decorated for
 * XmlSerializer in the portalfiscal NF-e namespace. Most string setters run input through
 * untTrataStrings.VerificaCaracteres, and some also through VerificaNulo, before storing it. The
 * date fields and the two export classes store whatever they are given. TNFeInfNFeDetProdDI holds
 * an array of TNFeInfNFeDetProdDIAdi, which SetaOcorAdi sizes and fills before callers write into
 * individual entries.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Microsoft.VisualBasic.CompilerServices;
using untClasseBase;

namespace untClasseEnviNFe
{
    /// <summary>
    /// Holds three presumed-credit values as strings; each public setter goes through its matching
    /// internal Set method, so values read back are the helper-processed form rather than the raw
    /// input.
    /// </summary>
    [Serializable, XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("xsd", "2.0.50727.3038")]
    public class TNFeInfNFeDetProdGCred
    {
        internal string fcCredPresumido;
        internal string fpCredPresumido;
        internal string fvCredPresumido;

        /// <summary>
        /// Like the other two setters here, this wraps the input in VerificaCaracteres first and
        /// passes that result to VerificaNulo, so the order of the two helper calls is fixed by
        /// this nesting.
        /// </summary>
        internal void SetcCredPresumido(string cCredPresumido)
        {
            this.fcCredPresumido = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cCredPresumido));
        }

        internal void SetpCredPresumido(string pCredPresumido)
        {
            this.fpCredPresumido = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCredPresumido));
        }

        internal void SetvCredPresumido(string vCredPresumido)
        {
            this.fvCredPresumido = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPresumido));
        }

        [Browsable(false)]
        public string cCredPresumido
        {
            get
            {
                string fcCredPresumido = this.fcCredPresumido;
                return fcCredPresumido;
            }
            set
            {
                this.SetcCredPresumido(value);
            }
        }

        [Browsable(false)]
        public string pCredPresumido
        {
            get
            {
                string fpCredPresumido = this.fpCredPresumido;
                return fpCredPresumido;
            }
            set
            {
                this.SetpCredPresumido(value);
            }
        }

        [Browsable(false)]
        public string vCredPresumido
        {
            get
            {
                string fvCredPresumido = this.fvCredPresumido;
                return fvCredPresumido;
            }
            set
            {
                this.SetvCredPresumido(value);
            }
        }
    }

    /// <summary>
    /// Describes one import declaration on a product. Its fields are read and written by
    /// XmlSerializer through the public properties, and the internal Set methods apply the string
    /// helpers on the way in.
    /// </summary>
    [Serializable, DebuggerStepThrough, XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), GeneratedCode("xsd", "2.0.50727.42"), DesignerCategory("code")]
    public class TNFeInfNFeDetProdDI
    {
        internal string fnDI;
        internal DateTime fdDI;
        internal string fxLocDesemb;
        internal string fuFDesemb;
        internal DateTime fdDesemb;
        internal string ftpViaTransp;
        internal string fvAFRMM;
        internal string ftpIntermedio;
        internal string fitem;
        /// <summary>
        /// Records which element name the value in fitem is written under; it is kept separately
        /// because fitem alone cannot say whether it holds a CNPJ or a CPF.
        /// </summary>
        internal TipoDocumento fitemElementName;
        internal string fuFTerceiro;
        /// <summary>
        /// Backing flag for the XmlSerializer "Specified" pattern: when false, UFTerceiro is left
        /// out of the output. SetuFTerceiro recomputes it on every assignment.
        /// </summary>
        internal bool fuFTerceiroSpecified;
        internal string fcExportador;
        /// <summary>
        /// Each entry becomes one repeated adi element; it stays null until SetaOcorAdi or the adi
        /// setter assigns an array.
        /// </summary>
        internal TNFeInfNFeDetProdDIAdi[] fadi;

        /// <summary>
        /// Prepares exactly Tam additions. Call it before setting fields on adi[i], because until
        /// then the entries may be null or the array may not exist.
        /// </summary>
        public void SetaOcorAdi(int Tam)
        {
            // CopyArray builds an array of the new length and carries over whatever fits from the
            // old one, but the loop below replaces every slot anyway. Math.Max guards against a
            // negative Tam: for Tam = -2 the result is an empty array and the loop body never
            // runs.
            this.fadi = (TNFeInfNFeDetProdDIAdi[]) Utils.CopyArray((Array) this.fadi, new TNFeInfNFeDetProdDIAdi[Math.Max(Tam, 0)]);
            // Writing through the adi property reaches the same fadi array. For example, Tam = 3
            // leaves three distinct new TNFeInfNFeDetProdDIAdi objects at indexes 0 to 2.
            for (int e = 0; e < Tam; e++)
            {
                this.adi[e] = new TNFeInfNFeDetProdDIAdi();
            }
        }

        internal void SetnDI(string nDI)
        {
            this.fnDI = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nDI);
        }

        internal void SetxLocDesemb(string xLocDesemb)
        {
            this.fxLocDesemb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLocDesemb);
        }

        /// <summary>
        /// ToUpper is called on the argument before any helper runs. A null value therefore throws
        /// NullReferenceException, and something like "sp" is stored in uppercase form.
        /// </summary>
        internal void SetuFDesemb(string uFDesemb)
        {
            this.fuFDesemb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFDesemb.ToUpper());
        }

        internal void SetvAFRMM(string vAFRMM)
        {
            this.fvAFRMM = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vAFRMM));
        }

        internal void Setitem(string item)
        {
            this.fitem = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(item));
        }

        /// <summary>
        /// Unlike the other setters, this one also keeps UFTerceiroSpecified consistent with the
        /// stored value, so callers normally need not set the flag themselves.
        /// </summary>
        internal void SetuFTerceiro(string uFTerceiro)
        {
            this.fuFTerceiro = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFTerceiro));
            // Operators.CompareString follows Visual Basic rules, where null compares equal to an
            // empty string. The flag is therefore true only when the processed value is non-null
            // and non-empty: "" and null both give false, while "PR" gives true.
            if (Operators.CompareString(this.fuFTerceiro, null, false) != 0)
            {
                this.fuFTerceiroSpecified = true;
            }
            else
            {
                this.fuFTerceiroSpecified = false;
            }
        }

        internal void SetcExportador(string cExportador)
        {
            this.fcExportador = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cExportador);
        }

        [Browsable(false), XmlElement(DataType="token")]
        public string nDI
        {
            get
            {
                string fnDI = this.fnDI;
                return fnDI;
            }
            set
            {
                this.SetnDI(value);
            }
        }

        /// <summary>
        /// DataType "date" makes XmlSerializer write only the calendar date, so any time of day in
        /// the DateTime is dropped from the XML. The same applies to dDesemb.
        /// </summary>
        [Browsable(false), XmlElement(DataType="date")]
        public DateTime dDI
        {
            get
            {
                DateTime fdDI = this.fdDI;
                return fdDI;
            }
            set
            {
                this.fdDI = value;
            }
        }

        [Browsable(false), XmlElement(DataType="token")]
        public string xLocDesemb
        {
            get
            {
                string fxLocDesemb = this.fxLocDesemb;
                return fxLocDesemb;
            }
            set
            {
                this.SetxLocDesemb(value);
            }
        }

        [Browsable(false)]
        public string UFDesemb
        {
            get
            {
                string fuFDesemb = this.fuFDesemb;
                return fuFDesemb;
            }
            set
            {
                this.SetuFDesemb(value);
            }
        }

        [Browsable(false), XmlElement(DataType="date")]
        public DateTime dDesemb
        {
            get
            {
                DateTime fdDesemb = this.fdDesemb;
                return fdDesemb;
            }
            set
            {
                this.fdDesemb = value;
            }
        }

        /// <summary>
        /// Unlike most string properties here, this setter and the one for tpIntermedio assign
        /// directly, so no string helper is applied to these two values.
        /// </summary>
        [Browsable(false), XmlElement(DataType="token")]
        public string tpViaTransp
        {
            get
            {
                string ftpViaTransp = this.ftpViaTransp;
                return ftpViaTransp;
            }
            set
            {
                this.ftpViaTransp = value;
            }
        }

        [XmlElement(DataType="token"), Browsable(false)]
        public string vAFRMM
        {
            get
            {
                string fvAFRMM = this.fvAFRMM;
                return fvAFRMM;
            }
            set
            {
                this.SetvAFRMM(value);
            }
        }

        [Browsable(false), XmlElement(DataType="token")]
        public string tpIntermedio
        {
            get
            {
                string ftpIntermedio = this.ftpIntermedio;
                return ftpIntermedio;
            }
            set
            {
                this.ftpIntermedio = value;
            }
        }

        /// <summary>
        /// One string stands for either a CNPJ or a CPF element. XmlChoiceIdentifier tells
        /// XmlSerializer to read ItemElementName to decide which of the two element names to emit,
        /// or to record which one was read.
        /// </summary>
        [XmlElement("CNPJ", typeof(string)), Browsable(false), XmlElement("CPF", typeof(string)), XmlChoiceIdentifier("ItemElementName")]
        public string item
        {
            get
            {
                string fitem = this.fitem;
                return fitem;
            }
            set
            {
                this.Setitem(value);
            }
        }

        /// <summary>
        /// Set this together with item; the TipoDocumento value chosen here decides the element
        /// name under which item is serialized. It is marked XmlIgnore so it does not appear as an
        /// element itself.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public TipoDocumento ItemElementName
        {
            get
            {
                TipoDocumento fitemElementName = this.fitemElementName;
                return fitemElementName;
            }
            set
            {
                this.fitemElementName = value;
            }
        }

        [XmlElement(DataType="token"), Browsable(false)]
        public string UFTerceiro
        {
            get
            {
                string fuFTerceiro = this.fuFTerceiro;
                return fuFTerceiro;
            }
            set
            {
                this.SetuFTerceiro(value);
            }
        }

        /// <summary>
        /// A caller can set this directly and override the value SetuFTerceiro computed. Setting it
        /// to true while UFTerceiro is empty would still emit the element.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool UFTerceiroSpecified
        {
            get
            {
                bool fuFTerceiroSpecified = this.fuFTerceiroSpecified;
                return fuFTerceiroSpecified;
            }
            set
            {
                this.fuFTerceiroSpecified = value;
            }
        }

        [Browsable(false), XmlElement(DataType="token")]
        public string cExportador
        {
            get
            {
                string fcExportador = this.fcExportador;
                return fcExportador;
            }
            set
            {
                this.SetcExportador(value);
            }
        }

        /// <summary>
        /// XmlElement with the name "adi" on an array makes each entry a sibling adi element, with
        /// no wrapping container element.
        /// </summary>
        [XmlElement("adi"), Browsable(false)]
        public TNFeInfNFeDetProdDIAdi[] adi
        {
            get
            {
                TNFeInfNFeDetProdDIAdi[] fadi = this.fadi;
                return fadi;
            }
            set
            {
                this.fadi = value;
            }
        }
    }

    /// <summary>
    /// One addition inside an import declaration. Instances are usually created by
    /// TNFeInfNFeDetProdDI.SetaOcorAdi and then filled through these properties.
    /// </summary>
    [Serializable, DebuggerStepThrough, DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.42"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdDIAdi
    {
        internal string fnAdicao;
        internal string fnSeqAdic;
        internal string fcFabricante;
        internal string fvDescDI;
        internal string fnDraw;

        /// <summary>
        /// nAdicao, nSeqAdic and cFabricante pass only through VerificaCaracteres, whereas vDescDI
        /// and nDraw below also go through VerificaNulo.
        /// </summary>
        internal void SetnAdicao(string nAdicao)
        {
            this.fnAdicao = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nAdicao);
        }

        internal void SetnSeqAdic(string nSeqAdic)
        {
            this.fnSeqAdic = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nSeqAdic);
        }

        internal void SetcFabricante(string cFabricante)
        {
            this.fcFabricante = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cFabricante);
        }

        /// <summary>
        /// Nested call: VerificaNulo receives the output of VerificaCaracteres rather than the raw
        /// argument.
        /// </summary>
        internal void SetvDescDI(string vDescDI)
        {
            this.fvDescDI = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDescDI));
        }

        internal void SetnDraw(string nDraw)
        {
            this.fnDraw = untTrataStrings.Units.untTrataStrings.VerificaNulo(untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nDraw));
        }

        [Browsable(false), XmlElement(DataType="token")]
        public string nAdicao
        {
            get
            {
                string fnAdicao = this.fnAdicao;
                return fnAdicao;
            }
            set
            {
                this.SetnAdicao(value);
            }
        }

        [XmlElement(DataType="token"), Browsable(false)]
        public string nSeqAdic
        {
            get
            {
                string fnSeqAdic = this.fnSeqAdic;
                return fnSeqAdic;
            }
            set
            {
                this.SetnSeqAdic(value);
            }
        }

        [Browsable(false), XmlElement(DataType="token")]
        public string cFabricante
        {
            get
            {
                string fcFabricante = this.fcFabricante;
                return fcFabricante;
            }
            set
            {
                this.SetcFabricante(value);
            }
        }

        [Browsable(false)]
        public string vDescDI
        {
            get
            {
                string fvDescDI = this.fvDescDI;
                return fvDescDI;
            }
            set
            {
                this.SetvDescDI(value);
            }
        }

        [Browsable(false)]
        public string nDraw
        {
            get
            {
                string fnDraw = this.fnDraw;
                return fnDraw;
            }
            set
            {
                this.SetnDraw(value);
            }
        }
    }

    /// <summary>
    /// Export detail for a product line. Both properties store their values directly, without the
    /// string helpers the import classes use, so callers supply values already in final form.
    /// </summary>
    [Serializable, XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe"), GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, DesignerCategory("code")]
    public class TNFeInfNFeDetProdDetExport
    {
        internal string fnDraw;
        internal TNFeInfNFeDetProdDetExportExportInd fexportInd;

        [Browsable(false)]
        public string nDraw
        {
            get
            {
                string fnDraw = this.fnDraw;
                return fnDraw;
            }
            set
            {
                this.fnDraw = value;
            }
        }

        [Browsable(false)]
        public TNFeInfNFeDetProdDetExportExportInd exportInd
        {
            get
            {
                TNFeInfNFeDetProdDetExportExportInd fexportInd = this.fexportInd;
                return fexportInd;
            }
            set
            {
                this.fexportInd = value;
            }
        }
    }

    /// <summary>
    /// Indicator data for an export, with three plain string fields. Because the setters assign raw
    /// values, whatever the caller passes, including null, is what XmlSerializer sees.
    /// </summary>
    [Serializable, GeneratedCode("xsd", "2.0.50727.3038"), DebuggerStepThrough, DesignerCategory("code"), XmlType(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdDetExportExportInd
    {
        internal string fnRE;
        internal string fchNFe;
        internal string fqExport;

        [Browsable(false)]
        public string nRE
        {
            get
            {
                string fnRE = this.fnRE;
                return fnRE;
            }
            set
            {
                this.fnRE = value;
            }
        }

        [Browsable(false)]
        public string chNFe
        {
            get
            {
                string fchNFe = this.fchNFe;
                return fchNFe;
            }
            set
            {
                this.fchNFe = value;
            }
        }

        [Browsable(false)]
        public string qExport
        {
            get
            {
                string fqExport = this.fqExport;
                return fqExport;
            }
            set
            {
                this.fqExport = value;
            }
        }
    }
}
