using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
namespace untClasseEnviNFe
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public class TNFeInfNFeDetProdGCred
    {

        internal string fcCredPresumido;

        internal string fpCredPresumido;

        internal string fvCredPresumido;
        internal void SetcCredPresumido(string cCredPresumido)
        {
            this.fcCredPresumido = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(cCredPresumido));
        }

        internal void SetpCredPresumido(string pCredPresumido)
        {
            this.fpCredPresumido = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(pCredPresumido));
        }

        internal void SetvCredPresumido(string vCredPresumido)
        {
            this.fvCredPresumido = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vCredPresumido));
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cCredPresumido
        {
            get
            {
                string result = this.fcCredPresumido;
                return result;
            }
            set
            {
                this.SetcCredPresumido(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string pCredPresumido
        {
            get
            {
                string result = this.fpCredPresumido;
                return result;
            }
            set
            {
                this.SetpCredPresumido(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string vCredPresumido
        {
            get
            {
                string result = this.fvCredPresumido;
                return result;
            }
            set
            {
                this.SetvCredPresumido(value);
            }
        }
        /******************************/
        /* Component Methods         */
        /******************************/
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public TClass ClassType()
        {
            TClass result = TObjectHelper.ClassType(this);
            return result;
        }
        /******************************/
        /* Class Methods              */
        /******************************/
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string ClassName(TClass Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool ClassNameIs(TClass Self, [In] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static TClass ClassParent(TClass Self)
        {
            TClass result = TObjectHelper.ClassParent(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Type ClassInfo(TClass Self)
        {
            System.Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }
        public object FieldAddress([In] string AName)
        {
            object result = null;
            result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
namespace untClasseEnviNFe
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public class TNFeInfNFeDetProdDI
    {

        internal string fnDI;

        internal System.DateTime fdDI;

        internal string fxLocDesemb;

        internal string fuFDesemb;

        internal System.DateTime fdDesemb;

        internal string ftpViaTransp;

        internal string fvAFRMM;

        internal string ftpIntermedio;

        internal string fitem;

        internal untClasseBase.TipoDocumento fitemElementName;

        internal string fuFTerceiro;

        internal bool fuFTerceiroSpecified;

        internal string fcExportador;

        internal TNFeInfNFeDetProdDIAdi[] fadi;
        internal void SetnDI(string nDI)
        {
            this.fnDI = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nDI);
        }

        internal void SetxLocDesemb(string xLocDesemb)
        {
            this.fxLocDesemb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(xLocDesemb);
        }

        internal void SetuFDesemb(string uFDesemb)
        {
            this.fuFDesemb = untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFDesemb.ToUpper());
        }

        internal void SetvAFRMM(string vAFRMM)
        {
            this.fvAFRMM = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vAFRMM));
        }

        internal void Setitem(string item)
        {
            this.fitem = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(item));
        }

        internal void SetuFTerceiro(string uFTerceiro)
        {
            this.fuFTerceiro = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(uFTerceiro));
            if (!string.IsNullOrEmpty(this.fuFTerceiro))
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
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nDI
        {
            get
            {
                string result = this.fnDI;
                return result;
            }
            set
            {
                this.SetnDI(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.DateTime dDI
        {
            get
            {
                System.DateTime result = this.fdDI;
                return result;
            }
            set
            {
                this.fdDI = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string xLocDesemb
        {
            get
            {
                string result = this.fxLocDesemb;
                return result;
            }
            set
            {
                this.SetxLocDesemb(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string UFDesemb
        {
            get
            {
                string result = this.fuFDesemb;
                return result;
            }
            set
            {
                this.SetuFDesemb(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.DateTime dDesemb
        {
            get
            {
                System.DateTime result = this.fdDesemb;
                return result;
            }
            set
            {
                this.fdDesemb = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string tpViaTransp
        {
            get
            {
                string result = this.ftpViaTransp;
                return result;
            }
            set
            {
                this.ftpViaTransp = value;
            }
        }

		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public string vAFRMM
        {
            get
            {
                string result = this.fvAFRMM;
                return result;
            }
            set
            {
                this.SetvAFRMM(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string tpIntermedio
        {
            get
            {
                string result = this.ftpIntermedio;
                return result;
            }
            set
            {
                this.ftpIntermedio = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string item
        {
            get
            {
                string result = this.fitem;
                return result;
            }
            set
            {
                this.Setitem(value);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public untClasseBase.TipoDocumento ItemElementName
        {
            get
            {
                untClasseBase.TipoDocumento result = this.fitemElementName;
                return result;
            }
            set
            {
                this.fitemElementName = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string UFTerceiro
        {
            get
            {
                string result = this.fuFTerceiro;
                return result;
            }
            set
            {
                this.SetuFTerceiro(value);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool UFTerceiroSpecified
        {
            get
            {
                bool result = this.fuFTerceiroSpecified;
                return result;
            }
            set
            {
                this.fuFTerceiroSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cExportador
        {
            get
            {
                string result = this.fcExportador;
                return result;
            }
            set
            {
                this.SetcExportador(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("adi")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public TNFeInfNFeDetProdDIAdi[] adi
        {
            get
            {
                TNFeInfNFeDetProdDIAdi[] result = this.fadi;
                return result;
            }
            set
            {
                this.fadi = value;
            }
        }
        public void SetaOcorAdi(int Tam)
        {
            TNFeInfNFeDetProdDI Self = this;
            Array NewArray = new TNFeInfNFeDetProdDIAdi[
            ((Tam < (0)) ? (0) : Tam)];
            if (Tam > 0)
            {
                if (Self.fadi != null && Self.fadi.Length > 0)
                {
                    if (((Tam) >= Self.fadi.Length ? Self.fadi.Length : Tam) > 0)
                    {
                        Array.Copy(Self.fadi, 0, NewArray, 0, ((Tam) >= Self.fadi.Length ? Self.fadi.Length : Tam));
                    }
                }
            }
            Self.fadi = (TNFeInfNFeDetProdDIAdi[])NewArray;
            int TmpVar0 = 0, TmpVar1 = Tam - 1;
            if (TmpVar1 >= TmpVar0)
            {
                TmpVar1++;
                for (int contx = TmpVar0; contx != TmpVar1; contx++)
                {
                    this.adi[contx] = new TNFeInfNFeDetProdDIAdi();
                }
            }

        }
        /******************************/
        /* Component Methods         */
        /******************************/
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public TClass ClassType()
        {
            TClass result = TObjectHelper.ClassType(this);
            return result;
        }
        /******************************/
        /* Class Methods              */
        /******************************/
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string ClassName(TClass Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool ClassNameIs(TClass Self, [In] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static TClass ClassParent(TClass Self)
        {
            TClass result = TObjectHelper.ClassParent(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Type ClassInfo(TClass Self)
        {
            System.Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }
        public object FieldAddress([In] string AName)
        {
            object result = null;
            result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
namespace untClasseEnviNFe
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public class TNFeInfNFeDetProdDIAdi
    {

        internal string fnAdicao;

        internal string fnSeqAdic;

        internal string fcFabricante;

        internal string fvDescDI;

        internal string fnDraw;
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

        internal void SetvDescDI(string vDescDI)
        {
            this.fvDescDI = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(vDescDI));
        }

        internal void SetnDraw(string nDraw)
        {
            this.fnDraw = untTrataStrings.Units.untTrataStrings.VerificaNulo(
                        untTrataStrings.Units.untTrataStrings.VerificaCaracteres(nDraw));
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nAdicao
        {
            get
            {
                string result = this.fnAdicao;
                return result;
            }
            set
            {
                this.SetnAdicao(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nSeqAdic
        {
            get
            {
                string result = this.fnSeqAdic;
                return result;
            }
            set
            {
                this.SetnSeqAdic(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public string cFabricante
        {
            get
            {
                string result = this.fcFabricante;
                return result;
            }
            set
            {
                this.SetcFabricante(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string vDescDI
        {
            get
            {
                string result = this.fvDescDI;
                return result;
            }
            set
            {
                this.SetvDescDI(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string nDraw
        {
            get
            {
                string result = this.fnDraw;
                return result;
            }
            set
            {
                this.SetnDraw(value);
            }
        }
        /******************************/
        /* Component Methods         */
        /******************************/
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public TClass ClassType()
        {
            TClass result = TObjectHelper.ClassType(this);
            return result;
        }
        /******************************/
        /* Class Methods              */
        /******************************/
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string ClassName(TClass Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool ClassNameIs(TClass Self, [In] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static TClass ClassParent(TClass Self)
        {
            TClass result = TObjectHelper.ClassParent(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Type ClassInfo(TClass Self)
        {
            System.Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }
        public object FieldAddress([In] string AName)
        {
            object result = null;
            result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
namespace untClasseEnviNFe
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public class TNFeInfNFeDetProdDetExport
    {

        internal string fnDraw;

        internal TNFeInfNFeDetProdDetExportExportInd fexportInd;
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nDraw
        {
            get
            {
                string result = this.fnDraw;
                return result;
            }
            set
            {
                this.fnDraw = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public TNFeInfNFeDetProdDetExportExportInd exportInd
        {
            get
            {
                TNFeInfNFeDetProdDetExportExportInd result = this.fexportInd;
                return result;
            }
            set
            {
                this.fexportInd = value;
            }
        }
        /******************************/
        /* Component Methods         */
        /******************************/
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public TClass ClassType()
        {
            TClass result = TObjectHelper.ClassType(this);
            return result;
        }
        /******************************/
        /* Class Methods              */
        /******************************/
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string ClassName(TClass Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool ClassNameIs(TClass Self, [In] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static TClass ClassParent(TClass Self)
        {
            TClass result = TObjectHelper.ClassParent(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Type ClassInfo(TClass Self)
        {
            System.Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }
        public object FieldAddress([In] string AName)
        {
            object result = null;
            result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
namespace untClasseEnviNFe
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Elrevia.Delphi.TUnitNameAttribute("untClasseEnviNFe")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public class TNFeInfNFeDetProdDetExportExportInd
    {

        internal string fnRE;

        internal string fchNFe;

        internal string fqExport;
        [System.ComponentModel.BrowsableAttribute(false)]
        public string nRE
        {
            get
            {
                string result = this.fnRE;
                return result;
            }
            set
            {
                this.fnRE = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string chNFe
        {
            get
            {
                string result = this.fchNFe;
                return result;
            }
            set
            {
                this.fchNFe = value;
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string qExport
        {
            get
            {
                string result = this.fqExport;
                return result;
            }
            set
            {
                this.fqExport = value;
            }
        }
        /******************************/
        /* Component Methods         */
        /******************************/
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public TClass ClassType()
        {
            TClass result = TObjectHelper.ClassType(this);
            return result;
        }
        /******************************/
        /* Class Methods              */
        /******************************/
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string ClassName(TClass Self)
        {
            string result = TObjectHelper.ClassName(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool ClassNameIs(TClass Self, [In] string Name)
        {
            bool result = TObjectHelper.ClassNameIs(Self, Name);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static TClass ClassParent(TClass Self)
        {
            TClass result = TObjectHelper.ClassParent(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Type ClassInfo(TClass Self)
        {
            System.Type result = TObjectHelper.ClassInfo(Self);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static bool InheritsFrom(TClass Self, TClass AClass)
        {
            bool result = TObjectHelper.InheritsFrom(Self, AClass);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName)
        {
            System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
            return result;
        }
        [TMethodAttribute(TMethodKinds.mkClass)]
        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {
            string result = TObjectHelper.MethodName(Self, ACode);
            return result;
        }
        public object FieldAddress([In] string AName)
        {
            object result = null;
            result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
