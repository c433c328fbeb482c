/*
 * Copies invoice XML files for each day from DataInicialCont to DataFinalCont into the
 * PastaDestCont folder, either all in one folder or split into year, month and day subfolders. For
 * each day, Executa lists files by suffix in the PastaXMLRemessa and PastaXMLRetorno trees, finds
 * the authorized processing file each one belongs to, filters on model, ICMS value and recipient
 * CNPJ, and copies the result. Run settings come from static fields of
 * untContabilidade.Units.untContabilidade, and folder settings from a TConfig built by
 * GerarObjeto. Notes with no processing file found are queued, handed to untConnect Recover after
 * the day loop, and the returned paths are handled in a second pass. FormShow and FormActivate
 * decide when Executa runs, and the shared executou flag limits it to one run per showing.
 */
namespace untContabilidade
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Elrevia.Delphi;
	using Elrevia.Vcl;
	
	[Elrevia.Delphi.TUnitNameAttribute("untContabilidade")]
	public partial class TfrmContabilidade : Elrevia.Vcl.TForm
	{
		
		public Elrevia.Vcl.TImage imgLogomarca;
		
		public Elrevia.Vcl.TLabel Label2;
		
		public Elrevia.Vcl.TLabel lblAguarde;
		
		public Elrevia.Vcl.TPanel pnlSair;
		
		public Elrevia.Vcl.TLabel Label3;
		
		public Elrevia.Vcl.TImage Image2;
		
		/// <summary>
		/// Executa sets its Caption at the start of each day and repaints the form, so it shows the
		/// day being worked on.
		/// </summary>
		public Elrevia.Vcl.TPanel pnlProcessando;
		
		/// <summary>
		/// Runs the export on activation unless FormShow already ran it. executou is only set to
		/// true by FormShow, so this relies on FormShow running before the first activation.
		/// </summary>
		public void FormActivate(object Sender)
		{
			if ( !untContabilidade.Units.untContabilidade.executou)
			{
				this.Executa();
			};
		}
		
		/// <summary>
		/// Resets executou for this showing. When ExibirTelas is false the export runs at once,
		/// before the form is activated, and the flag then stops FormActivate from running it
		/// again.
		/// </summary>
		public void FormShow(object Sender)
		{
			untContabilidade.Units.untContabilidade.executou = false;
			// TConfig is read by calling GerarObjeto on a new instance and keeping the object it
			// returns. Every method in this form that reads the configuration does it this way.
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			if ( ! Config.ExibirTelas)
			{
				this.Executa();
				// Set only after Executa returns, so if Executa raises, executou stays false.
				untContabilidade.Units.untContabilidade.executou = true;
			};
			// The configuration object is freed here, but FormShow sets executou to true before
			// this line runs.
			Config.Free();
		}
		
		/// <summary>
		/// Paired with pnlSairMouseEnter: entering the panel passes it to MarcaBotao, and moving
		/// back onto the form passes the form to DesmarcaBotao.
		/// </summary>
		public void FormMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}
		
		public void pnlSairMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		
		/// <summary>
		/// Closing is the only action of the exit panel. The export itself is started only from
		/// FormShow or FormActivate.
		/// </summary>
		public void pnlSairClick(object Sender)
		{
			this.Close();
		}
		
		/// <summary>
		/// Does the whole export on the UI thread. It advances the shared DataInicialCont one day
		/// per pass, so when it returns DataInicialCont is one day past DataFinalCont. A second
		/// call with the same settings does not repeat the day loop.
		/// </summary>
		internal void Executa()
		{
			untClasseProcNFe.TNfeProc procNFe = null;
			System.Xml.XmlDocument xml = null;
			int I;
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			// The destination root is created before any clearing or copying. CreateDir makes one
			// level only, so its parent must already exist.
			if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(untContabilidade.Units.untContabilidade.PastaDestCont))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(untContabilidade.Units.untContabilidade.PastaDestCont);
			};
			string PastaOrigem;
			string PastaRetorno;
			string PastaLocal;
			string[] Files;
			System.Xml.XmlDocument doc;
			untClasseProcCancNFe.TProcCancNFe procCancNFe;
			System.Xml.XmlDocument docCanc;
			untClasseProcEvento.TProcEvento procEvento;
			System.Xml.XmlDocument docEvento;
			untClasseRetInutNFe.TRetInutNFe retInutNFe;
			System.Xml.XmlDocument docInutNFe;
			untClasseEnviNFe.TNFe NFe;
			Elrevia.Delphi.TDateTime DataBusca;
			string CNPJProc = null;
			Elrevia.Vcl.TStringList Campos;
			string NomeOrigem;
			string NaoProcessado;
			string S;
			int I2;
			int I3;
			int I4;
			int I5;
			int I6;
			// Collects the 44-character names of notes for which BuscaProcessamento found no
			// processing file. After all days are done they are handed to Recover.
			Elrevia.Vcl.TStringList Arquivos = new Elrevia.Vcl.TStringList();
			Arquivos.Clear();
			// With LimparPasta, everything below PastaDestCont is deleted before copying, but
			// ApagarArquivos keeps the root folder itself.
			if ( untContabilidade.Units.untContabilidade.LimparPasta)
			{
				this.ApagarArquivos(untContabilidade.Units.untContabilidade.PastaDestCont);
			};
			// The range is inclusive. For example, with a start on the 1st and an end on the 3rd,
			// the body runs three times and DataInicialCont ends on the 4th.
			while (untContabilidade.Units.untContabilidade.DataInicialCont <= untContabilidade.Units.untContabilidade.DataFinalCont)
			{
				// Day, month and year are padded with FormatFloat, so the caption reads like
				// "Processando dia 05/03/2024". Refresh repaints at once, because the day's work
				// blocks the message loop.
				this.pnlProcessando.Caption = "Processando dia " + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Day()) + "/" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Month()) + "/" + Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Year());
				this.Refresh();
				// PastaOrigem is PastaXMLRemessa followed by four-digit year, two-digit month and
				// two-digit day folders. The NFe, cancellation and CCe passes read their files
				// from it.
				PastaOrigem = Config.PastaXMLRemessa + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Year());
				PastaOrigem += "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Month());
				PastaOrigem += "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Day());
				// PastaRetorno has the same year, month and day layout under PastaXMLRetorno. Only
				// the inutilização pass reads from it.
				PastaRetorno = Config.PastaXMLRetorno + "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Year());
				PastaRetorno += "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Month());
				PastaRetorno += "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Day());
				// Either flag opens the pass. Which model is actually copied is decided per file
				// against the flags.
				if (untContabilidade.Units.untContabilidade.ProcessarNFe | untContabilidade.Units.untContabilidade.ProcessarNCFe)
				{
					try
					{
						// If the day folder does not exist, GetFiles raises. The outer catch then
						// skips this pass for the day without a message.
						Files = System.IO.Directory.GetFiles(PastaOrigem, "*-nfe.xml");
						if ((Files==null? 0 : Files.Length) > 0)
						{
							// The destination folder is worked out only when the day has files.
							// Without JuntarArquivos, each year, month and day level is created in
							// turn, because CreateDir does not create missing parents.
							if (untContabilidade.Units.untContabilidade.JuntarArquivos)
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont;
							}
							else
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Year());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Month());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Day());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
							};
							// Each file has its own try, so a file that cannot be read or parsed
							// shows a message and the loop goes on to the next file.
							for (I = 0; I <= (Files==null? 0 : Files.Length)-1; I += 1)
							{
								try
								{
								doc = new System.Xml.XmlDocument();
								doc.Load(Files[I]);
								NFe = new untClasseEnviNFe.TNFe();
								NFe = (untClasseEnviNFe.TNFe) NFe.GerarObjeto(doc);
								// The first 44 characters of the file name serve as the key that
								// BuscaProcessamento compares with protNFe.infProt.chNFe. A
								// shorter name raises here and ends in the read-failure message.
								NaoProcessado = Elrevia.Vcl.Units.SysUtils.ExtractFileName(Files[I]).Substring(0, 44);
								Elrevia.Delphi.TObjectHelper.Free(doc);
								// Model 55 is copied only with ProcessarNFe, and model 65 only
								// with ProcessarNCFe. Any other model is skipped silently.
								if ((untContabilidade.Units.untContabilidade.ProcessarNFe && System.String.CompareOrdinal(NFe.infNFe.ide.modelo, "55") == 0) || (untContabilidade.Units.untContabilidade.ProcessarNCFe && System.String.CompareOrdinal(NFe.infNFe.ide.modelo, "65") == 0))
								{
									// The date is built from the year, month and day in the first
									// 10 characters of dhEmi ("YYYY-MM-DD"), whatever the locale.
									// If they do not parse, it raises, and this file is skipped.
									S = this.BuscaProcessamento(Elrevia.Vcl.Units.SysUtils.EncodeDate((ushort) System.Int32.Parse(NFe.infNFe.ide.dhEmi.Substring(0, 4)), (ushort) System.Int32.Parse(NFe.infNFe.ide.dhEmi.Substring(5, 2)), (ushort) System.Int32.Parse(NFe.infNFe.ide.dhEmi.Substring(8, 2))), NaoProcessado);
									// An empty trimmed result means no processing file with an
									// accepted status was found, so the key is queued for Recover.
									// Otherwise S is the full path of the matched processing file,
									// and that file is what gets copied.
									if (System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(S), "") == 0)
									{
										Arquivos.Add(NaoProcessado);
									}
									else
									{
										xml = new System.Xml.XmlDocument();
										procNFe = new untClasseProcNFe.TNfeProc();
										xml.Load(S);
										procNFe = (untClasseProcNFe.TNfeProc) procNFe.GerarObjeto(xml);
										// With ExportarICMSUFDest, only notes whose trimmed
										// vICMSUFDest is neither empty nor "0.00" pass. For
										// example, "12.50" passes and "0.00" is skipped. Without
										// the option every note passes.
										if ( ! untContabilidade.Units.untContabilidade.ExportarICMSUFDest || (untContabilidade.Units.untContabilidade.ExportarICMSUFDest && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "") != 0 && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "0.00") != 0))
										{
											// The flag starts true, and copying goes on only while
											// it stays true. It turns false only when
											// ExportarICMSUFDest is set and BuscaCancelamento
											// returns a non-blank string for this note.
											bool ProcCancelada = true;
											if (untContabilidade.Units.untContabilidade.ExportarICMSUFDest && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untRotinas.Units.untRotinas.BuscaCancelamento(procNFe)), "") != 0)
											{
												ProcCancelada = false;
											};
											if (ProcCancelada)
											{
												// Renaming needs both UsarNomeNaCopia and a
												// non-blank CamposPDF. The '|'-separated fields
												// build a PDF-style name through GeraNomePDF, and
												// ReplaceStr turns every "pdf" in it into "xml", so
												// "NF123.pdf" becomes "NF123.xml".
												if (Config.UsarNomeNaCopia && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.CamposPDF), "") != 0)
												{
													Campos = new Elrevia.Vcl.TStringList();
													Campos.Delimiter = '|';
													Campos.DelimitedText = Config.CamposPDF;
													NomeOrigem = PastaLocal+ "\\" + Elrevia.Vcl.Units.StrUtils.ReplaceStr(untRotinas.Units.untRotinas.GeraNomePDF(procNFe, Campos, Config.PrefixoPDF, Config.SufixoPDF), "pdf", "xml");
													Campos.Free();
												}
												else
												{
													// Without renaming, the copy keeps the last 34
													// characters of the matched path S as its file name.
													NomeOrigem = PastaLocal+ "\\" + S.Substring(S.Length-34);
												};
												// A blank or null CNPJCont copies every note.
												// Otherwise only notes whose dest.Item equals
												// CNPJCont exactly are copied.
												if ((System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untContabilidade.Units.untContabilidade.CNPJCont), "") == 0 || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, null) == 0) || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, procNFe.NFe.infNFe.dest.Item) == 0)
												{
													// CopyFile is called with fail-if-exists false, so
													// an earlier copy with the same name is overwritten.
													// A failed copy shows a message and the loop
													// continues.
													if ( ! Elrevia.Vcl.Units.Windows.CopyFile(S, NomeOrigem, false))
													{
														System.Windows.Forms.MessageBox.Show("Falha na cópia do arquivo de processamento da nota fiscal de " + S + " para " + PastaLocal + ".", "Erro na cópia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
													};
												};
											};
										};
									};
									NFe.Free();
									Elrevia.Delphi.TObjectHelper.Free(doc);
								};
								}
								catch (System.Exception E0)
								{
									// The message names the source file. The failing note is
									// neither copied nor queued for Recover.
									System.Windows.Forms.MessageBox.Show("Falha na leitura do arquivo da nota fiscal " + Files[I] + ".", "Erro na leitura", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
								};
							};
						};
					}
					catch (System.Exception E)
					{
						// An exception outside the per-file handling ends the invoice pass for the
						// whole day; only Files is cleared.
						Files = null;
					};
				};
				// Cancellations are read in two separate passes, "*procCancNfe.xml" and then
				// "*proccan.xml", each with its own try. A missing folder or a bad file in the
				// first pass does not stop the second.
				if (untContabilidade.Units.untContabilidade.ProcessarCancelamento)
				{
					try
					{
						// Unlike the NFe pass, these loops have no try for each file. One
						// unreadable cancellation ends this pass for the rest of the day.
						Files = System.IO.Directory.GetFiles(PastaOrigem, "*procCancNfe.xml");
						if ((Files==null? 0 : Files.Length) > 0)
						{
							if (untContabilidade.Units.untContabilidade.JuntarArquivos)
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont;
							}
							else
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Year());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Month());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Day());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
							};
							for (I2 = 0; I2 <= (Files==null? 0 : Files.Length)-1; I2 += 1)
							{
								docCanc = new System.Xml.XmlDocument();
								docCanc.Load(Files[I2]);
								procCancNFe = new untClasseProcCancNFe.TProcCancNFe();
								procCancNFe = (untClasseProcCancNFe.TProcCancNFe) procCancNFe.GerarObjeto(docCanc);
								// The search for the cancelled note's processing file starts on
								// the day being exported and steps back one day per failed
								// attempt.
								DataBusca = untContabilidade.Units.untContabilidade.DataInicialCont;
								xml = new System.Xml.XmlDocument();
								procNFe = new untClasseProcNFe.TNfeProc();
								bool Encontrado = false;
								// Any failure, whether the file is missing or cannot be parsed,
								// counts as not found for that day. The loop ends on a successful
								// parse or once DataBusca falls below the limit.
								while ( ! Encontrado)
								{
									try
									{
										// The path is built from a single expected file name:
										// nProt from infCanc, then "_v", then four characters
										// taken eight from the end of XMLSchema on the new
										// TNfeProc, then "-procNfe.xml". "00" only sets a minimum
										// width, so a year like 2024 still gives a four-digit
										// "2024" folder.
										S = Config.PastaXMLRemessa+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Year())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Month())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Day())+ "\\" + procCancNFe.cancNFe.infCanc.nProt+ "_v"+ procNFe.XMLSchema.Substring(procNFe.XMLSchema.Length-8, 4)+ "-procNfe.xml";
										xml.Load(S);
										procNFe = (untClasseProcNFe.TNfeProc) procNFe.GerarObjeto(xml);
										Encontrado = true;
										CNPJProc = procNFe.NFe.infNFe.dest.Item;
									}
									catch (System.Exception E2)
									{
										// The search stops once DataBusca is more than 1825 days
										// before Now(). CNPJProc then takes the fixed value, and
										// procNFe stays the object created before the search,
										// never filled by GerarObjeto.
										DataBusca = DataBusca - 1;
										if (DataBusca < Elrevia.Vcl.Units.SysUtils.Now() - 1825)
										{
											CNPJProc = "99999999999999";
											Encontrado = true;
										};
									};
								};
								// This is the same ICMS filter as in the NFe pass, read from the
								// processing file found by the search.
								if ( ! untContabilidade.Units.untContabilidade.ExportarICMSUFDest || (untContabilidade.Units.untContabilidade.ExportarICMSUFDest && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "") != 0 && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "0.00") != 0))
								{
									if (Config.UsarNomeNaCopia && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.CamposPDF), "") != 0)
									{
										Campos = new Elrevia.Vcl.TStringList();
										Campos.Delimiter = '|';
										Campos.DelimitedText = Config.CamposPDF;
										// With renaming, ".pdf" is replaced by "-procCancNfe.xml",
										// so a generated "NF123.pdf" becomes
										// "NF123-procCancNfe.xml".
										NomeOrigem = PastaLocal+ "\\" + Elrevia.Vcl.Units.StrUtils.ReplaceStr(untRotinas.Units.untRotinas.GeraNomePDF(procNFe, Campos, Config.PrefixoPDF, Config.SufixoPDF), ".pdf", "-procCancNfe.xml");
										Campos.Free();
									}
									else
									{
										// Without renaming, the cancellation file keeps the last
										// 37 characters of its own path.
										NomeOrigem = PastaLocal+ "\\" + Files[I2].Substring(Files[I2].Length-37);
									};
									// The CNPJ filter compares against CNPJProc, taken from the
									// search result. Cancellations whose search gave up are copied
									// only when CNPJCont is blank, null or equal to the fixed
									// value.
									if ((System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untContabilidade.Units.untContabilidade.CNPJCont), "") == 0 || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, null) == 0) || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, CNPJProc) == 0)
									{
										if ( ! Elrevia.Vcl.Units.Windows.CopyFile(Files[I2], NomeOrigem, false))
										{
											System.Windows.Forms.MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + Files[I2] + " para " + PastaLocal + ".", "Erro na cópia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
										};
									};
								};
								// The parsed objects and documents are freed at the end of each
								// iteration. If an exception is raised earlier in the iteration,
								// these frees are skipped.
								procNFe.Free();
								Elrevia.Delphi.TObjectHelper.Free(xml);
								procCancNFe.Free();
								Elrevia.Delphi.TObjectHelper.Free(docCanc);
							};
						};
					}
					catch (System.Exception E3)
					{
						Files = null;
					};
					// This pass handles cancellation events. Its search key is detEvento.Item1
					// rather than nProt, and otherwise it follows the procCancNfe pass step for
					// step.
					try
					{
						Files = System.IO.Directory.GetFiles(PastaOrigem, "*proccan.xml");
						if ((Files==null? 0 : Files.Length) > 0)
						{
							if (untContabilidade.Units.untContabilidade.JuntarArquivos)
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont;
							}
							else
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Year());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Month());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Day());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
							};
							for (I3 = 0; I3 <= (Files==null? 0 : Files.Length)-1; I3 += 1)
							{
								docEvento = new System.Xml.XmlDocument();
								docEvento.Load(Files[I3]);
								procEvento = new untClasseProcEvento.TProcEvento();
								procEvento = (untClasseProcEvento.TProcEvento) procEvento.GerarObjeto(docEvento);
								DataBusca = untContabilidade.Units.untContabilidade.DataInicialCont;
								xml = new System.Xml.XmlDocument();
								procNFe = new untClasseProcNFe.TNfeProc();
								bool Encontrado = false;
								while ( ! Encontrado)
								{
									try
									{
										S = Config.PastaXMLRemessa+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Year())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Month())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Day())+ "\\" + procEvento.evento.infEvento.detEvento.Item1+ "_v"+ procNFe.XMLSchema.Substring(procNFe.XMLSchema.Length-8, 4)+ "-procNfe.xml";
										xml.Load(S);
										procNFe = (untClasseProcNFe.TNfeProc) procNFe.GerarObjeto(xml);
										Encontrado = true;
										CNPJProc = procNFe.NFe.infNFe.dest.Item;
									}
									catch (System.Exception E4)
									{
										DataBusca = DataBusca - 1;
										if (DataBusca < Elrevia.Vcl.Units.SysUtils.Now() - 1825)
										{
											CNPJProc = "99999999999999";
											Encontrado = true;
										};
									};
								};
								if ( ! untContabilidade.Units.untContabilidade.ExportarICMSUFDest || (untContabilidade.Units.untContabilidade.ExportarICMSUFDest && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "") != 0 && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "0.00") != 0))
								{
									if (Config.UsarNomeNaCopia && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.CamposPDF), "") != 0)
									{
										Campos = new Elrevia.Vcl.TStringList();
										Campos.Delimiter = '|';
										Campos.DelimitedText = Config.CamposPDF;
										NomeOrigem = PastaLocal+ "\\" + Elrevia.Vcl.Units.StrUtils.ReplaceStr(untRotinas.Units.untRotinas.GeraNomePDF(procNFe, Campos, Config.PrefixoPDF, Config.SufixoPDF), ".pdf", "-proccan.xml");
										Campos.Free();
									}
									else
									{
										// Without renaming, the event file keeps the last 34
										// characters of its own path.
										NomeOrigem = PastaLocal+ "\\" + Files[I3].Substring(Files[I3].Length-34);
									};
									if ((System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untContabilidade.Units.untContabilidade.CNPJCont), "") == 0 || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, null) == 0) || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, CNPJProc) == 0)
									{
										if ( ! Elrevia.Vcl.Units.Windows.CopyFile(Files[I3], NomeOrigem, false))
										{
											System.Windows.Forms.MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + Files[I3] + " para " + PastaLocal + ".", "Erro na cópia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
										};
									};
								};
								procNFe.Free();
								Elrevia.Delphi.TObjectHelper.Free(xml);
								procEvento.Free();
								Elrevia.Delphi.TObjectHelper.Free(docEvento);
							};
						};
					}
					catch (System.Exception E5)
					{
						Files = null;
					};
				};
				// For CCe events the note is found by chNFe through BuscaProcessamentoAnterior,
				// which looks back at most 90 days, instead of by the day-by-day path guessing
				// used for cancellations.
				if (untContabilidade.Units.untContabilidade.ProcessarCCe)
				{
					try
					{
						Files = System.IO.Directory.GetFiles(PastaOrigem, "*proccce.xml");
						if ((Files==null? 0 : Files.Length) > 0)
						{
							if (untContabilidade.Units.untContabilidade.JuntarArquivos)
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont;
							}
							else
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Year());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Month());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Day());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
							};
							for (I4 = 0; I4 <= (Files==null? 0 : Files.Length)-1; I4 += 1)
							{
								docEvento = new System.Xml.XmlDocument();
								docEvento.Load(Files[I4]);
								procEvento = new untClasseProcEvento.TProcEvento();
								procEvento = (untClasseProcEvento.TProcEvento) procEvento.GerarObjeto(docEvento);
								// The search starts at the day being exported and accepts only
								// cStat "100".
								S = this.BuscaProcessamentoAnterior(untContabilidade.Units.untContabilidade.DataInicialCont, procEvento.evento.infEvento.chNFe);
								xml = new System.Xml.XmlDocument();
								procNFe = new untClasseProcNFe.TNfeProc();
								// If nothing was found, S is null and Load raises. The outer catch
								// then ends the CCe pass for the rest of the day.
								xml.Load(S);
								procNFe = (untClasseProcNFe.TNfeProc) procNFe.GerarObjeto(xml);
								if ( ! untContabilidade.Units.untContabilidade.ExportarICMSUFDest || (untContabilidade.Units.untContabilidade.ExportarICMSUFDest && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "") != 0 && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "0.00") != 0))
								{
									if (Config.UsarNomeNaCopia && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.CamposPDF), "") != 0)
									{
										Campos = new Elrevia.Vcl.TStringList();
										Campos.Delimiter = '|';
										Campos.DelimitedText = Config.CamposPDF;
										NomeOrigem = PastaLocal+ "\\" + Elrevia.Vcl.Units.StrUtils.ReplaceStr(untRotinas.Units.untRotinas.GeraNomePDF(procNFe, Campos, Config.PrefixoPDF, Config.SufixoPDF), ".pdf", "-proccce.xml");
										Campos.Free();
									}
									else
									{
										// Without renaming, the event file keeps the last 33
										// characters of its own path.
										NomeOrigem = PastaLocal+ "\\" + Files[I4].Substring(Files[I4].Length-33);
									};
									if ((System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untContabilidade.Units.untContabilidade.CNPJCont), "") == 0 || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, null) == 0) || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, procNFe.NFe.infNFe.dest.Item) == 0)
									{
										if ( ! Elrevia.Vcl.Units.Windows.CopyFile(Files[I4], NomeOrigem, false))
										{
											System.Windows.Forms.MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + Files[I4] + " para " + PastaLocal + ".", "Erro na cópia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
										};
									};
								};
								procNFe.Free();
								Elrevia.Delphi.TObjectHelper.Free(xml);
								procEvento.Free();
								Elrevia.Delphi.TObjectHelper.Free(docEvento);
							};
						};
					}
					catch (System.Exception E6)
					{
						Files = null;
					};
				};
				// This pass reads "*inu.xml" from PastaRetorno and needs no processing file, so
				// there is no ICMS filter and no renaming.
				if (untContabilidade.Units.untContabilidade.ProcessarInutilizacao)
				{
					try
					{
						Files = System.IO.Directory.GetFiles(PastaRetorno, "*inu.xml");
						if ((Files==null? 0 : Files.Length) > 0)
						{
							if (untContabilidade.Units.untContabilidade.JuntarArquivos)
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont;
							}
							else
							{
								PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("0000", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Year());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Month());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
								PastaLocal = PastaLocal+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) untContabilidade.Units.untContabilidade.DataInicialCont.Day());
								if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
								{
									Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
								};
							};
							for (I5 = 0; I5 <= (Files==null? 0 : Files.Length)-1; I5 += 1)
							{
								docInutNFe = new System.Xml.XmlDocument();
								docInutNFe.Load(Files[I5]);
								retInutNFe = new untClasseRetInutNFe.TRetInutNFe();
								retInutNFe = (untClasseRetInutNFe.TRetInutNFe) retInutNFe.GerarObjeto(docInutNFe);
								// Only results with cStat "102" are copied. Files with any other
								// status are parsed and then skipped.
								if (System.String.CompareOrdinal(retInutNFe.infInut.cStat, "102") == 0)
								{
									// The copy keeps the last 52 characters of the source path as
									// its file name.
									NomeOrigem = PastaLocal+ "\\" + Files[I5].Substring(Files[I5].Length-52);
									// Voids have no recipient, so CNPJProc gets the fixed value
									// used when none is known.
									CNPJProc = "99999999999999";
									if ((System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untContabilidade.Units.untContabilidade.CNPJCont), "") == 0 || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, null) == 0) || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, CNPJProc) == 0)
									{
										if ( ! Elrevia.Vcl.Units.Windows.CopyFile(Files[I5], NomeOrigem, false))
										{
											System.Windows.Forms.MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + Files[I5] + " para " + PastaLocal + ".", "Erro na cópia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
										};
									};
								};
								retInutNFe.Free();
								Elrevia.Delphi.TObjectHelper.Free(docInutNFe);
							};
						};
					}
					catch (System.Exception E7)
					{
						Files = null;
					};
				};
				// Moves the shared start date forward one day. This is what ends the day loop, and
				// it leaves DataInicialCont past DataFinalCont for the recovery pass.
				untContabilidade.Units.untContabilidade.DataInicialCont += 1;
			};
			// The names queued during the NFe pass go to Recover. Each entry of the list it
			// returns is then treated as a path to an XML file.
			Arquivos = untConnect.Units.untConnect.Recover(Arquivos);
			for (I6 = 0; I6 <= ((Elrevia.Vcl.TStrings) Arquivos).Count-1; I6 += 1)
			{
				// The entry type is picked by its last 12 characters. "-procNfe.xml" is handled as
				// a processing file and "-proccan.xml" as a cancellation event, and any other
				// entry is ignored.
				if (System.String.CompareOrdinal(((Elrevia.Vcl.TStrings) Arquivos)[I6].Substring(((Elrevia.Vcl.TStrings) Arquivos)[I6].Length-12), "-procNfe.xml") == 0)
				{
					xml = new System.Xml.XmlDocument();
					procNFe = new untClasseProcNFe.TNfeProc();
					xml.Load(((Elrevia.Vcl.TStrings) Arquivos)[I6]);
					procNFe = (untClasseProcNFe.TNfeProc) procNFe.GerarObjeto(xml);
					if (untContabilidade.Units.untContabilidade.JuntarArquivos)
					{
						PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont;
					}
					else
					{
						// The day loop is over, so folders come from the note's own dhEmi text,
						// using its first four characters, then characters 5–6, then 8–9.
						PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont+ "\\" + procNFe.NFe.infNFe.ide.dhEmi.Substring(0, 4);
						if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
						{
							Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
						};
						PastaLocal = PastaLocal+ "\\" + procNFe.NFe.infNFe.ide.dhEmi.Substring(5, 2);
						if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
						{
							Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
						};
						PastaLocal = PastaLocal+ "\\" + procNFe.NFe.infNFe.ide.dhEmi.Substring(8, 2);
						if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
						{
							Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
						};
					};
					if ( ! untContabilidade.Units.untContabilidade.ExportarICMSUFDest || (untContabilidade.Units.untContabilidade.ExportarICMSUFDest && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "") != 0 && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "0.00") != 0))
					{
						if (Config.UsarNomeNaCopia && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.CamposPDF), "") != 0)
						{
							Campos = new Elrevia.Vcl.TStringList();
							Campos.Delimiter = '|';
							Campos.DelimitedText = Config.CamposPDF;
							NomeOrigem = PastaLocal+ "\\" + Elrevia.Vcl.Units.StrUtils.ReplaceStr(untRotinas.Units.untRotinas.GeraNomePDF(procNFe, Campos, Config.PrefixoPDF, Config.SufixoPDF), "pdf", "xml");
							Campos.Free();
						}
						else
						{
							// Without renaming, the last 34 characters of the returned path are
							// used, as in the main NFe pass.
							NomeOrigem = PastaLocal+ "\\" + ((Elrevia.Vcl.TStrings) Arquivos)[I6].Substring(((Elrevia.Vcl.TStrings) Arquivos)[I6].Length-34);
						};
						if ((System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untContabilidade.Units.untContabilidade.CNPJCont), "") == 0 || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, null) == 0) || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, procNFe.NFe.infNFe.dest.Item) == 0)
						{
							if ( ! Elrevia.Vcl.Units.Windows.CopyFile(((Elrevia.Vcl.TStrings) Arquivos)[I6], NomeOrigem, false))
							{
								System.Windows.Forms.MessageBox.Show("Falha na cópia do arquivo de processamento da nota fiscal de " + ((Elrevia.Vcl.TStrings) Arquivos)[I6] + " para " + PastaLocal + ".", "Erro na cópia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
							};
						};
					};
				}
				else if (System.String.CompareOrdinal(((Elrevia.Vcl.TStrings) Arquivos)[I6].Substring(((Elrevia.Vcl.TStrings) Arquivos)[I6].Length-12), "-proccan.xml") == 0)
				{
					// A recovered cancellation event is searched for the same way as in the day
					// loop, by detEvento.Item1 and by stepping back one day at a time.
					docEvento = new System.Xml.XmlDocument();
					procEvento = new untClasseProcEvento.TProcEvento();
					docEvento.Load(((Elrevia.Vcl.TStrings) Arquivos)[I6]);
					procEvento = (untClasseProcEvento.TProcEvento) procEvento.GerarObjeto(docEvento);
					// DataInicialCont is already one day past DataFinalCont here, so the backward
					// search begins on that day.
					DataBusca = untContabilidade.Units.untContabilidade.DataInicialCont;
					xml = new System.Xml.XmlDocument();
					procNFe = new untClasseProcNFe.TNfeProc();
					bool Encontrado = false;
					// Records that the backward search gave up, as opposed to finding the note.
					// The check below needs to tell these two cases apart.
					bool SemProcessamento = false;
					while ( ! Encontrado)
					{
						try
						{
							S = Config.PastaXMLRemessa+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Year())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Month())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataBusca.Day())+ "\\" + procEvento.evento.infEvento.detEvento.Item1+ "_v"+ procNFe.XMLSchema.Substring(procNFe.XMLSchema.Length-8, 4)+ "-procNfe.xml";
							xml.Load(S);
							procNFe = (untClasseProcNFe.TNfeProc) procNFe.GerarObjeto(xml);
							Encontrado = true;
							CNPJProc = procNFe.NFe.infNFe.dest.Item;
						}
						catch (System.Exception E8)
						{
							DataBusca = DataBusca - 1;
							if (DataBusca < Elrevia.Vcl.Units.SysUtils.Now() - 1825)
							{
								CNPJProc = "99999999999999";
								Encontrado = true;
								SemProcessamento = true;
							};
						};
					};
					// Without its authorized note the event is still copied when nothing below needs
					// the note: joined folder, no ICMS filter and no renaming.
					if (SemProcessamento && ( ! untContabilidade.Units.untContabilidade.JuntarArquivos || untContabilidade.Units.untContabilidade.ExportarICMSUFDest || (Config.UsarNomeNaCopia && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.CamposPDF), "") != 0)))
					{
						// continue skips the frees at the end of the branch, so the objects are
						// freed here before the next entry.
						procNFe.Free();
						Elrevia.Delphi.TObjectHelper.Free(xml);
						procEvento.Free();
						Elrevia.Delphi.TObjectHelper.Free(docEvento);
						continue;
					};
					// This is reached with SemProcessamento only when JuntarArquivos is set, so
					// the branch that reads dhEmi from the unparsed object is not taken in that
					// case.
					if (untContabilidade.Units.untContabilidade.JuntarArquivos)
					{
						PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont;
					}
					else
					{
						PastaLocal = untContabilidade.Units.untContabilidade.PastaDestCont+ "\\" + procNFe.NFe.infNFe.ide.dhEmi.Substring(0, 4);
						if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
						{
							Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
						};
						PastaLocal = PastaLocal+ "\\" + procNFe.NFe.infNFe.ide.dhEmi.Substring(5, 2);
						if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
						{
							Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
						};
						PastaLocal = PastaLocal+ "\\" + procNFe.NFe.infNFe.ide.dhEmi.Substring(8, 2);
						if ( ! Elrevia.Vcl.Units.SysUtils.DirectoryExists(PastaLocal))
						{
							Elrevia.Vcl.Units.SysUtils.CreateDir(PastaLocal);
						};
					};
					if ( ! untContabilidade.Units.untContabilidade.ExportarICMSUFDest || (untContabilidade.Units.untContabilidade.ExportarICMSUFDest && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "") != 0 && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(procNFe.NFe.infNFe.total.ICMSTot.vICMSUFDest), "0.00") != 0))
					{
						if (Config.UsarNomeNaCopia && System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(Config.CamposPDF), "") != 0)
						{
							Campos = new Elrevia.Vcl.TStringList();
							Campos.Delimiter = '|';
							Campos.DelimitedText = Config.CamposPDF;
							NomeOrigem = PastaLocal+ "\\" + Elrevia.Vcl.Units.StrUtils.ReplaceStr(untRotinas.Units.untRotinas.GeraNomePDF(procNFe, Campos, Config.PrefixoPDF, Config.SufixoPDF), ".pdf", "-proccan.xml");
							Campos.Free();
						}
						else
						{
							NomeOrigem = PastaLocal+ "\\" + ((Elrevia.Vcl.TStrings) Arquivos)[I6].Substring(((Elrevia.Vcl.TStrings) Arquivos)[I6].Length-34);
						};
						if ((System.String.CompareOrdinal(Elrevia.Vcl.Units.SysUtils.Trim(untContabilidade.Units.untContabilidade.CNPJCont), "") == 0 || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, null) == 0) || System.String.CompareOrdinal(untContabilidade.Units.untContabilidade.CNPJCont, CNPJProc) == 0)
						{
							if ( ! Elrevia.Vcl.Units.Windows.CopyFile(((Elrevia.Vcl.TStrings) Arquivos)[I6], NomeOrigem, false))
							{
								System.Windows.Forms.MessageBox.Show("Falha na cópia do arquivo de cancelamento da nota fiscal de " + ((Elrevia.Vcl.TStrings) Arquivos)[I6] + " para " + PastaLocal + ".", "Erro na cópia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
							};
						};
					};
					procNFe.Free();
					Elrevia.Delphi.TObjectHelper.Free(xml);
					procEvento.Free();
					Elrevia.Delphi.TObjectHelper.Free(docEvento);
				};
			};
			// The list is freed after the recovery pass, because the recovery loop reads from it
			// up to its last entry.
			Arquivos.Free();
			// Fechar is called with tfForm as the last step of the export, after all days and
			// recovered entries are done.
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}
		
		/// <summary>
		/// Recursively deletes every file below Pasta and removes each emptied subfolder. The
		/// folder equal to PastaDestCont plus a trailing backslash is kept.
		/// </summary>
		internal void ApagarArquivos(string Pasta)
		{
			// The trailing delimiter lets names be appended directly and makes the root comparison
			// at the end match "PastaDestCont\".
			Pasta = Elrevia.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Pasta);
			int DirEncontrado;
			Elrevia.Vcl.TSearchRec SRBuscaDir = new Elrevia.Vcl.TSearchRec();
			if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Pasta))
			{
				// The search lists every entry in the folder with attribute mask 63. The loop runs
				// while FindFirst and then FindNext return 0.
				DirEncontrado = Elrevia.Vcl.Units.SysUtils.FindFirst(Pasta+ "*.*", 63, ref SRBuscaDir);
				if (DirEncontrado == 0)
				{
					while (DirEncontrado == 0)
					{
						// Entries whose Attr is not exactly 16 are treated as files. Their
						// attributes are cleared to 0 first, so DeleteFile is not blocked by them.
						if (((System.String.CompareOrdinal(SRBuscaDir.Name, ".") != 0) && (System.String.CompareOrdinal(SRBuscaDir.Name, "..") != 0)) && (SRBuscaDir.Attr != 16))
						{
							if (Elrevia.Vcl.Units.Windows.GetFileAttributes(Pasta+ SRBuscaDir.Name) > 0)
							{
								Elrevia.Vcl.Units.Windows.SetFileAttributes(Pasta+ SRBuscaDir.Name, 0);
							};
							Elrevia.Vcl.Units.SysUtils.DeleteFile(Pasta+ SRBuscaDir.Name);
						};
						// Entries with Attr exactly 16 are recursed into. The nested call empties
						// them and then removes them, because their path differs from the root.
						if ((System.String.CompareOrdinal(SRBuscaDir.Name, ".") != 0) && (System.String.CompareOrdinal(SRBuscaDir.Name, "..") != 0))
						{
							if (SRBuscaDir.Attr == 16)
							{
								this.ApagarArquivos(Pasta+ SRBuscaDir.Name);
							};
							
						};
						DirEncontrado = Elrevia.Vcl.Units.SysUtils.FindNext(ref SRBuscaDir);
					}
				};
				// The search handle is closed before RemoveDir, so the folder's handle does not
				// block the removal.
				Elrevia.Vcl.Units.SysUtils.FindClose(ref SRBuscaDir);
				// For example, with PastaDestCont "C:\Cont", the folder "C:\Cont\" is kept and
				// "C:\Cont\2024\" is removed once emptied.
				if (System.String.CompareOrdinal(Pasta, untContabilidade.Units.untContabilidade.PastaDestCont+ "\\") != 0)
				{
					Elrevia.Vcl.Units.SysUtils.RemoveDir(Pasta, false);
				};
			};
		}
		
		/// <summary>
		/// Scans the PastaXMLRemessa day folders forward from DataEmi for a "*-procNfe.xml" whose
		/// protNFe.infProt.chNFe equals chNF and whose cStat is "100" or "150". Returns the first
		/// such path, or null if none is found.
		/// </summary>
		internal string BuscaProcessamento(Elrevia.Delphi.TDateTime DataEmi, string chNF)
		{
			untClasseProcNFe.TNfeProc procNFe;
			System.Xml.XmlDocument xml;
			int I;
			string Result = (string)null;
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			string Pasta;
			string[] Files;
			// The window holds 180 day folders: DataEmi itself and the 179 days after it. Data2 is
			// the first day not checked.
			Elrevia.Delphi.TDateTime Data2 = DataEmi + 180;
			while (DataEmi < Data2)
			{
				Pasta = Config.PastaXMLRemessa+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataEmi.Year())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataEmi.Month())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataEmi.Day());
				try
				{
					// A missing day folder or an unreadable file raises. The catch then moves on
					// to the next day, skipping any files of that day not yet checked.
					Files = System.IO.Directory.GetFiles(Pasta, "*-procNfe.xml");
					if ((Files==null? 0 : Files.Length) > 0)
					{
						for (I = 0; I <= (Files==null? 0 : Files.Length)-1; I += 1)
						{
							xml = new System.Xml.XmlDocument();
							xml.Load(Files[I]);
							procNFe = new untClasseProcNFe.TNfeProc();
							procNFe = (untClasseProcNFe.TNfeProc) procNFe.GerarObjeto(xml);
							if (System.String.CompareOrdinal(procNFe.protNFe.infProt.chNFe, chNF) == 0)
							{
								// A matching key with any other cStat is not accepted, and the
								// scan goes on through later files and days.
								if (System.String.CompareOrdinal(procNFe.protNFe.infProt.cStat, "100") == 0 || System.String.CompareOrdinal(procNFe.protNFe.infProt.cStat, "150") == 0)
								{
									// Setting DataEmi to Data2 and breaking works because the
									// increment that follows makes DataEmi Data2 + 1, which ends
									// the while loop.
									DataEmi = Data2;
									Result = Files[I];
									Elrevia.Delphi.TObjectHelper.Free(xml);
									procNFe.Free();
									break;
								};
							};
							Elrevia.Delphi.TObjectHelper.Free(xml);
							procNFe.Free();
						};
					};
					DataEmi = DataEmi + 1;
				}
				catch (System.Exception E)
				{
					// The increment also happens on failure, so a day that raises never causes an
					// endless loop.
					DataEmi = DataEmi + 1;
				};
			}
			Config.Free();
			return Result;
		}
    
		/// <summary>
		/// Scans the day folders backward from DataInicio for a processing file whose key equals
		/// chNF, accepting only cStat "100". Returns its path, or null if none is found.
		/// </summary>
		internal string BuscaProcessamentoAnterior(Elrevia.Delphi.TDateTime DataInicio, string chNF)
		{
			untClasseProcNFe.TNfeProc procNFe;
			System.Xml.XmlDocument xml;
			int I;
			string Result = (string)null;
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			string Pasta;
			string[] Files;
			// The window holds 90 day folders: DataInicio and the 89 days before it. The loop
			// stops once DataInicio reaches Data2.
			Elrevia.Delphi.TDateTime Data2 = DataInicio - 90;
			while (DataInicio > Data2)
			{
				Pasta = Config.PastaXMLRemessa+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataInicio.Year())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataInicio.Month())+ "\\" + Elrevia.Vcl.Units.SysUtils.FormatFloat("00", (double) DataInicio.Day());
				try
				{
					Files = System.IO.Directory.GetFiles(Pasta, "*-procNfe.xml");
					if ((Files==null? 0 : Files.Length) > 0)
					{
						for (I = 0; I <= (Files==null? 0 : Files.Length)-1; I += 1)
						{
							xml = new System.Xml.XmlDocument();
							xml.Load(Files[I]);
							procNFe = new untClasseProcNFe.TNfeProc();
							procNFe = (untClasseProcNFe.TNfeProc) procNFe.GerarObjeto(xml);
							// Key and status are tested together here, so a key found with another
							// cStat is passed over silently.
							if ((System.String.CompareOrdinal(procNFe.protNFe.infProt.chNFe, chNF) == 0) && (System.String.CompareOrdinal(procNFe.protNFe.infProt.cStat, "100") == 0))
							{
								DataInicio = Data2;
								Result = Files[I];
								Elrevia.Delphi.TObjectHelper.Free(xml);
								procNFe.Free();
								break;
							};
							Elrevia.Delphi.TObjectHelper.Free(xml);
							procNFe.Free();
						};
					};
					// The step back comes after the break as well. It makes DataInicio fall below
					// Data2 after a match and ends the loop.
					DataInicio = DataInicio - 1;
				}
				catch (System.Exception E)
				{
					DataInicio = DataInicio - 1;
				};
			}
			Config.Free();
			return Result;
		}
		
		/// <summary>
		/// Forces the class constructor of untContabilidade.Units.untContabilidade to run before
		/// this form is used. Its static fields, such as executou and the Contabilidade settings,
		/// are initialized before any handler reads them.
		/// </summary>
		static TfrmContabilidade()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untContabilidade.Units.untContabilidade).TypeHandle);
		}
		
		/// <summary>
		/// Passes the owner straight to the base form. No fields are set here.
		/// </summary>
		public TfrmContabilidade(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}
		
		/// <summary>
		/// This overload passes the owner and both extra parameters unchanged to the matching base
		/// constructor.
		/// </summary>
		[Elrevia.Delphi.TIdentifierAttribute("CreateNew")]
		public TfrmContabilidade(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(default(Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 Dummy2) : 
				base(AOwner, Dummy, Dummy2)
		{
		}
	}
}
