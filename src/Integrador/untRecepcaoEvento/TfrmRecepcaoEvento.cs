/*
 * Reads a pipe-delimited text file of fiscal document events and builds a TEnvEvento lot from each
 * event line and the group lines that follow it. It writes the lot as XML, sends it through
 * untConnect and turns the reply into a text return file plus one processed XML file for each
 * accepted event. The form's handlers share the unit-level flag Executar so that Executa runs
 * once: straight from FormShow when screens are hidden, or otherwise from the first FormActivate.
 * Executa does the whole job in one pass: licence checks, lot numbering through GeraLote, parsing,
 * date folders, sending, return file, processed files, optional PDF, printing, e-mail and closing
 * the form. Configuration is loaded again from TConfig.GerarObjeto at several points instead of
 * being kept on the form.
 */
namespace untRecepcaoEvento
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using Elrevia.Delphi;
	using Elrevia.Vcl;
	using Elrevia.Vcl.Units;
	using System.Windows.Forms;
	using System.Xml;
	using untClasseConfig;
	using untClasseBase;
	using untClasseEnvEvento;
	using untClasseRetEnvEvento;
	using untClasseProcEvento;
	using untConsts;
	using System.IO;
	using System.Drawing.Imaging;
	using System.Security.Cryptography;
	using System.Text;

	[Elrevia.Delphi.TUnitName("untRecepcaoEvento")]
	public class TfrmRecepcaoEvento : Elrevia.Vcl.TForm
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmRecepcaoEvento : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			/// <summary>
			/// The single metaclass value shared by every caller; it is created when the type loads
			/// and hands the form type's handle to the base class.
			/// </summary>
			public static readonly MetaTfrmRecepcaoEvento Instance = new MetaTfrmRecepcaoEvento();
			public MetaTfrmRecepcaoEvento() : base(typeof(TfrmRecepcaoEvento).TypeHandle) { }
		}
		/// <summary>
		/// Shows the picture at Config.Logomarca; Executa loads it only when that path is not
		/// empty.
		/// </summary>
		public Elrevia.Vcl.TImage imgLogomarca;
		/// <summary>
		/// Status label whose caption Executa rewrites and centres at each later stage: return
		/// file, distribution files, CCE PDF, printing and e-mail.
		/// </summary>
		public Elrevia.Vcl.TLabel lblConectando;
		public Elrevia.Vcl.TLabel lblAguarde;
		/// <summary>
		/// Exit panel: hovering calls MarcaBotao with it as Sender, and clicking closes the form.
		/// </summary>
		public Elrevia.Vcl.TPanel pnlSair;
		public Elrevia.Vcl.TLabel Label3;
		public Elrevia.Vcl.TImage tidss;
		/// <summary>
		/// Shows Config.URLRecepcaoEvento at first; most event types switch it to
		/// Config.URLRecepcaoEventoAN while the lot is parsed, purely as display.
		/// </summary>
		public Elrevia.Vcl.TPanel pnlWebservice;
		/// <summary>
		/// UF and ambiente captions are filled once from Config at the start of Executa and are not
		/// changed afterwards.
		/// </summary>
		public Elrevia.Vcl.TPanel pnlUF;
		public Elrevia.Vcl.TPanel pnlAmbiente;
		internal XmlNode noxml;
		/// <summary>
		/// Index of the next free slot in EnvEvento.evento; Executa resets it to 0 before parsing
		/// and advances it once per event line.
		/// </summary>
		internal System.Int32 ind;
		
		/// <summary>
		/// Runs the processing on the first activation only, unless FormShow has already started
		/// it.
		/// </summary>
		public void FormActivate(System.Object Sender)
		{
			// Executar is cleared before Executa is called, so a second Activate raised while
			// Executa is running or showing dialogs does not start it again.
			if (untRecepcaoEvento.Units.untRecepcaoEvento.Executar) 
			{
				untRecepcaoEvento.Units.untRecepcaoEvento.Executar = false;
				Executa();
			}
		}
		
		/// <summary>
		/// Arms the run flag so that either FormShow or the first FormActivate can start
		/// processing.
		/// </summary>
		public void FormCreate(System.Object Sender)
		{
			untRecepcaoEvento.Units.untRecepcaoEvento.Executar = true;
		}
		
		/// <summary>
		/// When Config.ExibirTelas is false, processing starts during Show rather than waiting for
		/// activation; clearing Executar first keeps FormActivate from running Executa a second
		/// time.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			// A fresh configuration object is read here only to test ExibirTelas and is freed
			// straight after.
			TConfig Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();
			if (!Config.ExibirTelas) 
			{
				untRecepcaoEvento.Units.untRecepcaoEvento.Executar = false;
				Executa();
			}
			Config.Free();
		}
		
		/// <summary>
		/// Pairs with pnlSairMouseEnter: entering the form surface calls DesmarcaBotao with the
		/// form, while hovering the exit panel calls MarcaBotao with the panel.
		/// </summary>
		public void FormMouseEnter(System.Object Sender)
		{
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}
		
		public void pnlSairClick(System.Object Sender)
		{
			// 
			// Fecha o formulário atual.
			// 
			Close();
		}
		
		public void pnlSairMouseEnter(System.Object Sender)
		{
			// 
			// Decora o botão de saída, quando o mouse passa por cima dele.
			// 
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		
		/// <summary>
		/// Does the whole job in one pass: validates both licences, takes a lot number, parses the
		/// event file into EnvEvento, creates dated folders, writes and sends the XML, saves the
		/// reply, then writes the return text, processed files, PDFs, prints and e-mails before
		/// closing the form through Fechar.
		/// </summary>
		internal void Executa()
		{
			// Text return file in Config.PastaTXTRetorno, opened with AssignFile and Rewrite after
			// the reply has been parsed.
			Elrevia.Delphi.Text ArqTXT = null;
			// Tag and Schema are reassigned for every event line; after the loop they hold the
			// last built event's values, and Schema then names the env, rec and proc files and
			// picks the processed-file schema for the whole lot.
			String Tag = "", Schema = "";
			// Chosen per event in the second switch; the value left by the last event picks which
			// of the three endpoint names is passed to Connect.
			untConsts.AmbienteEvento AmbEvento = default(untConsts.AmbienteEvento);
			// Outer line index into LTemp; the group-reading loops move it forward so that the
			// outer loop resumes at the first line they did not consume.
			System.Int32 b = 0;
			// First line after an event that may carry its group records; set by each
			// group-reading case.
			System.Int32 Inicio = 0;
			TRetEnvEvento RetEnvEvento = null;
			// This object is replaced by a freshly loaded one here and again between the two
			// licence checks; the last copy is the one used, changed in its folder paths and freed
			// at the end.
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			TStringList LTemp;
			// EnvEvento collects every event of the lot, and its Certificado is handed to the
			// licence checks before any event has been filled.
			TEnvEvento EnvEvento = new TEnvEvento();
			XmlDocument Doc, Doc2 = new XmlDocument();
			RetEnvEvento = new TRetEnvEvento();
			// The logo is optional; an empty Config.Logomarca leaves the image as designed.
			if (!string.IsNullOrEmpty(Config.Logomarca)) 
			{
				// 
				// Carrega a logomarca da empresa.
				// 
				imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
			}
			// 
			// Mostrando o webservice, UF e Ambiente.
			// 
			pnlWebservice.Caption = Config.URLRecepcaoEvento;
			pnlUF.Caption = "UF: " + Config.UF;
			pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;
			// Repaints now so the URL, UF and ambiente are visible before the slower licence
			// checks and parsing begin.
			Refresh();
			// 
			// Validando a licença do cliente.
			// Para Nfe.
			// 
			System.String LicencaNFe = untRotinas.Units.untRotinas.ValidarCliente(EnvEvento.Certificado, Config, "55");
			// Config is loaded again from storage before the model "65" check, and this new object
			// is the one used for the rest of Executa.
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			// 
			// Para Nfce.
			// 
			System.String LicencaNFCe = untRotinas.Units.untRotinas.ValidarCliente(EnvEvento.Certificado, Config, "65");
			// 
			// Testando se as duas licenças retornaram erro.
			// 
			if (!string.IsNullOrEmpty(LicencaNFe) && !string.IsNullOrEmpty(LicencaNFCe)) 
			{
				// 
				// Caso dê erro de licença, encerra processamento.
				// 
				if (Config.ExibirMensagens) 
				{
					// The two messages are joined with blank lines so the user sees the NFe and
					// NFCe errors separately in one dialog.
					MessageBox.Show("EMISSÃO NFE: " + LicencaNFe +"\r" +"\r" +"EMISSÃO NFCE: " + LicencaNFCe, "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// Processing stops only when both models fail; the process exits with code 0
				// whether or not the message was shown.
				System.Environment.Exit(0);
			}
			// Each run takes a new lot number from GeraLote, which stores it before any line is
			// parsed, so a run that fails later still advances the stored counter.
			EnvEvento.idLote = SysUtils.IntToStr(GeraLote());
			LTemp = new TStringList();
			// The input path is Config.PastaTXTRemessa plus the unit-level ArquivoEvento; the same
			// file name is reused for the return text in Config.PastaTXTRetorno.
			LTemp.LoadFromFile(Config.PastaTXTRemessa + "\\" + untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento);
			// Slots are sized to the whole line count, which is enough because group lines and
			// blank lines take no slot.
			EnvEvento.SetaOcorEvento(LTemp.Count);
			b = 0;
			ind = 0;
			// Every line is visited, but the group-reading cases move b forward so that the lines
			// they consumed are passed over.
			for (; b < LTemp.Count; b++)
			{
				// Split on '|' only, with StrictDelimiter so spaces stay inside fields; field 0 is
				// the record type, 1 the CNPJ or CPF, 2 the access key, 3 the sequence number, and
				// 4 onward depend on the type.
				TStringList LEvento = new TStringList();
				LEvento.Delimiter = '|';
				LEvento.StrictDelimiter = true;
				LEvento.DelimitedText = LTemp.get_Strings(b);
				// Skips blank lines and the seven group record types. Group lines are read by the
				// inner loops of the SAC, DCP, IDI, ACC, ACB, IAZ, PRA, PRF and FNR cases, and
				// this test also stops a group line from being parsed as an event when those loops
				// hand one back to the outer loop.
				if (!string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(b))) && (LEvento.get_Strings(0).ToUpper()) != "GCREDPRESOPER" && (LEvento.get_Strings(0).ToUpper()) != "GCONSUMO" && (LEvento.get_Strings(0).ToUpper()) != "GIMOBILIZACAO" && (LEvento.get_Strings(0).ToUpper()) != "GCONSUMOCOMB" && (LEvento.get_Strings(0).ToUpper()) != "GCREDITO" && (LEvento.get_Strings(0).ToUpper()) != "GPERECIMENTO" && (LEvento.get_Strings(0).ToUpper()) != "GITEMNAOFORNECIDO") 
				{
					// 
					// Converte o ModeloNota para o Utilizado.
					// 
					untClasseConfig.Units.untClasseConfig.ModeloNota = StrUtils.MidStr(LEvento.get_Strings(2), 21, 2);
					// 
					// Testa o modelo da nota de acordo com a licença do cliente.
					// 
					if ((untClasseConfig.Units.untClasseConfig.ModeloNota) == "55" && !string.IsNullOrEmpty(LicencaNFe)) 
					{
						// 
						// Caso dê erro de licença, avisa o usuário uma única vez.
						// 
						if (LicencaNFe != "*" && Config.ExibirMensagens) 
						{
							MessageBox.Show("Este lote contém um ou mais enventos de NFe. Porém a validação da sua licença falhou com a seguinte mensagem:\r" +"\r" + LicencaNFe +"\r" +"\r" +"O processamento continuará porém apenas os eventos de NFCe serão processados.", "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						// 
						// Marca que deu erro, para não exibir a mensagem novamente.
						// 
						LicencaNFe = "*";
					}
					else 
					if ((untClasseConfig.Units.untClasseConfig.ModeloNota) == "65" && !string.IsNullOrEmpty(LicencaNFCe)) 
					{
						// 
						// Caso dê erro de licença, avisa o usuário uma única vez.
						// 
						if (LicencaNFCe != "*" && Config.ExibirMensagens) 
						{
							MessageBox.Show("Este lote contém um ou mais eventos de NFCe. Porém a validação da sua licença falhou com a seguinte mensagem:\r" +"\r" + LicencaNFCe +"\r" +"\r" +"O processamento continuará porém apenas os eventos de NFe serão processados.", "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						// 
						// Marca que deu erro, para não exibir a mensagem novamente.
						// 
						LicencaNFCe = "*";
					}
					else 
					{
						// The record type is upper-cased, so "can", "Can" and "CAN" all select the
						// same case.
						System.String aux = (LEvento.get_Strings(0)).ToUpper();
						// AnsiIndexStr gives the position of aux in this list, or -1 when it is
						// absent; an unknown type sets nothing, and Tag, Schema and XMLSchema keep
						// the previous line's values.
						switch (Elrevia.Vcl.Units.StrUtils.AnsiIndexStr(aux, new System.String[]{"CCE", "CAN", "MAN", "CEN", "CCN", "AIT", "IEP", "SAC", "DCP", "ADA", "IDI", "ACC", "ACB", "TCI", "TCC", "CDE", "IAZ", "PRA", "PRF", "FNR", "ADE", "VTP"}))
						{
							case 0:  // CCE
								// Tag becomes tpEvento and part of Id; the return step later
								// checks for this same CCE code before printing or making a PDF.
								Tag = "110110";
								Schema = "cce";
								// The schema file also fixes the lot version, so every file name
								// used here ends in the "_v1.00.xsd" form that the version
								// extraction below expects.
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envCCe_v1.00.xsd";
								break;
							case 1:  // CAN
								Tag = "110111";
								Schema = "can";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEventoCancNFe_v1.00.xsd";
								break;
							case 2:  // MAN
								// MAN takes its event code from field 4 instead of a fixed value;
								// the second switch compares it with four codes to pick
								// descEvento.
								Tag = LEvento.get_Strings(4);
								Schema = "man";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envConfRecebto_v1.00.xsd";
								// Only the displayed URL changes here; the endpoint that is
								// actually used is chosen later from AmbEvento.
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 3:  // CEN
								Tag = "110130";
								Schema = "cen";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEventoEntregaNFe_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 4:  // CCN
								Tag = "110131";
								Schema = "ccn";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEventoCancEntregaNFe_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 5:  // AIT
								Tag = "110150";
								Schema = "ait";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEventoAtorInteressado_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 6:  // IEP
								Tag = "112110";
								Schema = "iep";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 7:  // SAC
								Tag = "211110";
								Schema = "sac";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 8:  // DCP
								Tag = "211120";
								Schema = "dcp";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 9:  // ADA
								Tag = "211128";
								Schema = "ada";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 10:  // IDI
								Tag = "211130";
								Schema = "idi";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 11:  // ACC
								Tag = "211140";
								Schema = "acc";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 12:  // ACB
								Tag = "211150";
								Schema = "acb";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 13:  // TCI
								Tag = "212110";
								Schema = "tci";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 14:  // TCC
								Tag = "212120";
								Schema = "tcc";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 15:  // CDE
								Tag = "110001";
								Schema = "cde";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 16:  // IAZ
								Tag = "112120";
								Schema = "iaz";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 17:  // PRA
								Tag = "211124";
								Schema = "pra";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 18:  // PRF
								Tag = "112130";
								Schema = "prf";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 19:  // FNR
								Tag = "112140";
								Schema = "fnr";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 20:  // ADE
								Tag = "112150";
								Schema = "ade";
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								pnlWebservice.Caption = Config.URLRecepcaoEventoAN;
								Refresh();
								break;
							case 21:  // VTP
								Tag = "110300";
								Schema = "vtp";
								// VTP leaves the webservice caption as it was, although the second
								// switch routes it through the same endpoint name as MAN.
								EnvEvento.XMLSchema = Config.PastaSchemas + "\\envEvento_v1.00.xsd";
								break;
						}
						// The version is set once, from the first event that reaches this point,
						// and is shared by every later event in the lot.
						if (string.IsNullOrEmpty(EnvEvento.versao)) 
						{
							// Takes the four characters that start eight from the end of the
							// schema path: a path ending "_v1.00.xsd" gives "1.00".
							EnvEvento.versao = StrUtils.MidStr(EnvEvento.XMLSchema, (EnvEvento.XMLSchema ?? "").Length - 7, 4);
						}
						EnvEvento.evento[ind] = new TEvento();
						EnvEvento.evento[ind].versao = EnvEvento.versao;
						EnvEvento.evento[ind].infEvento = new TEventoInfEvento();
						// The sequence number is padded to two digits: Tag "110111", key K and
						// field 3 "1" give "ID110111K01"; a field 3 that is not an integer makes
						// StrToInt throw.
						EnvEvento.evento[ind].infEvento.Id = "ID" + Tag + LEvento.get_Strings(2) + SysUtils.FormatFloat("00", SysUtils.StrToInt(LEvento.get_Strings(3)));
						if ((Schema.ToUpper()) != "CCE" && (Schema.ToUpper()) != "CAN") 
						{
							// Every type except CCE and CAN sends the fixed organ code "91".
							EnvEvento.evento[ind].infEvento.cOrgao = "91";
						}
						else 
						{
							// CCE and CAN use the first two characters of Config.UF as the organ
							// code.
							EnvEvento.evento[ind].infEvento.cOrgao = StrUtils.MidStr(Config.UF, 1, 2);
						}
						// Only the first character of Config.Ambiente is sent.
						EnvEvento.evento[ind].infEvento.tpAmb = StrUtils.MidStr(Config.Ambiente, 1, 1);
						EnvEvento.evento[ind].infEvento.Item = LEvento.get_Strings(1);
						// The trimmed document length decides the element: 14 digits is tagged
						// CNPJ, while 11 digits or fewer is tagged CPF.
						if ((SysUtils.Trim(LEvento.get_Strings(1)) ?? "").Length > 11) 
						{
							EnvEvento.evento[ind].infEvento.ItemElementName = TipoDocumento.tdCNPJ;
						}
						else 
						{
							EnvEvento.evento[ind].infEvento.ItemElementName = TipoDocumento.tdCPF;
						}
						EnvEvento.evento[ind].infEvento.chNFe = LEvento.get_Strings(2);
						// The date part is built from numbers; the time is characters 12 to 19 of
						// the default date-time text, which is hh:mm:ss only when that text begins
						// with a ten-character date and a space. FusoHorario adds the offset for
						// today's date.
						EnvEvento.evento[ind].infEvento.dhEvento = SysUtils.FormatFloat("0000", SysUtils.Now().Year()) + "-" + SysUtils.FormatFloat("00", SysUtils.Now().Month()) + "-" + SysUtils.FormatFloat("00", SysUtils.Now().Day()) + "T" + StrUtils.MidStr(SysUtils.Now().ToString(), 12, 8) + untRotinas.Units.untRotinas.FusoHorario(SysUtils.DateToStr(SysUtils.Now()));
						EnvEvento.evento[ind].infEvento.tpEvento = Tag;
						EnvEvento.evento[ind].infEvento.nSeqEvento = LEvento.get_Strings(3);
						// verEvento and detEvento.versao repeat the lot version, so every event
						// carries the version taken from the first schema.
						EnvEvento.evento[ind].infEvento.verEvento = EnvEvento.versao;
						EnvEvento.evento[ind].infEvento.detEvento = new TEventoInfEventoDetEvento();
						EnvEvento.evento[ind].infEvento.detEvento.versao = EnvEvento.versao;
						// Keyed on the Schema set by the first switch. Each case sets AmbEvento,
						// which picks the endpoint, and fills detEvento from the remaining fields.
						switch (Elrevia.Vcl.Units.StrUtils.AnsiIndexStr((Schema.ToUpper()), new System.String[]{"CCE", "CAN", "MAN", "CEN", "CCN", "AIT", "IEP", "SAC", "DCP", "ADA", "IDI", "ACC", "ACB", "TCI", "TCC", "CDE", "IAZ", "PRA", "PRF", "FNR", "ADE", "VTP"}))
						{
							case 0:  // CCE
								// CCE and CAN are the only types routed to the UF endpoint name
								// "recepcaoevento".
								AmbEvento = untConsts.AmbienteEvento.aeUF;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.CartadeCorrecaoSemAcento;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1xCorrecao;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2xCondUso;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = LEvento.get_Strings(4);
								// The condition-of-use text is fixed; only the correction text in
								// field 4 comes from the file.
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";
								break;
							case 1:  // CAN
								AmbEvento = untConsts.AmbienteEvento.aeUF;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.Cancelamento;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1nProt;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2xJust;
								// For cancellation, field 4 is the authorisation protocol and
								// field 5 the justification.
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = LEvento.get_Strings(5);
								break;
							case 2:  // MAN
								AmbEvento = untConsts.AmbienteEvento.aeSVAN;
								// Only the four codes tested here set descEvento; any other code
								// from field 4 leaves it unset.
								if ((Tag) == "210200") 
								{
									EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.ConfirmacaodaOperacao;
								}
								else 
								if ((Tag) == "210210") 
								{
									EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.CienciadaOperacao;
								}
								else 
								if ((Tag) == "210220") 
								{
									EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.DesconhecimentodaOperacao;
								}
								else 
								if ((Tag) == "210240") 
								{
									EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.OperacaonaoRealizada;
									// Only this code adds a justification, read from field 5.
									EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2xJust;
									EnvEvento.evento[ind].infEvento.detEvento.Item2 = LEvento.get_Strings(5);
								}
								break;
							case 3:  // CEN
								AmbEvento = untConsts.AmbienteEvento.aeSVAN;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.ComprovanteEntregaNFe;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4dhEntrega;
								EnvEvento.evento[ind].infEvento.detEvento.Item5ElementName = TipoEventoItem5.tei5nDoc;
								EnvEvento.evento[ind].infEvento.detEvento.Item6ElementName = TipoEventoItem6.tei6xNome;
								EnvEvento.evento[ind].infEvento.detEvento.Item7ElementName = TipoEventoItem7.tei7latGPS;
								EnvEvento.evento[ind].infEvento.detEvento.Item8ElementName = TipoEventoItem8.tei8longGPS;
								EnvEvento.evento[ind].infEvento.detEvento.Item9ElementName = TipoEventoItem9.tei9hashComprovante;
								EnvEvento.evento[ind].infEvento.detEvento.Item10ElementName = TipoEventoItem10.tei10dhHashComprovante;
								// Delivery-proof items: Item1 is the UF prefix, Item2 the fixed
								// author type "1", Item3 field 4, followed by the delivery time,
								// document, name, GPS, hash and hash time.
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "1";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								// A delivery time longer than 19 characters is taken to include
								// its offset; a bare "yyyy-mm-ddThh:mm:ss" of 19 characters gets
								// FusoHorario of its first ten characters appended.
								if (((LEvento.get_Strings(5) ?? "").Length > 19)) 
								{
									EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(5);
								}
								else 
								{
									EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(5) + untRotinas.Units.untRotinas.FusoHorario(StrUtils.MidStr(LEvento.get_Strings(5), 1, 10));
								}
								EnvEvento.evento[ind].infEvento.detEvento.Item5 = LEvento.get_Strings(6);
								EnvEvento.evento[ind].infEvento.detEvento.Item6 = LEvento.get_Strings(7);
								// Blank latitude or longitude is set to null, so those items carry
								// no value at all rather than an empty one.
								if (string.IsNullOrEmpty(SysUtils.Trim(LEvento.get_Strings(8)))) 
								{
									EnvEvento.evento[ind].infEvento.detEvento.Item7 = null;
								}
								else 
								{
									EnvEvento.evento[ind].infEvento.detEvento.Item7 = LEvento.get_Strings(8);
								}
								if (string.IsNullOrEmpty(SysUtils.Trim(LEvento.get_Strings(9)))) 
								{
									EnvEvento.evento[ind].infEvento.detEvento.Item8 = null;
								}
								else 
								{
									EnvEvento.evento[ind].infEvento.detEvento.Item8 = LEvento.get_Strings(9);
								}
								// Field 10 is an image file path, and Image.FromFile throws if
								// that file is missing or is not an image.
								Image Img = Image.FromFile(LEvento.get_Strings(10));
								MemoryStream m = new MemoryStream();
								// The image is saved again in its own format, and those bytes, not
								// the file's raw bytes, feed the hash.
								Img.Save(m, Img.RawFormat);
								// Hash input is the access key followed by the Base64 of the image
								// bytes, encoded as UTF-8; the 20-byte SHA-1 result is then
								// Base64-encoded into Item9.
								EnvEvento.evento[ind].infEvento.detEvento.Item9 = System.Convert.ToBase64String((new SHA1Managed()).ComputeHash(Encoding.UTF8.GetBytes(LEvento.get_Strings(2) + System.Convert.ToBase64String(m.ToArray()))));
								// The hash time is the same text as dhEvento, so both timestamps
								// match exactly.
								EnvEvento.evento[ind].infEvento.detEvento.Item10 = EnvEvento.evento[ind].infEvento.dhEvento;
								break;
							case 4:  // CCN
								AmbEvento = untConsts.AmbienteEvento.aeSVAN;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.CancelamentoEntregaNFe;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4nProtEvento;
								// Cancelling a delivery proof sends the UF prefix, author type
								// "1", field 4 and, as Item4, the protocol number from field 5.
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "1";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(5);
								break;
							case 5:  // AIT
								AmbEvento = untConsts.AmbienteEvento.aeSVAN;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.AtorInteressadoNFe;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4autXML;
								EnvEvento.evento[ind].infEvento.detEvento.Item5ElementName = TipoEventoItem5.tei5tpAutorizacao;
								EnvEvento.evento[ind].infEvento.detEvento.Item6ElementName = TipoEventoItem6.tei6xCondUso;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								// Unlike most types, AIT takes the author type from field 4 and
								// the application version from field 5.
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(5);
								XmlDocument DocAutXML = new XmlDocument();
								// A 14-character trimmed field 6 is wrapped as a CNPJ element;
								// anything else is wrapped as CPF.
								if ((SysUtils.Trim(LEvento.get_Strings(6)) ?? "").Length == 14) 
								{
									DocAutXML.LoadXml("<CNPJ>" + LEvento.get_Strings(6) + "</CNPJ>");
								}
								else 
								{
									DocAutXML.LoadXml("<CPF>" + LEvento.get_Strings(6) + "</CPF>");
								}
								// Item4 holds the markup of that one element, for example
								// "<CNPJ>digits</CNPJ>", and not plain text.
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = DocAutXML.InnerXml;
								EnvEvento.evento[ind].infEvento.detEvento.Item5 = LEvento.get_Strings(7);
								// The authorisation text is attached only when field 7 is "1"; any
								// other value leaves Item6 null.
								if (SysUtils.Trim(LEvento.get_Strings(7)) == "1") 
								{
									EnvEvento.evento[ind].infEvento.detEvento.Item6 = "O emitente ou destinatário da NF-e, declara que permite o transportador declarado no campo CNPJ/CPF deste evento a autorizar os transportadores subcontratados ou redespachados a terem acesso ao download da NF-e";
								}
								else 
								{
									EnvEvento.evento[ind].infEvento.detEvento.Item6 = null;
								}
								break;
							case 6:  // IEP
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.EfetivoPagamentoIntegral;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4indQuitacao;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "1";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								// IEP sends fixed values for both the author type and the
								// settlement indicator; only field 4 comes from the file.
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = "1";
								break;
							case 7:  // SAC
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.SolicitacaoApropriacaoCredito;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(5);
								// The group array is prepared for 990 entries before the group
								// lines are read into it.
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgCredPressOper(990);
								// Group lines must follow the SAC line directly; if SAC is the
								// last line of the file, the loop below does not run and b is left
								// as it was.
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									// b trails Linha by one, so when the loop breaks at a line,
									// the outer b++ lands on that line and it is parsed as a new
									// event. When the file ends, b stops at Count-2, the outer
									// loop sees the last group line again, and the group-tag test
									// at the top skips it.
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									// A blank line ends the group, and the outer loop then moves
									// past it.
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GCREDPRESOPER") 
									{
										// Entries go to index Linha - Inicio, so the first line
										// after the event fills entry 0, the next entry 1, and so
										// on.
										EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio] = new TEventoInfEventoDetEventogCredPresOper();
										EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].nitem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].vBCCredPres = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].cCredPres = LSub.get_Strings(3);
										// The IBS and CBS subgroups are optional: each is created
										// only when its rate field (4 or 6) is not blank, and the
										// value field beside it is read with it.
										if (!string.IsNullOrEmpty(SysUtils.Trim(LSub.get_Strings(4)))) 
										{
											EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].gIBSCredPres = new TEventoInfEventoDetEventogCredPresOpergIBSCredPres();
											EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].gIBSCredPres.pCredPres = LSub.get_Strings(4);
											EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].gIBSCredPres.vCredPres = LSub.get_Strings(5);
										}
										if (!string.IsNullOrEmpty(SysUtils.Trim(LSub.get_Strings(6)))) 
										{
											EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].gCBSCredPres = new TEventoInfEventoDetEventogCredPresOpergCBSCredPres();
											EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].gCBSCredPres.pCredPres = LSub.get_Strings(6);
											EnvEvento.evento[ind].infEvento.detEvento.gCredPresOper[Linha - Inicio].gCBSCredPres.vCredPres = LSub.get_Strings(7);
										}
									}
									else 
									{
										// The first line of any other type ends the group; with b
										// set to Linha - 1, that line becomes the next event.
										break;
									}
								}
								break;
							case 8:  // DCP
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.DestinacaoConsumoPessoal;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(5);
								// Consumption lines use the same group reading as SAC, each
								// filling stock control and a referenced document from fields 4 to
								// 7.
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgConsumo(990);
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GCONSUMO") 
									{
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio] = new TEventoInfEventoDetEventogConsumo();
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].nItem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].vIBS = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].vCBS = LSub.get_Strings(3);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].gControleEstoque = new TEventoInfEventoDetEventogConsumogControleEstoque();
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].gControleEstoque.qConsumo = LSub.get_Strings(4);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].gControleEstoque.uConsumo = LSub.get_Strings(5);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].DFeReferenciado = new TEventoInfEventoDetEventogConsumoDFeReferenciado();
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].DFeReferenciado.chaveAcesso = LSub.get_Strings(6);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].DFeReferenciado.nItem = LSub.get_Strings(7);
									}
									else 
									{
										break;
									}
								}
								break;
							case 9:  // ADA
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.AceiteDebitoApuracao;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4indAceitacao;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								// ADA, IDI, ACC, ACB and PRA send the fixed author type "2", where
								// most other types send "1".
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "2";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(5);
								break;
							case 10:  // IDI
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.ImobilizacaoDeItem;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "2";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								// Immobilisation lines are read like the SAC group and fill
								// quantity and unit from fields 4 and 5.
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgImobilizacao(990);
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GIMOBILIZACAO") 
									{
										EnvEvento.evento[ind].infEvento.detEvento.gImobilizacao[Linha - Inicio] = new TEventoInfEventoDetEventogImobilizacao();
										EnvEvento.evento[ind].infEvento.detEvento.gImobilizacao[Linha - Inicio].nItem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gImobilizacao[Linha - Inicio].vIBS = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gImobilizacao[Linha - Inicio].vCBS = LSub.get_Strings(3);
										EnvEvento.evento[ind].infEvento.detEvento.gImobilizacao[Linha - Inicio].gControleEstoque = new TEventoInfEventoDetEventogImobilizacaogControleEstoque();
										EnvEvento.evento[ind].infEvento.detEvento.gImobilizacao[Linha - Inicio].gControleEstoque.qImobilizado = LSub.get_Strings(4);
										EnvEvento.evento[ind].infEvento.detEvento.gImobilizacao[Linha - Inicio].gControleEstoque.uImobilizado = LSub.get_Strings(5);
									}
									else 
									{
										break;
									}
								}
								break;
							case 11:  // ACC
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.SolicitacaoApropriacaoCreditoCombustivel;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "2";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								// Fuel lines are read like the SAC group and fill fuel quantity
								// and unit from fields 4 and 5.
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgConsumoComb(990);
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GCONSUMOCOMB") 
									{
										EnvEvento.evento[ind].infEvento.detEvento.gConsumoComb[Linha - Inicio] = new TEventoInfEventoDetEventogConsumoComb();
										EnvEvento.evento[ind].infEvento.detEvento.gConsumoComb[Linha - Inicio].nItem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumoComb[Linha - Inicio].vIBS = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumoComb[Linha - Inicio].vCBS = LSub.get_Strings(3);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumoComb[Linha - Inicio].gControleEstoque = new TEventoInfEventoDetEventogConsumoCombgControleEstoque();
										EnvEvento.evento[ind].infEvento.detEvento.gConsumoComb[Linha - Inicio].gControleEstoque.qComb = LSub.get_Strings(4);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumoComb[Linha - Inicio].gControleEstoque.uComb = LSub.get_Strings(5);
									}
									else 
									{
										break;
									}
								}
								break;
							case 12:  // ACB
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.SolicitacaoApropriacaoCreditoBensServicos;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "2";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								// Credit lines carry only the item and the two credit values, with
								// no stock-control subgroup.
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgCredito(990);
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GCREDITO") 
									{
										EnvEvento.evento[ind].infEvento.detEvento.gCredito[Linha - Inicio] = new TEventoInfEventoDetEventogCredito();
										EnvEvento.evento[ind].infEvento.detEvento.gCredito[Linha - Inicio].nItem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gCredito[Linha - Inicio].vCredIBS = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gCredito[Linha - Inicio].vCredCBS = LSub.get_Strings(3);
									}
									else 
									{
										break;
									}
								}
								break;
							case 13:  // TCI
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.ManifestacaoPedidoTransferenciaCreditoIBS;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4indAceitacao;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								// TCI and TCC send the fixed author type "8", with the acceptance
								// indicator taken from field 5.
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "8";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(5);
								break;
							case 14:  // TCC
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.ManifestacaoPedidoTransferenciaCreditoCBS;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4indAceitacao;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "8";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(5);
								break;
							case 15:  // CDE
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								// CDE lays out its items differently: Item2 is the application
								// version from field 4, Item3 the event type being cancelled from
								// field 5, and Item4 the protocol from field 6.
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.CancelamentoEvento;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3tpEventoAut;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4nProtEvento;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(5);
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(6);
								break;
							case 16:  // IAZ
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.ImportacaoALCZFM;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "1";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								// IAZ reuses the gConsumo group tag and array of DCP, but fills
								// the qtde and unidade fields of stock control.
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgConsumo(990);
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GCONSUMO") 
									{
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio] = new TEventoInfEventoDetEventogConsumo();
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].nItem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].vIBS = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].vCBS = LSub.get_Strings(3);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].gControleEstoque = new TEventoInfEventoDetEventogConsumogControleEstoque();
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].gControleEstoque.qtde = LSub.get_Strings(4);
										EnvEvento.evento[ind].infEvento.detEvento.gConsumo[Linha - Inicio].gControleEstoque.unidade = LSub.get_Strings(5);
									}
									else 
									{
										break;
									}
								}
								break;
							case 17:  // PRA
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.PerecimentoPerdaRouboFurtoAdquirente;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "2";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								// PRA and PRF read the same group tag into the same array; only
								// PRF also fills vIBS and vCBS inside stock control from fields 6
								// and 7.
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgPerecimento(990);
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GPERECIMENTO") 
									{
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio] = new TEventoInfEventoDetEventogPerecimento();
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].nItem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].vIBS = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].vCBS = LSub.get_Strings(3);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].gControleEstoque = new TEventoInfEventoDetEventogPerecimentogControleEstoque();
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].gControleEstoque.qPerecimento = LSub.get_Strings(4);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].gControleEstoque.uPerecimento = LSub.get_Strings(5);
									}
									else 
									{
										break;
									}
								}
								break;
							case 18:  // PRF
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.PerecimentoPerdaRouboFurtoFornecedor;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "1";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgPerecimento(990);
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GPERECIMENTO") 
									{
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio] = new TEventoInfEventoDetEventogPerecimento();
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].nItem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].vIBS = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].vCBS = LSub.get_Strings(3);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].gControleEstoque = new TEventoInfEventoDetEventogPerecimentogControleEstoque();
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].gControleEstoque.qPerecimento = LSub.get_Strings(4);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].gControleEstoque.uPerecimento = LSub.get_Strings(5);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].gControleEstoque.vIBS = LSub.get_Strings(6);
										EnvEvento.evento[ind].infEvento.detEvento.gPerecimento[Linha - Inicio].gControleEstoque.vCBS = LSub.get_Strings(7);
									}
									else 
									{
										break;
									}
								}
								break;
							case 19:  // FNR
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.FornecimentoNaoRealizadoPagamentoAntecipado;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "1";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								// Lines for items not supplied are read like the SAC group, with
								// quantity and unit from fields 4 and 5.
								EnvEvento.evento[ind].infEvento.detEvento.SetaOcorgItemNaoFornecido(990);
								Inicio = b + 1;
								for (System.Int32 Linha = Inicio; Linha < LTemp.Count; Linha++)
								{
									b = Linha - 1;
									TStringList LSub = new TStringList();
									LSub.Delimiter = '|';
									LSub.StrictDelimiter = true;
									LSub.DelimitedText = LTemp.get_Strings(Linha);
									if (string.IsNullOrEmpty(SysUtils.Trim(LTemp.get_Strings(Linha)))) break;
									if ((LSub.get_Strings(0).ToUpper()) == "GITEMNAOFORNECIDO") 
									{
										EnvEvento.evento[ind].infEvento.detEvento.gItemNaoFornecido[Linha - Inicio] = new TEventoInfEventoDetEventogItemNaoFornecido();
										EnvEvento.evento[ind].infEvento.detEvento.gItemNaoFornecido[Linha - Inicio].nItem = LSub.get_Strings(1);
										EnvEvento.evento[ind].infEvento.detEvento.gItemNaoFornecido[Linha - Inicio].vIBS = LSub.get_Strings(2);
										EnvEvento.evento[ind].infEvento.detEvento.gItemNaoFornecido[Linha - Inicio].vCBS = LSub.get_Strings(3);
										EnvEvento.evento[ind].infEvento.detEvento.gItemNaoFornecido[Linha - Inicio].gControleEstoque = new TEventoInfEventoDetEventogItemNaoFornecidogControleEstoque();
										EnvEvento.evento[ind].infEvento.detEvento.gItemNaoFornecido[Linha - Inicio].gControleEstoque.qNaoFornecida = LSub.get_Strings(4);
										EnvEvento.evento[ind].infEvento.detEvento.gItemNaoFornecido[Linha - Inicio].gControleEstoque.uNaoFornecida = LSub.get_Strings(5);
									}
									else 
									{
										break;
									}
								}
								break;
							case 20:  // ADE
								AmbEvento = untConsts.AmbienteEvento.aeSVRS;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.AtualizacaoDataPrevistaEntrega;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								// ADE sends the expected delivery date from field 5 as Item4.
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4dPrevEntrega;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "1";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(5);
								break;
							case 21:  // VTP
								AmbEvento = untConsts.AmbienteEvento.aeSVAN;
								EnvEvento.evento[ind].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.VinculacaoPagamento;
								EnvEvento.evento[ind].infEvento.detEvento.Item1ElementName = TipoEventoItem1.tei1cOrgaoAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item2ElementName = TipoEventoItem2.tei2tpAutor;
								EnvEvento.evento[ind].infEvento.detEvento.Item3ElementName = TipoEventoItem3.tei3verAplic;
								EnvEvento.evento[ind].infEvento.detEvento.Item4ElementName = TipoEventoItem4.tei4nProt;
								EnvEvento.evento[ind].infEvento.detEvento.Item1 = StrUtils.MidStr(Config.UF, 1, 2);
								EnvEvento.evento[ind].infEvento.detEvento.Item2 = "1";
								EnvEvento.evento[ind].infEvento.detEvento.Item3 = LEvento.get_Strings(4);
								EnvEvento.evento[ind].infEvento.detEvento.Item4 = LEvento.get_Strings(5);
								// VTP fills a payment group from fields 6 to 9: transaction id,
								// payment type, receiver CNPJ and PSP base CNPJ.
								EnvEvento.evento[ind].infEvento.detEvento.gPgto = new TEventoInfEventoDetEventogPgto();
								EnvEvento.evento[ind].infEvento.detEvento.gPgto.idTransacao = LEvento.get_Strings(6);
								EnvEvento.evento[ind].infEvento.detEvento.gPgto.tpMeioPgto = LEvento.get_Strings(7);
								EnvEvento.evento[ind].infEvento.detEvento.gPgto.CNPJReceb = LEvento.get_Strings(8);
								EnvEvento.evento[ind].infEvento.detEvento.gPgto.CNPJBasePSP = LEvento.get_Strings(9);
								break;
						}
					}
					// Advances for every non-blank event line that passed the filter, including
					// lines skipped for licence reasons and lines of unknown type.
					ind++;
				}
				// Each line's parsed list is freed here; the group-line lists created in the inner
				// loops are not freed.
				LEvento.Free();
			}
			// Builds PastaXMLRemessa\year\month\day from characters 1 to 4, 6 to 7 and 9 to 10 of
			// the short date text, creating each level if it is missing; this gives year, month
			// and day only when the date text is in a year-first layout.
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + StrUtils.MidStr(SysUtils.DateToStr(SysUtils.Now()), 1, 4);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRemessa)) 
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + StrUtils.MidStr(SysUtils.DateToStr(SysUtils.Now()), 6, 2);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRemessa)) 
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + StrUtils.MidStr(SysUtils.DateToStr(SysUtils.Now()), 9, 2);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRemessa)) 
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			// The same three date levels are appended and created under PastaXMLRetorno, so sent
			// and received files are filed under the same date.
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + StrUtils.MidStr(SysUtils.DateToStr(SysUtils.Now()), 1, 4);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRetorno)) 
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + StrUtils.MidStr(SysUtils.DateToStr(SysUtils.Now()), 6, 2);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRetorno)) 
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno = Config.PastaXMLRetorno + "\\" + StrUtils.MidStr(SysUtils.DateToStr(SysUtils.Now()), 9, 2);
			if (!SysUtils.DirectoryExists(Config.PastaXMLRetorno)) 
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Doc = new XmlDocument();
			// The env file name is ArquivoEvento up to its first dot, then "-env-", the last
			// Schema and ".xml": "lote1.txt" with Schema "can" gives "lote1-env-can.xml".
			Doc = EnvEvento.GeraXML(Config.PastaXMLRemessa + "\\" + StrUtils.MidStr(untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento, 1, Elrevia.Delphi.Units.System.Pos(".", untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento) - 1) + "-env-" + Schema + ".xml");
			// EnvEvento is rebuilt from the XML that was just written, and the later matching of
			// replies to events uses this rebuilt object.
			EnvEvento = (TEnvEvento)EnvEvento.GerarObjeto(Doc);
			try 
			{
				// One endpoint name is used for the whole lot: "recepcaoeventoan" for aeSVAN,
				// "recepcaoeventors" for aeSVRS, and "recepcaoevento" for any other value,
				// including aeUF.
				if (AmbEvento == untConsts.AmbienteEvento.aeSVAN) 
				{
					// Connect receives the last line's ModeloNota, the path of the env file to
					// send, and the path of the rec file in the return folder.
					Doc2 = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "recepcaoeventoan", Config.PastaXMLRemessa + "\\" + StrUtils.MidStr(untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento, 1, Elrevia.Delphi.Units.System.Pos(".", untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento) - 1) + "-env-" + Schema + ".xml", Config.PastaXMLRetorno + "\\" + StrUtils.MidStr(untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento, 1, Elrevia.Delphi.Units.System.Pos(".", untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento) - 1) + "-rec-" + Schema + ".xml");
				}
				else 
					if (AmbEvento == untConsts.AmbienteEvento.aeSVRS) 
				{
					Doc2 = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "recepcaoeventors", Config.PastaXMLRemessa + "\\" + StrUtils.MidStr(untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento, 1, Elrevia.Delphi.Units.System.Pos(".", untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento) - 1) + "-env-" + Schema + ".xml", Config.PastaXMLRetorno + "\\" + StrUtils.MidStr(untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento, 1, Elrevia.Delphi.Units.System.Pos(".", untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento) - 1) + "-rec-" + Schema + ".xml");
				}
				else 
				{
					Doc2 = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "recepcaoevento", Config.PastaXMLRemessa + "\\" + StrUtils.MidStr(untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento, 1, Elrevia.Delphi.Units.System.Pos(".", untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento) - 1) + "-env-" + Schema + ".xml", Config.PastaXMLRetorno + "\\" + StrUtils.MidStr(untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento, 1, Elrevia.Delphi.Units.System.Pos(".", untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento) - 1) + "-rec-" + Schema + ".xml");
				}
			}
			catch (System.Exception E) 
			{
				// A connection failure is shown even when Config.ExibirMensagens is false, and
				// Fechar is then asked to end the whole application.
				MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + E.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
			}
			// The reply is saved under the same "-rec-" name that was passed to Connect.
			Doc2.Save(Config.PastaXMLRetorno + "\\" + StrUtils.MidStr(untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento, 1, Elrevia.Delphi.Units.System.Pos(".", untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento) - 1) + "-rec-" + Schema + ".xml");
			RetEnvEvento = (TRetEnvEvento)RetEnvEvento.GerarObjeto(Doc2);
			if (Config.ExibirMensagens) 
			{
				// Stay-on-top is dropped around the status dialog and restored afterwards, and the
				// same switch wraps each later caption change.
				FormStyle = TFormStyle.fsNormal;
				MessageBox.Show("Status " + RetEnvEvento.cStat + " - " + RetEnvEvento.xMotivo + " em " + SysUtils.DateToStr(SysUtils.Now()) + " as " + SysUtils.TimeToStr(SysUtils.Now()) + ".", "Recepção de Lote de Eventos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				FormStyle = TFormStyle.fsStayOnTop;
			}
			FormStyle = TFormStyle.fsNormal;
			lblConectando.Caption = "Gerando Arquivo de Retorno...";
			lblConectando.Alignment = TAlignment.taCenter;
			Refresh();
			FormStyle = TFormStyle.fsStayOnTop;
			// The return text file has the input file's name and replaces any earlier file of that
			// name in PastaTXTRetorno.
			Elrevia.Delphi.Units.System.AssignFile(ref ArqTXT, Config.PastaTXTRetorno + "\\" + untRecepcaoEvento.Units.untRecepcaoEvento.ArquivoEvento);
			Elrevia.Delphi.Units.System.Rewrite(ArqTXT);
			// The header line "A" holds the lot fields in this order: idLote, tpAmb, verAplic,
			// cOrgao, cStat, xMotivo, versao, with a trailing '|'.
			System.String LinhaRetorno = "A|" + RetEnvEvento.idLote + "|" + RetEnvEvento.tpAmb + "|" + RetEnvEvento.verAplic + "|" + RetEnvEvento.cOrgao + "|" + RetEnvEvento.cStat + "|" + RetEnvEvento.xMotivo + "|" + RetEnvEvento.versao + "|";
			ArqTXT.WriteWideString(LinhaRetorno, 0).WriteLn();
			TStringList LCan = new TStringList();
			LCan.Clear();
			// Without a retEvento array, only the header line is written.
			if (RetEnvEvento.retEvento != null) 
			{
				for (b = 0; b < RetEnvEvento.retEvento.Length; b++)
				{
					// One "B" line for each returned event, carrying its infEvento fields and
					// ending with the event version and a trailing '|'.
					LinhaRetorno = "B|" + RetEnvEvento.retEvento[b].infEvento.tpAmb + "|" + RetEnvEvento.retEvento[b].infEvento.verAplic + "|" + RetEnvEvento.retEvento[b].infEvento.cOrgao + "|" + RetEnvEvento.retEvento[b].infEvento.cStat + "|" + RetEnvEvento.retEvento[b].infEvento.xMotivo + "|" + RetEnvEvento.retEvento[b].infEvento.chNFe + "|" + RetEnvEvento.retEvento[b].infEvento.tpEvento + "|" + RetEnvEvento.retEvento[b].infEvento.xEvento + "|" + RetEnvEvento.retEvento[b].infEvento.nSeqEvento + "|" + RetEnvEvento.retEvento[b].infEvento.Item + "|" + RetEnvEvento.retEvento[b].infEvento.emailDest + "|" + RetEnvEvento.retEvento[b].infEvento.dhRegEvento + "|" + RetEnvEvento.retEvento[b].infEvento.nProt + "|" + RetEnvEvento.retEvento[b].infEvento.Id + "|" + RetEnvEvento.retEvento[b].versao + "|";
					ArqTXT.WriteWideString(LinhaRetorno, 0).WriteLn();
					// Keys of CCE events returned with status 135 are collected for printing, each
					// followed by "||".
					if ((RetEnvEvento.retEvento[b].infEvento.tpEvento) == "110110" && (RetEnvEvento.retEvento[b].infEvento.cStat) == "135") 
					{
						LCan.Add(RetEnvEvento.retEvento[b].infEvento.chNFe + "||");
					}
				}
			}
			Elrevia.Delphi.Units.System.CloseFile(ArqTXT);
			FormStyle = TFormStyle.fsNormal;
			lblConectando.Caption = "Gerando Arquivos de Distribuição...";
			lblConectando.Alignment = TAlignment.taCenter;
			untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento.Refresh();
			FormStyle = TFormStyle.fsStayOnTop;
			// Collects the processed-file paths, each followed by "||", for the e-mail step.
			TStringList LUF = new TStringList();
			LUF.Clear();
			for (b = 0; b < (RetEnvEvento.retEvento != null ? RetEnvEvento.retEvento.Length : 0); b++)
			{
				// Only returned events with status 135 or 155 get a processed file.
				if ((RetEnvEvento.retEvento[b].infEvento.cStat) == "135" || (RetEnvEvento.retEvento[b].infEvento.cStat) == "155") 
				{
					// Events are matched by access key, so two sent events with the same key each
					// produce a processed file for that reply.
					for (System.Int32 Evt = 0; Evt < (EnvEvento.evento != null ? EnvEvento.evento.Length : 0); Evt++)
					{
						if ((EnvEvento.evento[Evt].infEvento.chNFe) == (RetEnvEvento.retEvento[b].infEvento.chNFe)) 
						{
							TProcEvento ProcEvento = new TProcEvento();
							// Only the first six types have a processed-file schema; every other
							// Schema gets an empty path here.
							switch (Elrevia.Vcl.Units.StrUtils.AnsiIndexStr((Schema.ToUpper()), new System.String[]{"CCE", "CAN", "MAN", "CEN", "CCN", "AIT"}))
							{
								case 0:  // CCE
									ProcEvento.XMLSchema = Config.PastaSchemas + "\\procCCeNFe_v1.00.xsd";
									break;
								case 1:  // CAN
									ProcEvento.XMLSchema = Config.PastaSchemas + "\\procEventoCancNFe_v1.00.xsd";
									break;
								case 2:  // MAN
									ProcEvento.XMLSchema = Config.PastaSchemas + "\\procConfRecebtoNFe_v1.00.xsd";
									break;
								case 3:  // CEN
									ProcEvento.XMLSchema = Config.PastaSchemas + "\\procEventoEntregaNFe_v1.00.xsd";
									break;
								case 4:  // CCN
									ProcEvento.XMLSchema = Config.PastaSchemas + "\\procEventoCancEntregaNFe_v1.00.xsd";
									break;
								case 5:  // AIT
									ProcEvento.XMLSchema = Config.PastaSchemas + "\\procEventoAtorInteressado_v1.00.xsd";
									break;
								default:
									ProcEvento.XMLSchema = "";
									break;
							}
							// The processed file pairs the sent event with its reply and is
							// written by ProcEvento.GeraXML.
							ProcEvento.evento = EnvEvento.evento[Evt];
							ProcEvento.retEvento = RetEnvEvento.retEvento[b];
							// Same four-character version extraction as for the lot; with the
							// empty schema of the other types it yields no version text.
							ProcEvento.versao = StrUtils.MidStr(ProcEvento.XMLSchema, (ProcEvento.XMLSchema ?? "").Length - 7, 4);
							// Named from the reply's protocol, the version and the Schema:
							// protocol P, version "1.00" and Schema "can" give
							// "P_v1.00-proccan.xml" in the dated send folder.
							System.String ArquivoProc = Config.PastaXMLRemessa + "\\" + RetEnvEvento.retEvento[b].infEvento.nProt + "_v" + StrUtils.MidStr(ProcEvento.XMLSchema, (ProcEvento.XMLSchema ?? "").Length - 7, 4) + "-proc" + Schema + ".xml";
							ProcEvento.GeraXML(ArquivoProc);
							LUF.Add(ArquivoProc + "||");
							// A PDF is made only for CCE replies and only when
							// Config.SempreGerarPDF is set; a blank PastaPDF puts it beside the
							// processed file.
							if ((ProcEvento.retEvento.infEvento.tpEvento) == "110110" && Config.SempreGerarPDF) 
							{
								FormStyle = TFormStyle.fsNormal;
								lblConectando.Caption = "Gerando PDF da CCE...";
								lblConectando.Alignment = TAlignment.taCenter;
								untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento.Refresh();
								FormStyle = TFormStyle.fsStayOnTop;
								if (string.IsNullOrEmpty(SysUtils.Trim(Config.PastaPDF))) 
								{
									untRotinas.Units.untRotinas.GeraPDFCCe(ArquivoProc, SysUtils.ExtractFilePath(ArquivoProc));
								}
								else 
								{
									untRotinas.Units.untRotinas.GeraPDFCCe(ArquivoProc, Config.PastaPDF + "\\");
								}
							}
							ProcEvento.Free();
						}
					}
				}
			}
			// Printing uses the unit-level copy count and printer, and runs only when
			// Config.EmitirCCe is set and at least one CCE key was collected.
			if ((LCan.Count > 0) && Config.EmitirCCe) 
			{
				FormStyle = TFormStyle.fsNormal;
				lblConectando.Caption = "Imprimindo Carta(s) de Correção...";
				lblConectando.Alignment = TAlignment.taCenter;
				untRecepcaoEvento.Units.untRecepcaoEvento.frmRecepcaoEvento.Refresh();
				untRotinas.Units.untRotinas.ImprimeCCe(LCan, untRecepcaoEvento.Units.untRecepcaoEvento.NumeroCopiasEvento, untRecepcaoEvento.Units.untRecepcaoEvento.ImpressoraEvento, "", "N");
				FormStyle = TFormStyle.fsStayOnTop;
			}
			LCan.Free();
			if (LUF.Count > 0) 
			{
				// E-mails are sent only for cancellation or CCE lots whose matching option is
				// enabled, and only when at least one processed file was written.
				if (((Schema.ToUpper()) == "CAN" && Config.EnviarEmailCancelamento) || ((Schema.ToUpper()) == "CCE" && Config.EnviarEmailCCe)) 
				{
					FormStyle = TFormStyle.fsNormal;
					lblConectando.Caption = "Enviando e-mails aos Destinatários...";
					lblConectando.Alignment = TAlignment.taCenter;
					Refresh();
					untRotinas.Units.untRotinas.EnviaEmailEvento(LUF);
					FormStyle = TFormStyle.fsStayOnTop;
				}
			}
			LUF.Free();
			EnvEvento.Free();
			RetEnvEvento.Free();
			// Doc and Doc2 are released through TObjectHelper.Free because XmlDocument has no Free
			// method of its own.
			Elrevia.Delphi.TObjectHelper.Free(Doc2);
			Elrevia.Delphi.TObjectHelper.Free(Doc);
			Config.Free();
			// Closes only this form; the connection-failure path above asks Fechar to end the
			// application instead.
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}
		// 
		// PROCEDURE DE GERA LOTE
		// 
		internal System.Int32 GeraLote()
		{
			TConfig Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();
			Config.UltimoLoteCCe = Config.UltimoLoteCCe + 1;
			System.Int32 Lote = Config.UltimoLoteCCe;
			// The new counter is saved before the number is returned, so a later failure in
			// Executa does not reuse the same lot number.
			Config.GeraXML();
			Config.Free();
			return Lote;
		}

		/// <summary>
		/// Standard owner constructor used when the form is created through its metaclass.
		/// </summary>
		public TfrmRecepcaoEvento(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmRecepcaoEvento(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 b) : base(AOwner, Dummy, b)
		{
		}
		
		/// <summary>
		/// Runs the untRecepcaoEvento unit's static constructor first, so that unit-level values
		/// such as Executar and ArquivoEvento are initialised before any form of this type is used.
		/// </summary>
		static TfrmRecepcaoEvento()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untRecepcaoEvento.Units.untRecepcaoEvento).TypeHandle);
		}
	}
}
