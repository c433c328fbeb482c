/*
 * Turns each line of the ArquivoDANFE file into a print entry, but only for notes whose protocol
 * in the matching -pro-rec.xml return file has cStat 100 or 110. The first field of a line gives
 * the emission day and XML folders, the second the note key, the third the return file's base
 * name, and the fourth a trailing column. Return files are searched day by day from emission to
 * today. Rejected notes are listed with cStat and xMotivo in NFesNaoImpressas.txt. Approved
 * entries go to ImprimeDanfe and Halt ends the program. The executar flag or FormShow starts
 * Executa once.
 */
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using System;
using untClasseConfig;
using untConsts;
using untDanfe.Units;
using untRotinas.Units;

namespace untDanfe
{
	[TUnitName("untDanfe")]
	public partial class TfrmDanfe : TForm
	{
		public TImage imgLogomarca;
		public TLabel Label2;
		public TLabel lblAguarde;
		public TPanel pnlSair;
		public TLabel Label3;
		public TImage Image2;

		public TfrmDanfe(Component AOwner) : base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmDanfe(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}

		public void FormActivate(object Sender)
		{
			// The flag is cleared before Executa so later activations of the form do not start a
			// second run.
			if (untDanfe.Units.untDanfe.executar)
			{
				untDanfe.Units.untDanfe.executar = false;
				Executa();
			}
		}

		public void FormCreate(object Sender)
		{
			untDanfe.Units.untDanfe.executar = true;
		}

		public void FormShow(object Sender)
		{
			TConfig tConfig = new TConfig();
			tConfig = (TConfig)tConfig.GerarObjeto();
			// With ExibirTelas off the run starts from FormShow instead of FormActivate; Executa
			// halts, so it does not return here.
			if (!tConfig.ExibirTelas)
			{
				Executa();
			}
			tConfig.Free();
		}

		public void FormMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}

		public void pnlSairClick(object Sender)
		{
			Close();
		}

		public void pnlSairMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}

		internal  void Executa()
		{
			XmlTextReader xmlTextReader;
			bool flag;
			bool achou;
			string numeroNFe;
			string cStat = null;
			string xMotivo = null;
			// Counts notes rejected for their status; a non-zero total shows the warning and opens
			// the list file at the end.
			int naoImpressas = 0;
			TConfig tConfig = new TConfig();
			tConfig = (TConfig)tConfig.GerarObjeto();
			Text regB = new Text();
			Elrevia.Delphi.Units.System.AssignFile(ref regB, string.Concat(tConfig.PastaTXTRemessa, "\\", untDanfe.Units.untDanfe.ArquivoDANFE));
			Elrevia.Delphi.Units.System.Reset(regB);
			Elrevia.Delphi.Units.System.IOResult();
			Text strtxt = new Text();
			Elrevia.Delphi.Units.System.AssignFile(ref strtxt, string.Concat(tConfig.PastaTXTRemessa, "\\NFesNaoImpressas.txt"));
			// Rewrite truncates any list from an earlier run; the two header lines come before any
			// rejected note.
			Elrevia.Delphi.Units.System.Rewrite(strtxt);
			Elrevia.Delphi.Units.System.IOResult();
			strtxt.WriteWideString("NFe's Não Impressas:", 0).WriteLn();
			Elrevia.Delphi.Units.System.IOResult();
			strtxt.WriteWideString("", 0).WriteLn();
			Elrevia.Delphi.Units.System.IOResult();
			TStringList tStringList = new TStringList();
			tStringList.Clear();
			untDanfe.Units.untDanfe.frmDanfe.Refresh();
			while (!regB.Eof())
			{
				string str = regB.ReadWideString();
				regB.ReadLn();
				Elrevia.Delphi.Units.System.IOResult();
				// Blank or whitespace-only lines are skipped and never reach the counter.
				if (Elrevia.Delphi.Units.System.StrComp(SysUtils.Trim(str), "") != 0)
				{
					// The first field must hold the year at characters 1–4, the month at 6–7 and
					// the day at 9–10; these substrings, not the parsed date, name the remessa
					// folder that holds the note's -nfe.xml file.
					string str1 = string.Concat(new string[] { tConfig.PastaXMLRemessa, "\\", Elrevia.Delphi.Units.System.Copy(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1), 1, 4), "\\", Elrevia.Delphi.Units.System.Copy(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1), 6, 2), "\\", Elrevia.Delphi.Units.System.Copy(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1), 9, 2) });
					// The same first ten characters go through StrToDate, so they must match the
					// short date format; this is the first day searched for the return file.
					TDateTime tDateTime = SysUtils.StrToDate(Elrevia.Delphi.Units.System.Copy(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1), 1, 10));
					// Cutting off the first field leaves the key in front; after the next cut, str
					// starts with the return file's base name.
					str = Elrevia.Delphi.Units.System.Copy(str, Elrevia.Delphi.Units.System.Pos("|", str) + 1, (str == null ? 0 : str.Length));
					numeroNFe = Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1);
					// The entry now ends with the note file path and '|'; the receipt time,
					// protocol and trailing field are appended below.
					str1 = string.Concat(new string[] { str1, "\\", numeroNFe, "-nfe.xml", "|" });
					str = Elrevia.Delphi.Units.System.Copy(str, Elrevia.Delphi.Units.System.Pos("|", str) + 1, (str == null ? 0 : str.Length));
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					cStat = null;
					xMotivo = null;
					flag = false;
					achou = false;
					// A failed load moves the search one day later, so a return file saved after
					// the emission day is still found; achou records whether any load succeeded.
					while (!flag)
					{
						try
						{
							xmlDocument.Load(string.Concat(new string[]
						{
							tConfig.PastaXMLRetorno, "\\", SysUtils.FormatFloat("00", (double)tDateTime.Year()), "\\", SysUtils.FormatFloat("00", (double)tDateTime.Month()), "\\",
							SysUtils.FormatFloat("00", (double)tDateTime.Day()), "\\",
							Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1),
							"-pro-rec.xml"
						}));
							flag = true;
							achou = true;
						}
						catch (Exception exception1)
						{
							object obj = exception1 is RuntimeWrappedException ? ((RuntimeWrappedException)exception1).WrappedException : exception1;
							Elrevia.Delphi.Units.System.ExceptionObject = obj;
							// Adding 1 to a TDateTime moves it one whole day.
							tDateTime = tDateTime + 1;
							// Once the candidate day is past now, the search ends with a message
							// and achou stays false, so the note is skipped.
							if (tDateTime > SysUtils.Now())
							{
								// Stay-on-top is lifted while the message box is open so the
								// dialog is not hidden behind the form, then restored.
								FormStyle = TFormStyle.fsNormal;
								MessageBox.Show(string.Concat(new string[]
							{
								"O arquivo de retorno ",
								Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1),
								"-pro-rec.xml",
								", referente a",
                                "\r",
                                "NFe ",
								numeroNFe,
								", não foi encontrado.",
                                "\r",
                                "A pesquisa foi feita nos arquivos a partir do dia de emissão da nota até a data de hoje"
							}), "Arquivo de retorno não encontrado", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								FormStyle = TFormStyle.fsStayOnTop;
								flag = true;
							}
							Elrevia.Delphi.Units.System.ExceptionObject = null;
						}
					}
					// The document only proved which day's folder holds the file; tDateTime now
					// points at that day for the reader below.
					TObjectHelper.Free(xmlDocument);
					if (!achou)
					{
						continue;
					}
					// The same path is reopened with a forward-only reader that pulls protocol
					// fields in document order.
					xmlTextReader = new XmlTextReader(string.Concat(new string[]
				{
					tConfig.PastaXMLRetorno, "\\", SysUtils.FormatFloat("00", (double)tDateTime.Year()), "\\", SysUtils.FormatFloat("00", (double)tDateTime.Month()), "\\",
					SysUtils.FormatFloat("00", (double)tDateTime.Day()), "\\",
					Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1),
					"-pro-rec.xml"
				}));
					xmlTextReader.XmlResolver = null;
					// Each protNFe is walked field by field; only one whose chNFe equals the key
					// contributes, and a later match would overwrite cStat and xMotivo.
					while (xmlTextReader.ReadToFollowing("protNFe"))
					{
						xmlTextReader.MoveToAttribute("versao");
						xmlTextReader.ReadToFollowing("infProt");
						xmlTextReader.MoveToAttribute("Id");
						xmlTextReader.ReadToFollowing("tpAmb");
						xmlTextReader.Read();
						xmlTextReader.ReadToFollowing("verAplic");
						xmlTextReader.Read();
						xmlTextReader.ReadToFollowing("chNFe");
						xmlTextReader.Read();
						if (Elrevia.Delphi.Units.System.StrComp(xmlTextReader.Value, numeroNFe) == 0)
						{
							xmlTextReader.ReadToFollowing("dhRecbto");
							xmlTextReader.Read();
							str1 = string.Concat(str1, xmlTextReader.Value, "|");
							// Three Reads step past the dhRecbto text; if the node reached is
							// nProt its text becomes the protocol column, otherwise a blank column
							// keeps later fields in place.
							xmlTextReader.Read();
							xmlTextReader.Read();
							xmlTextReader.Read();
							if (Elrevia.Delphi.Units.System.StrComp(xmlTextReader.Name, "nProt") == 0)
							{
								xmlTextReader.Read();
								str1 = string.Concat(str1, xmlTextReader.Value, "|");
							}
							else
							{
								str1 = string.Concat(str1, " |");
							}
							xmlTextReader.ReadToFollowing("digVal");
							xmlTextReader.Read();
							xmlTextReader.ReadToFollowing("cStat");
							xmlTextReader.Read();
							cStat = xmlTextReader.Value;
							xmlTextReader.ReadToFollowing("xMotivo");
							xmlTextReader.Read();
							xMotivo = xmlTextReader.Value;
						}
					}
					// Drops the return file name so the fourth field can close the entry.
					str = Elrevia.Delphi.Units.System.Copy(str, Elrevia.Delphi.Units.System.Pos("|", str) + 1, (str == null ? 0 : str.Length));
					str1 = string.Concat(str1, Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1), "|");
					xmlTextReader.Close();
					// Only status 100 or 110 is printed; when no protNFe matched, cStat is still
					// null and the note goes to the not-printed list.
					if (Elrevia.Delphi.Units.System.StrComp(cStat, "100") == 0 || Elrevia.Delphi.Units.System.StrComp(cStat, "110") == 0)
					{
						tStringList.Add(str1);
					}
					else
					{
						strtxt.WriteWideString(string.Concat(new string[] { numeroNFe, " - ", cStat, " - ", xMotivo }), 0).WriteLn();
						Elrevia.Delphi.Units.System.IOResult();
						naoImpressas++;
					}
				}
			}
			// The list file is closed before printing so it is complete when opened at the end.
			Elrevia.Delphi.Units.System.Close(strtxt);
			Elrevia.Delphi.Units.System.IOResult();
			if (tStringList.Count > 0)
			{
				// Stay-on-top is lifted around printing so the print windows can come to the
				// front.
				FormStyle = TFormStyle.fsNormal;
				untRotinas.Units.untRotinas.ImprimeDanfe(tStringList, untDanfe.Units.untDanfe.NumeroCopias, untDanfe.Units.untDanfe.Impressora, untDanfe.Units.untDanfe.Visualizar, "N", true);
				FormStyle = TFormStyle.fsStayOnTop;
			}
			if (naoImpressas > 0)
			{
				FormStyle = TFormStyle.fsNormal;
				MessageBox.Show("Algumas NFe's não foram impressas por não estarem autorizadas.\r\rNFe's não autorizadas não podem ser impressas por não existirem na base de dados da SEFAZ, não sendo assim permitido seu uso para o transporte de mercadorias. Procure pela nota autorizada e repita o processo de reimpressão.\r\rClique OK para apresentar um texto com as notas não impressas.", "NFe's não impressas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				FormStyle = TFormStyle.fsStayOnTop;
				// The list of rejected notes is opened only after the user dismisses the warning.
				Process.Start(string.Concat(tConfig.PastaTXTRemessa, "\\NFesNaoImpressas.txt"));
			}
			tStringList.Free();
			tConfig.Free();
			Elrevia.Delphi.Units.System.Halt();
		}
	}
}
