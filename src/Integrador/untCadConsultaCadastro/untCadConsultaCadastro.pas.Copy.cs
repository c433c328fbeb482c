using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using Elrevia.Vcl;

using untCadConsultaCadastro.Units;
using untClasseConfig.Units;
using untClasseConsCad.Units;
using untClasseRetConsCad.Units;
using untConnect.Units;
using untRotinas.Units;
using untVars.Units;

using Elrevia.Delphi.Units;

namespace untCadConsultaCadastro
{
    [Elrevia.Delphi.TUnitName("untCadConsultaCadastro")]
    public class TfrmCadConsultaCadastro : TForm
    {
        public Elrevia.Vcl.TImage imgLogomarca;
        public Elrevia.Vcl.TLabel Label1;
        public Elrevia.Vcl.TLabel lblAguarde;
        public Elrevia.Vcl.TPanel pnlSair;
        public Elrevia.Vcl.TLabel Label3;
        public Elrevia.Vcl.TImage Image2;
        public Elrevia.Vcl.TPanel pnlWebservice;
        public Elrevia.Vcl.TPanel pnlUF;
        public Elrevia.Vcl.TPanel pnlAmbiente;
        public void FormActivate(System.Object Sender)
        {
            Executa();
        }
        
        public void FormShow(System.Object Sender)
        {
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig) Config.GerarObjeto();
            if (!Config.ExibirTelas)
                Executa();
            Config.Free();
        }
        
        public void FormMouseEnter(System.Object Sender)
        {
            untRotinas.Units.untRotinas.DesmarcaBotao(this);
        }
        
        public void pnlSairMouseEnter(System.Object Sender)
        {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }
        
        public void pnlSairClick(System.Object Sender)
        {
            Close();
        }
        
        internal void Executa()
        {
            untClasseRetConsCad.TRetConsCad oRetorno;
            int f;
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = (untClasseConfig.TConfig) Config.GerarObjeto();
            untClasseConsCad.TConsCad oCadConsultaCadastro = new untClasseConsCad.TConsCad();
            XmlDocument XMLRemessa;
            XmlDocument XMLRetorno = new XmlDocument();
            oRetorno = new untClasseRetConsCad.TRetConsCad();
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Config.Logomarca, "") != 0)
                imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
            pnlWebservice.Caption = Config.URLCadConsultaCadastro;
            pnlUF.Caption = string.Concat("UF: ", untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad);
            pnlAmbiente.Caption = string.Concat("Ambiente: ", Config.Ambiente);
            untClasseConfig.Units.untClasseConfig.ModeloNota = "55";
            untRotinas.Units.untRotinas.ConfiguraURLConsCad(untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Config.Ambiente, 1, 1), Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Config.GetTipoEmissao(), 1, 1));
            Refresh();
            string MsgValida = untRotinas.Units.untRotinas.ValidarCliente(oCadConsultaCadastro.Certificado, Config, "55");
            Config = (untClasseConfig.TConfig) Config.GerarObjeto();
            string MsgValidaNFCe = untRotinas.Units.untRotinas.ValidarCliente(oCadConsultaCadastro.Certificado, Config, "65");
            if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(MsgValida, "") != 0) && (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(MsgValidaNFCe, "") != 0))
            {
                if (Config.ExibirMensagens == true)
                    System.Windows.Forms.MessageBox.Show(string.Concat("EMISSÃO NFE: ", MsgValida, "\r", "\r", "EMISSÃO NFCE: ", MsgValidaNFCe), "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                Elrevia.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
            }
            string Schema = oCadConsultaCadastro.XMLSchema;
            System.Exception E;
            oCadConsultaCadastro.versao = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Schema, (Schema != null ? Schema.Length : 0) - 7, 4);
            oCadConsultaCadastro.infCons = new untClasseConsCad.TConsCadInfCons();
            oCadConsultaCadastro.infCons.xServ = "CONS-CAD";
            oCadConsultaCadastro.infCons.UF = untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad;
            oCadConsultaCadastro.infCons.Item = untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad;
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad, "CNPJ") == 0)
                oCadConsultaCadastro.infCons.ItemElementName = untClasseConsCad.DocumentoConsulta.dcCNPJ;
            else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad, "CPF") == 0)
                oCadConsultaCadastro.infCons.ItemElementName = untClasseConsCad.DocumentoConsulta.dcCPF;
            else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad, "IE") == 0)
                oCadConsultaCadastro.infCons.ItemElementName = untClasseConsCad.DocumentoConsulta.dcIE;
            XMLRemessa = new XmlDocument();
            Config.PastaXMLRemessa = string.Concat(Config.PastaXMLRemessa, "\\", Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4));
            if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa)))
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
            Config.PastaXMLRemessa = string.Concat(Config.PastaXMLRemessa, "\\", Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2));
            if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa)))
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
            Config.PastaXMLRemessa = string.Concat(Config.PastaXMLRemessa, "\\", Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2));
            if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa)))
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
            Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 1, 4));
            if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno)))
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
            Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 6, 2));
            if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno)))
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
            Config.PastaXMLRetorno = string.Concat(Config.PastaXMLRetorno, "\\", Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), 9, 2));
            if (!(Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRetorno)))
                Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRetorno);
            XMLRemessa = oCadConsultaCadastro.GeraXML(string.Concat(new string[] { Config.PastaXMLRemessa, "\\", untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad, Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), "-cons-cad.xml" }));
            try
            {
                XMLRetorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "cadconsultacadastro", string.Concat(new string[] { Config.PastaXMLRemessa, "\\", untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad, Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), "-cons-cad.xml" }), string.Concat(new string[] { Config.PastaXMLRetorno, "\\", untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad, Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), "-ret-cons-cad.xml" }));
            }
            catch (System.Exception E_exception)
            {
                E = E_exception;
                System.Windows.Forms.MessageBox.Show(string.Concat("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r", E.Message), "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
            }
            oRetorno = (untClasseRetConsCad.TRetConsCad) oRetorno.GerarObjeto(XMLRetorno);
            XMLRetorno.Save(string.Concat(new string[] { Config.PastaXMLRetorno, "\\", untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad, Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), "-ret-cons-cad.xml" }));
            Elrevia.Delphi.Text TXTRetorno = default(Elrevia.Delphi.Text);
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untVars.Units.untVars.bits, "16") == 0)
                Elrevia.Delphi.Units.System.__na044272106ae1f054dd32890(ref TXTRetorno, string.Concat(Config.PastaTXTRetorno, "\\", Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad, (untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad != null ? untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad.Length : 0) - 7, 8), ".txt"));
            else
                Elrevia.Delphi.Units.System.__na044272106ae1f054dd32890(ref TXTRetorno, string.Concat(new string[] { Config.PastaTXTRetorno, "\\", untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad, untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad, Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), "-ret-cons-cad.txt" }));
            Elrevia.Delphi.Units.System.__n7dd30df0ee08fa2fa5829c2f(TXTRetorno);
            Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
            string Linha = string.Concat(new string[] { "A|", oRetorno.versao, "|", oRetorno.infCons.verAplic, "|", oRetorno.infCons.cStat, "|", oRetorno.infCons.xMotivo, "|", oRetorno.infCons.UF, "|", oRetorno.infCons.Item, "|", oRetorno.infCons.dhCons, "|", oRetorno.infCons.cUF, "|" });
            TXTRetorno.WriteWideString(Linha, 0).WriteLn();
            Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
            if (oRetorno.infCons.infCad != null) for (f = 0; f <= oRetorno.infCons.infCad.Length - 1; f++)
            {
                Linha = string.Concat(new string[] { "B|", oRetorno.infCons.infCad[f].IE, "|", oRetorno.infCons.infCad[f].Item, "|", oRetorno.infCons.infCad[f].UF, "|", oRetorno.infCons.infCad[f].cSit, "|", oRetorno.infCons.infCad[f].xNome, "|", oRetorno.infCons.infCad[f].xFant, "|", oRetorno.infCons.infCad[f].xRegApur, "|", oRetorno.infCons.infCad[f].CNAE, "|", oRetorno.infCons.infCad[f].dIniAtiv, "|", oRetorno.infCons.infCad[f].dUltSit, "|", oRetorno.infCons.infCad[f].dBaixa, "|", oRetorno.infCons.infCad[f].IEUnica, "|", oRetorno.infCons.infCad[f].IEAtual, "|", oRetorno.infCons.infCad[f].ender.xLgr, "|", oRetorno.infCons.infCad[f].ender.nro, "|", oRetorno.infCons.infCad[f].ender.xCpl, "|", oRetorno.infCons.infCad[f].ender.xBairro, "|", oRetorno.infCons.infCad[f].ender.cMun, "|", oRetorno.infCons.infCad[f].ender.xMun, "|", oRetorno.infCons.infCad[f].ender.CEP, "|" });
                TXTRetorno.WriteWideString(Linha, 0).WriteLn();
                Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
            }
            Elrevia.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(TXTRetorno);
            Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
            if (Config.ExibirMensagens == true)
                System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { "Status ", oRetorno.infCons.cStat, " - ", oRetorno.infCons.xMotivo, " em ", Elrevia.Vcl.Units.SysUtils.DateToStr(Elrevia.Vcl.Units.SysUtils.Now()), " as ", Elrevia.Vcl.Units.SysUtils.TimeToStr(Elrevia.Vcl.Units.SysUtils.Now()), "." }), "Consulta Cadastro de Contribuinte", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            Elrevia.Delphi.TObjectHelper.Free((object) XMLRetorno);
            Elrevia.Delphi.TObjectHelper.Free((object) XMLRemessa);
            oRetorno.Free();
            oCadConsultaCadastro.Free();
            Config.Free();
            Elrevia.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
        }
        
        public TfrmCadConsultaCadastro(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
        
        [Elrevia.Delphi.TIdentifier("CreateNew")]
        public TfrmCadConsultaCadastro(System.ComponentModel.Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValue((int)0)]      int Dummy, [global::System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310) (0)), global::System.Runtime.InteropServices.In]      Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 DummyCw)
            : base(AOwner, Dummy, DummyCw)
        {
        }
    }
}

namespace untClasseConsCad
{
    [Serializable()]
    [Elrevia.Delphi.TUnitName("untClasseConsCad")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlType(Namespace = @"http://www.portalfiscal.inf.br/nfe")]
    [System.Xml.Serialization.XmlRoot("ConsCad", Namespace = @"http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TConsCad : untClasseBase.TObjetoBase
    {
        internal TConsCadInfCons finfCons;
        
        [Browsable(false)]
        public TConsCadInfCons infCons
        {
            get { return this.finfCons; }
            set { this.finfCons = value; }
        }
        
        internal string fversao;
        
        [System.Xml.Serialization.XmlAttribute(DataType = "token")]
        [Browsable(false)]
        public string versao
        {
            get { return this.fversao; }
            set { this.fversao = value; }
        }
    }

    [Serializable()]
    [Elrevia.Delphi.TUnitName("untClasseConsCad")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = @"http://www.portalfiscal.inf.br/nfe")]
    public class TConsCadInfCons
    {
        internal string fxServ;
        
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        [Browsable(false)]
        public string xServ
        {
            get { return this.fxServ; }
            set { this.fxServ = value; }
        }
        
        internal string fuf;
        
        [Browsable(false)]
        public string UF
        {
            get { return this.fuf; }
            set { this.fuf = value; }
        }
        
        internal string fitem;
        
        [System.Xml.Serialization.XmlElement("CPF", typeof(string), DataType = "token")]
        [System.Xml.Serialization.XmlElement("CNPJ", typeof(string), DataType = "token")]
        [System.Xml.Serialization.XmlElement("IE", typeof(string), DataType = "token")]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        [Browsable(false)]
        public string Item
        {
            get { return this.fitem; }
            set { this.fitem = value; }
        }
        
        internal DocumentoConsulta fitemElementName;
        
        [System.Xml.Serialization.XmlIgnore()]
        [Browsable(false)]
        public DocumentoConsulta ItemElementName
        {
            get { return this.fitemElementName; }
            set { this.fitemElementName = value; }
        }
    }
}

namespace untClasseRetConsCad
{
    [Elrevia.Delphi.TUnitName("untClasseRetConsCad")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlType(Namespace = @"http://www.portalfiscal.inf.br/nfe")]
    [System.Xml.Serialization.XmlRoot("retConsCad", Namespace = @"http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    [DesignerCategory("code")]
    [Serializable()]
    public class TRetConsCad : untClasseBase.TRetObjetoBase
    {
        internal TRetConsCadInfCons finfCons;
        
        [Browsable(false)]
        public TRetConsCadInfCons infCons
        {
            get { return this.finfCons; }
            set { this.finfCons = value; }
        }
        
        internal string fversao;
        
        [System.Xml.Serialization.XmlAttribute(DataType = "token")]
        [Browsable(false)]
        public string versao
        {
            get { return this.fversao; }
            set { this.fversao = value; }
        }
    }

    [Elrevia.Delphi.TUnitName("untClasseRetConsCad")]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = @"http://www.portalfiscal.inf.br/nfe")]
    [Serializable()]
    [DesignerCategory("code")]
    public class TRetConsCadInfCons
    {
        internal string fverAplic;
        
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        [Browsable(false)]
        public string verAplic
        {
            get { return this.fverAplic; }
            set { this.fverAplic = value; }
        }
        
        internal string fcStat;
        
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        [Browsable(false)]
        public string cStat
        {
            get { return this.fcStat; }
            set { this.fcStat = value; }
        }
        
        internal string fxMotivo;
        
        [System.Xml.Serialization.XmlElement(DataType = "token")]
        [Browsable(false)]
        public string xMotivo
        {
            get { return this.fxMotivo; }
            set { this.fxMotivo = value; }
        }
        
        internal string fuf;
        
        [Browsable(false)]
        public string UF
        {
            get { return this.fuf; }
            set { this.fuf = value; }
        }
        
        internal string fitem;
        
        [System.Xml.Serialization.XmlElement("CPF", typeof(string), DataType = "token")]
        [System.Xml.Serialization.XmlElement("CNPJ", typeof(string), DataType = "token")]
        [System.Xml.Serialization.XmlElement("IE", typeof(string), DataType = "token")]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        [Browsable(false)]
        public string Item
        {
            get { return this.fitem; }
            set { this.fitem = value; }
        }
        
        internal DocumentoRetConsulta fitemElementName;
        
        [System.Xml.Serialization.XmlIgnore()]
        [Browsable(false)]
        public DocumentoRetConsulta ItemElementName
        {
            get { return this.fitemElementName; }
            set { this.fitemElementName = value; }
        }
        
        internal string fdhCons;
        
        [Browsable(false)]
        public string dhCons
        {
            get { return this.fdhCons; }
            set { this.fdhCons = value; }
        }
        
        internal string fcUF;
        
        [Browsable(false)]
        public string cUF
        {
            get { return this.fcUF; }
            set { this.fcUF = value; }
        }
        
        internal TRetConsCadInfConsInfCad[] finfCad;
        
        [System.Xml.Serialization.XmlElement("infCad")]
        [Browsable(false)]
        public TRetConsCadInfConsInfCad[] infCad
        {
            get { return this.finfCad; }
            set { this.finfCad = value; }
        }
    }
}
