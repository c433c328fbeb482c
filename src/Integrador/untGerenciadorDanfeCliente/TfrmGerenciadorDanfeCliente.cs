/*
 * Windows form that, for a date range and a customer's recipient document, scans the daily folders
 * of sent NF-e XML files, keeps the notes whose recipient matches, checks each note's status at
 * the SEFAZ web service and prints DANFEs for the accepted ones. pnlProcessarClick validates the
 * inputs and calls Processa. Processa loads each file into the shared NFe field and creates a
 * fresh RetornoConsulta before calling ConsultaNFe, which reads NFe and replaces RetornoConsulta
 * with the parsed reply, so both must be set before each call.
 */
namespace untGerenciadorDanfeCliente {
    using Elrevia.Delphi;
    using Elrevia.Vcl;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using untClasseConfig;
    using untClasseConsSitNFe;
    using untClasseEnviNFe;
    using untClasseRetConsSitNFe;
    using untConnect;
    using static untGerenciadorDanfeCliente.Units.untGerenciadorDanfeCliente;
    using untRotinas;
    
    [TUnitName("untGerenciadorDanfeCliente")]
    public partial class TfrmGerenciadorDanfeCliente : TForm {
        public TLabel Label4;
        public TLabel Label5;
        public TLabel Label7;
        public TPanel Panel2;
        public TListBox lbMensagem;
        public TPanel pnlProcessar;
        public TLabel lblProcessar;
        public TImage Image3;
        public TPanel Panel1;
        public TLabel Label1;
        public TPanel pnlSair;
        public TLabel lblSair;
        public TImage Image2;
        public TEdit edtCNPJ;
        public TDateTimePicker dtpDataInicial;
        public TDateTimePicker dtpDataFinal;
        
        public void Panel1MouseEnter(System.Object Sender) {
            // 16777215 is 0xFFFFFF, white; the mouse-enter handlers on the panel, list and form
            // reset both button captions whenever the pointer leaves the buttons.
            lblSair.Font.Color = (TColor)16777215;
            lblProcessar.Font.Color = (TColor)16777215;
        }
        
        public void pnlSairMouseEnter(System.Object Sender) {
            // The hovered panel is handed to MarcaBotao; the other mouse-enter handlers restore
            // the white captions.
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }
        
        public void pnlSairClick(System.Object Sender) {
            this.Close();
        }
        
        public void lbMensagemMouseEnter(System.Object Sender) {
            lblSair.Font.Color = (TColor)16777215;
            lblProcessar.Font.Color = (TColor)16777215;
        }
        
        public void pnlProcessarMouseEnter(System.Object Sender) {
            untRotinas.Units.untRotinas.MarcaBotao(Sender);
        }
        
        public void pnlProcessarClick(System.Object Sender) {
            lbMensagem.Clear();
            // Checks run in order: date range first, then CNPJ, and Processa only runs when both
            // pass; equal dates are allowed and process a single day.
            if ((dtpDataInicial.Date > dtpDataFinal.Date)) {
                lbMensagem.Items.Add("Data final maior que data inicial. Entre novamente com as datas");
                lbMensagem.Refresh();
                dtpDataInicial.SetFocus();
            }
            else {
                // Only an empty field is rejected; the text is later compared exactly with the
                // recipient in each XML, so its formatting must match the stored value.
                if ((edtCNPJ.Text == "")) {
                    lbMensagem.Items.Add("CNPJ do cliente deve ser informado");
                    lbMensagem.Refresh();
                    edtCNPJ.SetFocus();
                }
                else {
                    this.Processa();
                }
            }
        }
        
        public void FormMouseEnter(System.Object Sender) {
            lblSair.Font.Color = (TColor)16777215;
            lblProcessar.Font.Color = (TColor)16777215;
        }
        
        public void FormShow(System.Object Sender) {
            lbMensagem.Clear();
            lbMensagem.Refresh();
            // Start date is day 1 of the current month; the end date on the next line uses
            // DaysInMonth, so a 30-day month gives days 1 to 30.
            dtpDataInicial.Date = Elrevia.Vcl.Units.SysUtils.EncodeDate(Elrevia.Vcl.Units.DateUtils.YearOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.MonthOf(Elrevia.Vcl.Units.SysUtils.Now()), 1);
            dtpDataFinal.Date = Elrevia.Vcl.Units.SysUtils.EncodeDate(Elrevia.Vcl.Units.DateUtils.YearOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.MonthOf(Elrevia.Vcl.Units.SysUtils.Now()), Elrevia.Vcl.Units.DateUtils.DaysInMonth(Elrevia.Vcl.Units.SysUtils.Now()));
            edtCNPJ.Text = "";
            dtpDataInicial.SetFocus();
        }
        
        internal void Processa() {
            TDateTime D;
            TDateTime DataRef;
            System.String[] Arq;
            System.Xml.XmlDocument XML;
            int i;
            System.String Caminho;
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            // GerarObjeto returns the populated configuration, which replaces the empty instance
            // just created.
            Config = ((TConfig)(Config.GerarObjeto()));
            TStringList Arqs = new TStringList();
            D = dtpDataInicial.DateTime;
            DataRef = dtpDataFinal.DateTime;
            // Inclusive loop, one day per pass; adding 1 to a TDateTime advances it one whole day.
            while ((D <= DataRef)) {
                lbMensagem.Clear();
                lbMensagem.Items.Add(("Processando dia " + Elrevia.Delphi.Units.System.Copy(D.ToString(), 1, 10)));
                lbMensagem.Refresh();
                // Builds PastaXMLRemessa\yyyy\mm\dd with zero padding, so month 3 and day 5 become
                // folders 03 and 05.
                Caminho = Config.PastaXMLRemessa+"\\"+Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", D.Year());
                Caminho = Caminho+"\\"+Elrevia.Vcl.Units.SysUtils.FormatFloat("00", D.Month());
                Caminho = Caminho+"\\"+Elrevia.Vcl.Units.SysUtils.FormatFloat("00", D.Day());
                try {
                    // GetFiles throws when the day folder does not exist; the catch below swallows
                    // that, so such days are skipped, and any later error also abandons the rest
                    // of that day's files.
                    Arq = System.IO.Directory.GetFiles(Caminho, "*-nfe.xml");
                    if (((Arq != null ? Arq.Length : 0) > 0)) {
                        for (i = 0; i <= (Arq != null ? Arq.Length : 0)-1; i++) {
                            XML = new System.Xml.XmlDocument();
                            // A null resolver stops Load from fetching external resources such as
                            // DTDs referenced by the file.
                            XML.XmlResolver = null;
                            XML.Load(Arq[i]);
                            NFe = new TNFe();
                            NFe = ((untClasseEnviNFe.TNFe)(NFe.GerarObjeto(XML)));
                            TObjectHelper.Free(XML);
                            // The web service is queried only for notes whose recipient equals the
                            // typed text.
                            if ((NFe.infNFe.dest.Item == edtCNPJ.Text)) {
                                RetornoConsulta = new TRetConsSitNFe();
                                ConsultaNFe();
                                // Only status codes 100, 101 and 110 put the file into the print
                                // list.
                                if (((RetornoConsulta.cStat == "100" || RetornoConsulta.cStat == "101") || RetornoConsulta.cStat == "110")) {
                                    // Each entry is "path|yyyy-mm-ddT" plus dhRecbto.ToString()
                                    // from its 13th character, then "|protocol||", the
                                    // pipe-separated form handed to ImprimeDanfe.
                                    Arqs.Add((((((((((((Arq[i]+"|")+Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", RetornoConsulta.protNFe.infProt.dhRecbto.Year))+"-")+Elrevia.Vcl.Units.SysUtils.FormatFloat("00", RetornoConsulta.protNFe.infProt.dhRecbto.Month))+"-")+Elrevia.Vcl.Units.SysUtils.FormatFloat("00", RetornoConsulta.protNFe.infProt.dhRecbto.Day))+"T")+Elrevia.Delphi.Units.System.Copy(RetornoConsulta.protNFe.infProt.dhRecbto.ToString(), 13, 2147483647))+"|")+RetornoConsulta.protNFe.infProt.nProt)+"||"));
                                }
                                NFe.Free();
                                RetornoConsulta.Free();
                            }
                        }
                    }
                }
                catch (System.Exception) {
                    // Errors are discarded so processing continues with the next day.
                    Arq = null;
                }
                D = D+1;
            }
            lbMensagem.Clear();
            // With no matching entries nothing is printed and a message says so.
            if ((Arqs.Count > 0)) {
                lbMensagem.Items.Add("Gerando impressão dos DANFEs... Aguarde");
                lbMensagem.Refresh();
                untRotinas.Units.untRotinas.ImprimeDanfe(Arqs, "", "", "V", "N", true);
            }
            else {
                lbMensagem.Items.Add("Nenhum DANFE a imprimir no período");
                lbMensagem.Refresh();
            }
            lbMensagem.Items.Add("Processo finalizado");
            lbMensagem.Refresh();
            edtCNPJ.SetFocus();
            // Both display flags are switched on and saved with GeraXML before the configuration
            // is released.
            Config.ExibirTelas = true;
            Config.ExibirMensagens = true;
            Arqs.Free();
            Config.GeraXML();
            Config.Free();
        }
        
        internal void ConsultaNFe() {
            untRotinas.TURLWebServices URL = new TURLWebServices(NFe.infNFe.ide.cUF, NFe.infNFe.ide.tpAmb, NFe.infNFe.ide.tpEmis);
            // ModeloNota is a unit-level value set here because Connect receives it below to
            // choose the service.
            untClasseConfig.Units.untClasseConfig.ModeloNota = NFe.infNFe.ide.modelo;
            untClasseConsSitNFe.TConsSitNFe Consulta = new untClasseConsSitNFe.TConsSitNFe();
            System.String Schema = Consulta.XMLSchema;
            // Takes the 4 characters before ".xsd" at the end of the schema name (the version, e.g. "4.00").
            Consulta.versao = Elrevia.Delphi.Units.System.Copy(Schema, (Schema != null ? Schema.Length : 0)-7, 4);
            Consulta.tpAmb = NFe.infNFe.ide.tpAmb;
            Consulta.xServ = "CONSULTAR";
            // Copy is 1-based, so this skips "NFe" (the first 3 characters of Id) and takes the next 44
            // (characters 4 to 47) as the access key.
            Consulta.chNFe = Elrevia.Delphi.Units.System.Copy(NFe.infNFe.Id, 4, 44);
            System.Xml.XmlDocument XMLConsulta = new System.Xml.XmlDocument();
            // The file name given here must match the one passed to Connect; both temporary files
            // are deleted at the end.
            XMLConsulta = Consulta.GeraXML("consulta.xml");
            System.Xml.XmlDocument XMLRetorno = default;
            try {
                XMLRetorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeconsulta", "consulta.xml", "retconsulta.xml");
            }
            catch (System.Exception E) {
                lbMensagem.Clear();
                lbMensagem.Items.Add("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem:");
                lbMensagem.Items.Add(E.Message);
                lbMensagem.Refresh();
            }
            // Needs the RetornoConsulta instance created by Processa, because GerarObjeto is
            // called on it.
            RetornoConsulta = ((untClasseRetConsSitNFe.TRetConsSitNFe)(RetornoConsulta.GerarObjeto(XMLRetorno)));
            // When the reply has no protocol block but the status is one of the three accepted
            // codes, the protocol is taken from BuscaNFeProc using the same 44-character key.
            if (RetornoConsulta.protNFe == null) {
                if (((RetornoConsulta.cStat == "100" || RetornoConsulta.cStat == "101") || RetornoConsulta.cStat == "110")) {
                    RetornoConsulta.protNFe = untRotinas.Units.untRotinas.BuscaNFeProc(Elrevia.Delphi.Units.System.Copy(NFe.infNFe.Id, 4, 44)).protNFe;
                }
            }
            // Temporary files are removed by name, relative to the current directory.
            Elrevia.Vcl.Units.SysUtils.DeleteFile("consulta.xml");
            Elrevia.Vcl.Units.SysUtils.DeleteFile("retconsulta.xml");
            URL.Free();
            TObjectHelper.Free(XMLRetorno);
            TObjectHelper.Free(XMLConsulta);
            Consulta.Free();
        }

        static TfrmGerenciadorDanfeCliente() {
            // Forces the unit's class constructor to run so its unit-level initialization happens
            // before the form is used.
            RuntimeHelpers.RunClassConstructor(typeof(untGerenciadorDanfeCliente.Units.untGerenciadorDanfeCliente).TypeHandle);
        }
        
        public TfrmGerenciadorDanfeCliente(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        /// <summary>
        /// Constructor exposed under the CreateNew name; it passes all arguments unchanged to the
        /// base form.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TfrmGerenciadorDanfeCliente(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In()] [DefaultParameterValue(((TCustomForm.__n0be0df517a220723ab663310)(0)))] TCustomForm.__n0be0df517a220723ab663310 Reservado) : 
                base(AOwner, Dummy, Reservado) {
        }
    }
}
