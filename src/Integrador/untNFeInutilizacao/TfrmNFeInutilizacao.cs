/*
 * Builds and sends a request to invalidate a range of NFe numbers, then records the reply.
 * FormShow and FormActivate share the module flag executar so that Executa runs once: right away
 * when ExibirTelas is false, otherwise on the first activation. Executa fills a TInutNFe from
 * TConfig and module-level values, writes the request XML into per-day folders, and sends it
 * through untConnect.Connect. It then parses the reply into a TRetInutNFe and writes one
 * pipe-separated text line. It ends by freeing its objects and closing the form through Fechar.
 */
using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.System;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Vcl.Components;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.ComponentModel.Design;
using untClasseConfig;
using untClasseInutNFe;
using untClasseRetInutNFe;
using untRotinas;
using untConnect;
using untConsts;
using untVars;

namespace untNFeInutilizacao
{
	namespace Units
	{
	}

	[Elrevia.Delphi.TUnitName("untNFeInutilizacao")]
	public partial class TfrmNFeInutilizacao : Elrevia.Vcl.TForm
	{
		/// <summary>
		/// Loaded in Executa from TConfig.Logomarca, only when that path is non-empty.
		/// </summary>
		public Elrevia.Vcl.TImage imgLogomarca;

		public Elrevia.Vcl.TLabel Label1;

		public Elrevia.Vcl.TLabel lblAguarde;

		/// <summary>
		/// pnlWebservice, pnlUF and pnlAmbiente show the configured endpoint, UF and environment,
		/// so the user can see where the request goes.
		/// </summary>
		public Elrevia.Vcl.TPanel pnlWebservice;

		public Elrevia.Vcl.TPanel pnlUF;

		public Elrevia.Vcl.TPanel pnlAmbiente;

		/// <summary>
		/// pnlSair serves as a button: hovering marks it through MarcaBotao, and clicking it closes
		/// the form.
		/// </summary>
		public Elrevia.Vcl.TPanel pnlSair;

		public Elrevia.Vcl.TLabel Label3;

		public Elrevia.Vcl.TImage Image2;

		public TfrmNFeInutilizacao(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Elrevia.Delphi.TIdentifier("CreateNew")]
		public TfrmNFeInutilizacao(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
		{
		}

		/// <summary>
		/// Runs Executa only while executar is still true. Clearing the flag before the call keeps
		/// a later activation, for example after one of Executa's message boxes, from starting a
		/// second run.
		/// </summary>
		public void FormActivate(object Sender)
		{
			if (untNFeInutilizacao.Units.untNFeInutilizacao.executar)
			{
				untNFeInutilizacao.Units.untNFeInutilizacao.executar = false;
				Executa();
			}
		}

		/// <summary>
		/// Arms executar for FormActivate. When ExibirTelas is false, it clears the flag and runs
		/// Executa straight away, so the later activation does nothing.
		/// </summary>
		public void FormShow(object Sender)
		{
			TConfig TConfig;
			TConfig = new TConfig();
			// GerarObjeto returns the loaded configuration, and that returned object replaces the
			// freshly created instance.
			TConfig = ((TConfig)(TConfig.GerarObjeto()));
			untNFeInutilizacao.Units.untNFeInutilizacao.executar = true;

			if (TConfig.ExibirTelas == false)
			{
				untNFeInutilizacao.Units.untNFeInutilizacao.executar = false;
				Executa();
			}

			TConfig.Free();
		}

		/// <summary>
		/// Leaving a button for the form background removes the hover marking from all buttons.
		/// </summary>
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
			this.Close();
		}

		/// <summary>
		/// Runs one complete invalidation: license check, request build, folder setup, backup of
		/// older files, web service call, reply text file, optional message, cleanup and closing.
		/// </summary>
		internal void Executa()
		{
			TConfig TConfig;
			TConfig = new TConfig();
			TConfig = ((TConfig)(TConfig.GerarObjeto()));
			TInutNFe inutNFe;
			inutNFe = new TInutNFe();
			TRetInutNFe retInut;
			retInut = new TRetInutNFe();
			string arq;
			System.Int32 cont;
			bool achou2;
			bool achou3;
			bool achou5;
			System.Xml.XmlDocument docResult;
			docResult = new System.Xml.XmlDocument();
			System.Xml.XmlDocument doc;
			doc = new System.Xml.XmlDocument();
			// INICIO: CONFIGURAÇÃO DE NFE -----------------------------------

			if (!String.IsNullOrEmpty(TConfig.Logomarca))
			{
				imgLogomarca.Picture.LoadFromFile(TConfig.Logomarca);
			}

			pnlWebservice.Caption = TConfig.URLNFeInutilizacao;
			pnlUF.Caption = String.Concat(new Object[]
			{
				"UF: ",
				TConfig.UF
			});
			pnlAmbiente.Caption = String.Concat(new Object[]
			{
				"Ambiente: ",
				TConfig.Ambiente
			});
			// Repaints the captions before the blocking license check and network call.
			this.Refresh();
			// FIM: CONFIGURAÇÃO DE NFE -----------------------------------

			untClasseConfig.Units.untClasseConfig.ModeloNota = untNFeInutilizacao.Units.untNFeInutilizacao.ModeloInut;
			System.String licenca;
			// Any non-empty text from ValidarCliente ends the process with exit code 0. The text
			// is shown first, but only when ExibirMensagens is true.
			licenca = untRotinas.Units.untRotinas.ValidarCliente(inutNFe.Certificado, TConfig, untClasseConfig.Units.untClasseConfig.ModeloNota);

			if (!String.IsNullOrEmpty(licenca))
			{

				if (TConfig.ExibirMensagens == true)
				{
					MessageBox.Show(licenca, "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				System.Environment.Exit(0);
			}

			// Inutiliza NFe
			inutNFe.versao = SysUtils.Copy(inutNFe.XMLSchema, inutNFe.XMLSchema.Length - 7, 4);
			inutNFe.infInut = new TInutNFeInfInut();
			// Only the first character of Ambiente and the first two characters of UF are sent.
			inutNFe.infInut.tpAmb = SysUtils.Copy(TConfig.Ambiente, 1, 1);
			inutNFe.infInut.xServ = "INUTILIZAR";
			inutNFe.infInut.cUF = SysUtils.Copy(TConfig.UF, 1, 2);
			inutNFe.infInut.ano = untNFeInutilizacao.Units.untNFeInutilizacao.AnoInut;

			// An empty CNPJFilial makes the CNPJ come from the signing certificate instead.
			if (String.IsNullOrEmpty(untNFeInutilizacao.Units.untNFeInutilizacao.CNPJFilial))
			{
				inutNFe.infInut.CNPJ = untRotinas.Units.untRotinas.BuscaCNPJ(inutNFe.Certificado);
			}
			else
			{
				inutNFe.infInut.CNPJ = untNFeInutilizacao.Units.untNFeInutilizacao.CNPJFilial;
			}

			inutNFe.infInut.modelo = untNFeInutilizacao.Units.untNFeInutilizacao.ModeloInut;
			inutNFe.infInut.serie = untNFeInutilizacao.Units.untNFeInutilizacao.SerieInut;
			inutNFe.infInut.nNFIni = untNFeInutilizacao.Units.untNFeInutilizacao.NFIniInut;
			inutNFe.infInut.nNFFin = untNFeInutilizacao.Units.untNFeInutilizacao.NFFinInut;
			inutNFe.infInut.xJust = untNFeInutilizacao.Units.untNFeInutilizacao.JustificativaInut;
			// The Id joins "ID", cUF, year, CNPJ, model, series padded to 3 digits and both
			// numbers padded to 9. For example, series "1" and numbers "15" to "20" add
			// "001000000015000000020". StrToFloat requires series and numbers to parse as numbers.
			inutNFe.infInut.Id = String.Concat(new Object[]
			{
				"ID",
				inutNFe.infInut.cUF,
				untNFeInutilizacao.Units.untNFeInutilizacao.AnoInut,
				inutNFe.infInut.CNPJ,
				inutNFe.infInut.modelo,
				SysUtils.FormatFloat("000", SysUtils.StrToFloat(inutNFe.infInut.serie)),
				SysUtils.FormatFloat("000000000", SysUtils.StrToFloat(inutNFe.infInut.nNFIni)),
				SysUtils.FormatFloat("000000000", SysUtils.StrToFloat(inutNFe.infInut.nNFFin)),
			});

			/* Cria Pasta de Envio */
			TConfig.PastaXMLRemessa = String.Concat(TConfig.PastaXMLRemessa, "\\", SysUtils.DateToStr(SysUtils.Now()).Substring(0, Math.Min(SysUtils.DateToStr(SysUtils.Now()).Length, 4)));

			// Each of the three steps appends one folder level, creating it if missing: characters
			// 0-3, 5-6 and 8-9 of DateToStr(Now). The result is year\month\day only when the short
			// date format is yyyy?mm?dd. The same steps are repeated for PastaXMLRetorno.
			if (!SysUtils.DirectoryExists(TConfig.PastaXMLRemessa))
			{
				SysUtils.CreateDir(TConfig.PastaXMLRemessa);
			}

			TConfig.PastaXMLRemessa = String.Concat(TConfig.PastaXMLRemessa, "\\", SysUtils.DateToStr(SysUtils.Now()).Substring(5, Math.Min(SysUtils.DateToStr(SysUtils.Now()).Length, 2)));

			if (!SysUtils.DirectoryExists(TConfig.PastaXMLRemessa))
			{
				SysUtils.CreateDir(TConfig.PastaXMLRemessa);
			}

			TConfig.PastaXMLRemessa = String.Concat(TConfig.PastaXMLRemessa, "\\", SysUtils.DateToStr(SysUtils.Now()).Substring(8, Math.Min(SysUtils.DateToStr(SysUtils.Now()).Length, 2)));

			if (!SysUtils.DirectoryExists(TConfig.PastaXMLRemessa))
			{
				SysUtils.CreateDir(TConfig.PastaXMLRemessa);
			}

			/* Cria Pasta de Retorno */
			TConfig.PastaXMLRetorno = String.Concat(TConfig.PastaXMLRetorno, "\\", SysUtils.DateToStr(SysUtils.Now()).Substring(0, Math.Min(SysUtils.DateToStr(SysUtils.Now()).Length, 4)));

			if (!SysUtils.DirectoryExists(TConfig.PastaXMLRetorno))
			{
				SysUtils.CreateDir(TConfig.PastaXMLRetorno);
			}

			TConfig.PastaXMLRetorno = String.Concat(TConfig.PastaXMLRetorno, "\\", SysUtils.DateToStr(SysUtils.Now()).Substring(5, Math.Min(SysUtils.DateToStr(SysUtils.Now()).Length, 2)));

			if (!SysUtils.DirectoryExists(TConfig.PastaXMLRetorno))
			{
				SysUtils.CreateDir(TConfig.PastaXMLRetorno);
			}

			TConfig.PastaXMLRetorno = String.Concat(TConfig.PastaXMLRetorno, "\\", SysUtils.DateToStr(SysUtils.Now()).Substring(8, Math.Min(SysUtils.DateToStr(SysUtils.Now()).Length, 2)));

			if (!SysUtils.DirectoryExists(TConfig.PastaXMLRetorno))
			{
				SysUtils.CreateDir(TConfig.PastaXMLRetorno);
			}

			// The existing request is kept under the first unused three-digit suffix. If .001 and
			// .002 exist, it becomes .003, and GeraXML then writes a fresh file. The search stops at
			// the first unused suffix even when the rename does not succeed.
			if (SysUtils.FileExists(String.Concat(TConfig.PastaXMLRemessa, "\\", inutNFe.infInut.Id, "-ped-inu.xml")))
			{
				achou2 = false;
				cont = 0;

				while (achou2 == false)
				{
					cont++;

					if ((SysUtils.FileExists(String.Concat(new Object[]
					{
						TConfig.PastaXMLRemessa,
						"\\",
						inutNFe.infInut.Id,
						"-ped-inu.xml",
						".",
						SysUtils.FormatFloat("000", (double)(cont))
					})) == false) && (SysUtils.RenameFile((String.Concat(new Object[]
					{
						TConfig.PastaXMLRemessa,
						"\\",
						inutNFe.infInut.Id,
						"-ped-inu.xml",
					})), (String.Concat(new Object[]
					{
						TConfig.PastaXMLRemessa,
						"\\",
						inutNFe.infInut.Id,
						"-ped-inu.xml",
						".",
						SysUtils.FormatFloat("000", (double)(cont))
					}))) || true))
					{
						achou2 = true;
					}
				}
			}

			/* Gerar Arquivo XML (Envio) */
			docResult = inutNFe.GeraXML(String.Concat(TConfig.PastaXMLRemessa, "\\", inutNFe.infInut.Id, "-ped-inu.xml"));

			// An earlier reply file for the same Id is renamed to the first free .NNN suffix.
			// Unlike the request loop, this loop stops only when a rename succeeds, so a failed
			// rename moves on to the next number.
			if (SysUtils.FileExists(String.Concat(new Object[]
			{
				TConfig.PastaXMLRetorno,
				"\\",
				inutNFe.infInut.Id,
				"-inu.xml"
			})))
			{
				achou3 = false;
				cont = 0;

				while (achou3 == false)
				{
					cont++;

					if ((SysUtils.FileExists(String.Concat(new Object[]
					{
						TConfig.PastaXMLRetorno,
						"\\",
						inutNFe.infInut.Id,
						"-inu.xml",
						".",
						SysUtils.FormatFloat("000", (double)(cont))
					})) == false) && (SysUtils.RenameFile((String.Concat(new Object[]
					{
						TConfig.PastaXMLRetorno,
						"\\",
						inutNFe.infInut.Id,
						"-inu.xml",
					})), (String.Concat(new Object[]
					{
						TConfig.PastaXMLRetorno,
						"\\",
						inutNFe.infInut.Id,
						"-inu.xml",
						".",
						SysUtils.FormatFloat("000", (double)(cont))
					})))))
					{
						achou3 = true;
					}
				}
			}

			try
			{
				// Connect receives the model, the service name, and the request and reply paths,
				// and returns the reply document. On an exception, the error is shown and Fechar
				// with tfAplicacao is called.
				doc = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeinutilizacao", String.Concat(new Object[]
				{
					TConfig.PastaXMLRemessa,
					"\\",
					inutNFe.infInut.Id,
					"-ped-inu.xml"
				}), String.Concat(new Object[]
				{
					TConfig.PastaXMLRetorno,
					"\\",
					inutNFe.infInut.Id,
					"-inu.xml"
				}));
			}
			catch (System.Exception E)
			{
				MessageBox.Show(String.Concat("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r", E.Message), "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfAplicacao);
			}

			// The parsed reply is written over the -inu.xml path, which the backup loop has just
			// freed. It is then turned into a TRetInutNFe through GerarObjeto.
			doc.Save(String.Concat(new Object[]
			{
				TConfig.PastaXMLRetorno,
				"\\",
				inutNFe.infInut.Id,
				"-inu.xml"
			}));
			retInut = ((TRetInutNFe)(retInut.GerarObjeto(doc)));

			// When bits is "16", the text file name is the last 8 characters of the Id, which come
			// from the padded final number. For example, an Id ending 000000020 gives
			// 00000020.txt. Otherwise the name is the full Id plus -inu.txt.
			if (untVars.Units.untVars.bits == "16")
			{
				arq = String.Concat(new Object[]
				{
					TConfig.PastaTXTRetorno,
					"\\",
					SysUtils.Copy(inutNFe.infInut.Id, inutNFe.infInut.Id.Length - 7, 8),
					".txt"
				});
			}
			else
			{
				arq = String.Concat(new Object[]
				{
					TConfig.PastaTXTRetorno,
					"\\",
					inutNFe.infInut.Id,
					"-inu.txt"
				});
			}

			// An existing text file is kept under the first free .NNN suffix. This loop also stops
			// only when a rename succeeds.
			if (SysUtils.FileExists(arq))
			{
				achou5 = false;
				cont = 0;

				while (achou5 == false)
				{
					cont++;

					if ((SysUtils.FileExists(String.Concat(new Object[]
					{
						arq,
						".",
						SysUtils.FormatFloat("000", (double)(cont))
					})) == false) && (SysUtils.RenameFile((String.Concat(new Object[]
					{
						arq,
					})), (String.Concat(new Object[]
					{
						arq,
						".",
						SysUtils.FormatFloat("000", (double)(cont))
					})))))
					{
						achou5 = true;
					}
				}
			}

			// The single line holds reply fields in a fixed order, each followed by "|", with
			// dhRecbto formatted by DateTimeToStr. A reader of this file depends on that field
			// order.
			TStringList arqTXT;
			arqTXT = new TStringList();

			// Gravar arquivo TXT de retorno
			arqTXT.Add(String.Concat(new Object[]
			{
				retInut.versao,
				"|",
				retInut.infInut.Id,
				"|",
				retInut.infInut.tpAmb,
				"|",
				retInut.infInut.verAplic,
				"|",
				retInut.infInut.cStat,
				"|",
				retInut.infInut.xMotivo,
				"|",
				retInut.infInut.cUF,
				"|",
				retInut.infInut.ano,
				"|",
				retInut.infInut.CNPJ,
				"|",
				retInut.infInut.modelo,
				"|",
				retInut.infInut.serie,
				"|",
				retInut.infInut.nNFIni,
				"|",
				retInut.infInut.nNFFin,
				"|",
				SysUtils.DateTimeToStr((Elrevia.Delphi.TDateTime)(retInut.infInut.dhRecbto)),
				"|",
				retInut.infInut.nProt,
				"|"
			}));
			// Writes the line to arq, which the backup step above has just cleared.
			arqTXT.SaveToFile(arq);
			Elrevia.Delphi.TObjectHelper.Free(arqTXT);

			// Exibe mensagem
			if (TConfig.ExibirMensagens == true)
			{
				// The form leaves stay-on-top while the message box is open and is set back to
				// stay-on-top afterwards, so the box is not hidden behind it.
				this.FormStyle = TFormStyle.fsNormal;
				
				MessageBox.Show(String.Concat(new Object[]
				{
					"Status ",
					retInut.infInut.cStat,
					" - ",
					retInut.infInut.xMotivo,
					" em ",
					SysUtils.DateToStr((Elrevia.Delphi.TDateTime)(retInut.infInut.dhRecbto)),
					" as ",
					SysUtils.TimeToStr((Elrevia.Delphi.TDateTime)(retInut.infInut.dhRecbto)),
					"."
				}), "Inutilização de NFe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				this.FormStyle = TFormStyle.fsStayOnTop;
			}

			/* Libera Memória */
			retInut.Free();
			// All objects are freed before Fechar closes the form with tfForm.
			Elrevia.Delphi.TObjectHelper.Free(doc);
			Elrevia.Delphi.TObjectHelper.Free(docResult);
			inutNFe.Free();
			TConfig.Free();
			untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfForm);
		}
	}
}
