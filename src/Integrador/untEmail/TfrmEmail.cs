/*
 * Builds e-mail entries from the ArquivoEmail file and sends them with EnviaEmail, appending the
 * returned lines to erros.txt. Each line gives a date, note key, a pass-through value, return file
 * name and S/N flag. The note XML and its -pro-rec.xml return file, found by a day-by-day search,
 * are parsed into TNFe and TRetConsReciNFe. For each protocol matching the key, a -procNfe.xml
 * file is reused or written beside the note. Its path plus BuscaCancelamento and BuscaCCe results
 * form the entry. The executar flag starts the run once, and it ends with Fechar.
 */
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System;
using untClasseConfig;
using untClasseEnviNFe;
using untClasseProcNFe;
using untClasseRetConsReciNFe;
using untConsts;
using untEmail.Units;
using untRotinas.Units;

namespace untEmail
{
	[TUnitName("untEmail")]
	public partial class TfrmEmail : TForm
	{
		public TImage imgLogomarca;
		public TLabel Label2;
		public TLabel lblAguarde;
		public TPanel pnlSair;
		public TLabel Label3;
		public TImage Image2;

		public TfrmEmail(Component AOwner) : base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmEmail(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}

		public void FormCreate(object Sender)
		{
			untEmail.Units.untEmail.executar = true;
		}

		public void FormActivate(object Sender)
		{
			// Cleared first so only the first activation starts the run.
			if (untEmail.Units.untEmail.executar)
			{
				untEmail.Units.untEmail.executar = false;
				Executa();
			}
		}

		public void FormShow(object Sender)
		{
			TConfig tConfig = new TConfig();
			tConfig = (TConfig)tConfig.GerarObjeto();
			if (!tConfig.ExibirTelas)
			{
				// Executa ends with Fechar rather than Halt, so the flag is cleared here to keep
				// the activation that follows the show from running it again.
				untEmail.Units.untEmail.executar = false;
				Executa();
			}
			tConfig.Free();
		}

		public void FormMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}

		public void pnlSairMouseEnter(object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}

		public void pnlSairClick(object Sender)
		{
			Close();
		}

		internal  void Executa()
		{
			TNfeProc tNfeProc;
			int num;
			TRetConsReciNFe tRetConsReciNFe;
			bool flag;
			TConfig tConfig = new TConfig();
			tConfig = (TConfig)tConfig.GerarObjeto();
			Text regB = new Text();
			Elrevia.Delphi.Units.System.AssignFile(ref regB, string.Concat(tConfig.PastaTXTRemessa, "\\", untEmail.Units.untEmail.ArquivoEmail));
			Elrevia.Delphi.Units.System.Reset(regB);
			Elrevia.Delphi.Units.System.IOResult();
			TStringList tStringList = new TStringList();
			tStringList.Clear();
			untEmail.Units.untEmail.frmEmail.Refresh();
			while (!regB.Eof())
			{
				string str = regB.ReadWideString();
				regB.ReadLn();
				Elrevia.Delphi.Units.System.IOResult();
				// The first ten characters must parse with StrToDate; the later fields are then
				// cut off one at a time at each '|' and trimmed.
				TDateTime tDateTime = SysUtils.StrToDate(Elrevia.Delphi.Units.System.Copy(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1), 1, 10));
				str = Elrevia.Delphi.Units.System.Copy(str, Elrevia.Delphi.Units.System.Pos("|", str) + 1, (str == null ? 0 : str.Length));
				string str1 = SysUtils.Trim(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1));
				str = Elrevia.Delphi.Units.System.Copy(str, Elrevia.Delphi.Units.System.Pos("|", str) + 1, (str == null ? 0 : str.Length));
				string str2 = SysUtils.Trim(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1));
				str = Elrevia.Delphi.Units.System.Copy(str, Elrevia.Delphi.Units.System.Pos("|", str) + 1, (str == null ? 0 : str.Length));
				string str3 = SysUtils.Trim(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1));
				str = Elrevia.Delphi.Units.System.Copy(str, Elrevia.Delphi.Units.System.Pos("|", str) + 1, (str == null ? 0 : str.Length));
				string str4 = SysUtils.Trim(Elrevia.Delphi.Units.System.Copy(str, 1, Elrevia.Delphi.Units.System.Pos("|", str) - 1));
				// Anything whose upper case is not "N" becomes "S", while "n" or "N" is kept as
				// written: " n " trims to "n" and stays "n", and "x" becomes "S".
				if (Elrevia.Delphi.Units.System.StrComp(SysUtils.UpperCase(str4), "N") != 0)
				{
					str4 = "S";
				}
				// The remessa folder uses the emission date before the search below advances
				// tDateTime, so the procNfe file lands beside the note.
				string str5 = string.Concat(new string[]
				{
					tConfig.PastaXMLRemessa, "\\", SysUtils.FormatFloat("00", (double)tDateTime.Year()), "\\", SysUtils.FormatFloat("00", (double)tDateTime.Month()), "\\",
					SysUtils.FormatFloat("00", (double)tDateTime.Day())
				});
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.Load(string.Concat(str5, "\\", str1, "-nfe.xml"));
				TNFe tNFe = new TNFe();
				tNFe = (TNFe)tNFe.GerarObjeto(xmlDocument);
				XmlDocument xmlDocument1 = new XmlDocument();
				xmlDocument1.XmlResolver = null;
				flag = false;
				// Each failed load adds one day to tDateTime; past today a message is shown and
				// the loop stops with the document still empty.
				while (!flag)
				{
					try
					{
						xmlDocument1.Load(string.Concat(new string[]
						{
							tConfig.PastaXMLRetorno, "\\", SysUtils.FormatFloat("00", (double)tDateTime.Year()), "\\", SysUtils.FormatFloat("00", (double)tDateTime.Month()), "\\",
							SysUtils.FormatFloat("00", (double)tDateTime.Day()), "\\", str3, "-pro-rec.xml"
						}));
						flag = true;
					}
					catch (Exception exception1)
					{
						object obj = exception1 is RuntimeWrappedException ? ((RuntimeWrappedException)exception1).WrappedException : exception1;
						Elrevia.Delphi.Units.System.ExceptionObject = obj;
						tDateTime = tDateTime + 1;
						if (tDateTime > SysUtils.Now())
						{
							FormStyle = TFormStyle.fsNormal;
							MessageBox.Show(string.Concat(new string[]
							{
								"O arquivo de retorno ",
								str3,
								"-pro-rec.xml",
								", referente a",
                                "\r",
                                "NFe ",
								str1,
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
				// A return file that was not found leaves the line unsent.
				if (xmlDocument1.DocumentElement == null)
				{
					continue;
				}
				tRetConsReciNFe = new TRetConsReciNFe();
				tRetConsReciNFe = (TRetConsReciNFe)tRetConsReciNFe.GerarObjeto(xmlDocument1);
				// Count minus one, so the loop runs zero times when protNFe is null or empty.
				int length = (tRetConsReciNFe.protNFe != null ? tRetConsReciNFe.protNFe.Length : 0) - 1;
				for (num = 0; num <= length; num++)
				{
					if (Elrevia.Delphi.Units.System.StrComp(tRetConsReciNFe.protNFe[num].infProt.chNFe, str1) == 0)
					{
						tNfeProc = new TNfeProc();
						// The procNfe name joins the protocol number with the versao attribute of
						// the first retConsReciNFe element: nProt "P" and versao "V" give
						// "P_vV-procNfe.xml".
						string str6 = string.Concat(new string[] { str5, "\\", tRetConsReciNFe.protNFe[num].infProt.nProt, "_v", xmlDocument1.GetElementsByTagName("retConsReciNFe").Item(0).Attributes.GetNamedItem("versao").Value, "-procNfe.xml" });
						// An existing procNfe file is reused as it is; otherwise one is built and
						// written below.
						if (SysUtils.FileExists(str6))
						{
							XmlDocument xmlDocument2 = new XmlDocument();
							xmlDocument2.XmlResolver = null;
							xmlDocument2.Load(str6);
							tNfeProc = (TNfeProc)tNfeProc.GerarObjeto(xmlDocument2);
							tStringList.Add(string.Concat(new string[] { str6, "|", str2, "|", untRotinas.Units.untRotinas.BuscaCancelamento(tNfeProc), "|", untRotinas.Units.untRotinas.BuscaCCe(tNfeProc), "|", str4, "|" }));
						}
						else
						{
							// The note is parsed again from the same document into the NFe part of
							// the new TNfeProc.
							tNfeProc.NFe = (TNFe)tNFe.GerarObjeto(xmlDocument);
							TNfeProc tNfeProc1 = tNfeProc;
							string xMLSchema = tNfeProc.XMLSchema;
							string str7 = tNfeProc.XMLSchema;
							// versao takes four characters starting at position length-7 of
							// XMLSchema: for a 20-character string these are characters 13 to 16,
							// and the last four are left out.
							tNfeProc1.versao = Elrevia.Delphi.Units.System.Copy(xMLSchema, (str7 == null ? 0 : str7.Length) - 7, 4);
							tNfeProc.protNFe = tRetConsReciNFe.protNFe[num];
							XmlDocument xmlDocument3 = new XmlDocument();
							xmlDocument3 = tNfeProc.GeraXML(str6);
							// The note file's Signature element is copied into the generated NFe
							// element with ImportNode, since a node must belong to the document it
							// is appended to.
							if (xmlDocument.DocumentElement.GetElementsByTagName("Signature").Item(0) != null)
							{
								xmlDocument3.DocumentElement.GetElementsByTagName("NFe").Item(0).AppendChild(xmlDocument3.ImportNode(xmlDocument.DocumentElement.GetElementsByTagName("Signature").Item(0), true));
							}
							// new UTF8Encoding() writes UTF-8 without a byte order mark.
							XmlTextWriter xmlTextWriter = new XmlTextWriter(str6, new UTF8Encoding());
							xmlDocument3.WriteTo(xmlTextWriter);
							xmlTextWriter.Close();
							// Entry columns are the procNfe path, the pass-through value, the
							// cancellation data, the CCe data and the S/N flag, each ending in
							// '|'.
							tStringList.Add(string.Concat(new string[] { str6, "|", str2, "|", untRotinas.Units.untRotinas.BuscaCancelamento(tNfeProc), "|", untRotinas.Units.untRotinas.BuscaCCe(tNfeProc), "|", str4, "|" }));
						}
						tNfeProc.Free();
					}
				}
			}
			Elrevia.Delphi.Units.System.Close(regB);
			Elrevia.Delphi.Units.System.IOResult();
			// EnviaEmail gets all collected entries at once; each line it returns is written to
			// erros.txt.
			TStringList tStringList1 = untRotinas.Units.untRotinas.EnviaEmail(tStringList);
			Elrevia.Delphi.Units.System.AssignFile(ref regB, string.Concat(tConfig.PastaTXTRetorno, "\\erros.txt"));
			// Append keeps earlier errors; Rewrite creates the file when it does not exist yet.
			if (SysUtils.FileExists(string.Concat(tConfig.PastaTXTRetorno, "\\erros.txt")))
			{
				Elrevia.Delphi.Units.System.Append(regB);
			}
			else
			{
				Elrevia.Delphi.Units.System.Rewrite(regB);
			}
			Elrevia.Delphi.Units.System.IOResult();
			if (tStringList1.Count > 0)
			{
				int length1 = tStringList1.Count - 1;
				for (num = 0; num <= length1; num++)
				{
					regB.WriteWideString(tStringList1[num], 0).WriteLn();
					Elrevia.Delphi.Units.System.IOResult();
				}
			}
			Elrevia.Delphi.Units.System.Close(regB);
			Elrevia.Delphi.Units.System.IOResult();
			tStringList.Free();
			tConfig.Free();
			untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfForm);
		}
	}
}
