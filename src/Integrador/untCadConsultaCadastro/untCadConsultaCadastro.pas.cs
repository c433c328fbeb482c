/*
 * Runs a single taxpayer registration lookup and then ends the process. The form shows the logo,
 * web service URL, UF and environment, then checks the license for models 55 and 65. It builds the
 * request object from the static UFConsCad, DocConsCad and TipoDocConsCad values, writes the
 * request XML into a date folder, and sends it through untConnect.Connect. It then parses the
 * response, saves it, and writes it as a pipe-delimited TXT file. Executa is triggered from
 * FormShow when ExibirTelas is off and from FormActivate. Because it ends with Environment.Exit,
 * the first run that completes ends the application.
 */
using System;
using System.ComponentModel;
using untVars.Units;
using untConnect.Units;
using System.Windows.Forms;
using untRotinas.Units;
using Elrevia.Vcl.Units;
using untConsts.Units;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Delphi;
using untClasseRetConsCad.Units;
using untClasseConsCad.Units;
using untClasseRetConsCad;
using untClasseConsCad;
using System.Xml;
using untClasseConfig.Units;
using untClasseConfig;

namespace untCadConsultaCadastro
{
	[TUnitName("untCadConsultaCadastro")]
	public partial class TfrmCadConsultaCadastro : Elrevia.Vcl.TForm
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
		public void FormActivate(object Sender)
		{
			// Runs the lookup each time the form activates, including when the screens are
			// displayed and FormShow skipped it.
			Executa();
		}

		public void FormShow(object Sender)
		{
			TConfig AConfig = new TConfig();
			AConfig = (TConfig)AConfig.GerarObjeto();
			// With screens hidden, the lookup starts straight from FormShow without waiting for
			// activation.
			if (!AConfig.ExibirTelas)
			{
				Executa();
			}
			AConfig.Free();
		}

		public void FormMouseEnter(object Sender)
		{
			// Moving the mouse over the form clears any highlighted button. pnlSairMouseEnter
			// highlights the exit panel.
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

		/// <summary>
		/// Mimics a 1-based substring with clamping. A null string or Index past the end gives "",
		/// Index below 1 becomes 1, and Count is cut to what remains. For example, Copiar("abcdef",
		/// 5, 4) clamps Count to 6-5+1=2 and returns "ef".
		/// </summary>
		private static string Copiar(string S, int Index, int Count)
		{
			if (S == null)
			{
				return "";
			}
			if (Index < 1)
			{
				Index = 1;
			}
			if (Index > S.Length || Count <= 0)
			{
				return "";
			}
			if (Count > S.Length - Index + 1)
			{
				Count = S.Length - Index + 1;
			}
			return S.Substring(Index - 1, Count);
		}

		internal void Executa()
		{
			TRetConsCad VRetConsCad;
			int I;
			TConfig AConfig = new TConfig();
			AConfig = (TConfig)AConfig.GerarObjeto();
			TConsCad AConsCad = new TConsCad();
			XmlDocument XMLRetorno;
			XmlDocument XMLDados = new XmlDocument();
			VRetConsCad = new TRetConsCad();
			if (!string.IsNullOrEmpty(AConfig.Logomarca))
			{
				imgLogomarca.Picture.LoadFromFile(AConfig.Logomarca);
			}
			pnlWebservice.Caption = AConfig.URLCadConsultaCadastro;
			pnlUF.Caption = "UF: " + untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad;
			pnlAmbiente.Caption = "Ambiente: " + AConfig.Ambiente;
			// ModeloNota is a shared global. It is read again when calling Connect, so the request
			// is sent as model 55.
			untClasseConfig.Units.untClasseConfig.ModeloNota = "55";
			// Only the first character of Ambiente and of the emission type is passed to
			// ConfiguraURLConsCad.
			untRotinas.Units.untRotinas.ConfiguraURLConsCad(untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad, Copiar(AConfig.Ambiente, 1, 1), Copiar(AConfig.GetTipoEmissao(), 1, 1));
			Refresh();
			string VMensagemNFe;
			string VMensagemNFCe;
			// Validates the certificate for model 55, then reloads the configuration through
			// GerarObjeto before validating model 65.
			VMensagemNFe = untRotinas.Units.untRotinas.ValidarCliente(AConsCad.Certificado, AConfig, "55");
			AConfig = (TConfig)AConfig.GerarObjeto();
			VMensagemNFCe = untRotinas.Units.untRotinas.ValidarCliente(AConsCad.Certificado, AConfig, "65");
			// The process stops only when both validations return a message. Passing either one is
			// enough to continue.
			if (!string.IsNullOrEmpty(VMensagemNFe) && !string.IsNullOrEmpty(VMensagemNFCe))
			{
				if (AConfig.ExibirMensagens)
				{
					global::System.Windows.Forms.MessageBox.Show("EMISSÃO NFE: " + VMensagemNFe + "\r" + "\r" + "EMISSÃO NFCE: " + VMensagemNFCe, "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				global::System.Environment.Exit(0);
			}
			// Takes four characters starting seven from the end of the schema name. With a
			// hypothetical name ending "_v2.00.xsd", the result is "2.00".
			AConsCad.versao = Copiar(AConsCad.XMLSchema, (AConsCad.XMLSchema != null ? AConsCad.XMLSchema.Length : 0) - 7, 4);
			AConsCad.infCons = new TConsCadInfCons();
			AConsCad.infCons.xServ = "CONS-CAD";
			AConsCad.infCons.UF = untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad;
			AConsCad.infCons.Item = untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad;
			// Any other TipoDocConsCad value leaves ItemElementName at its default enum value.
			if (untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad == "CNPJ")
			{
				AConsCad.infCons.ItemElementName = DocumentoConsulta.dcCNPJ;
			}
			else if (untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad == "CPF")
			{
				AConsCad.infCons.ItemElementName = DocumentoConsulta.dcCPF;
			}
			else if (untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad == "IE")
			{
				AConsCad.infCons.ItemElementName = DocumentoConsulta.dcIE;
			}
			XMLRetorno = new XmlDocument();
			// Positions 1-4, 6-7 and 9-10 of the date string become three nested folder levels.
			// This yields year, month and day only for a year-first short date format with
			// one-character separators. CreateDir makes a single level, so each parent is created
			// before its child.
			AConfig.PastaXMLRemessa = AConfig.PastaXMLRemessa + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 1, 4);
			if (!SysUtils.DirectoryExists(AConfig.PastaXMLRemessa))
			{
				SysUtils.CreateDir(AConfig.PastaXMLRemessa);
			}
			AConfig.PastaXMLRemessa = AConfig.PastaXMLRemessa + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 6, 2);
			if (!SysUtils.DirectoryExists(AConfig.PastaXMLRemessa))
			{
				SysUtils.CreateDir(AConfig.PastaXMLRemessa);
			}
			AConfig.PastaXMLRemessa = AConfig.PastaXMLRemessa + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 9, 2);
			if (!SysUtils.DirectoryExists(AConfig.PastaXMLRemessa))
			{
				SysUtils.CreateDir(AConfig.PastaXMLRemessa);
			}
			// Builds the same three-level date tree under the response folder.
			AConfig.PastaXMLRetorno = AConfig.PastaXMLRetorno + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 1, 4);
			if (!SysUtils.DirectoryExists(AConfig.PastaXMLRetorno))
			{
				SysUtils.CreateDir(AConfig.PastaXMLRetorno);
			}
			AConfig.PastaXMLRetorno = AConfig.PastaXMLRetorno + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 6, 2);
			if (!SysUtils.DirectoryExists(AConfig.PastaXMLRetorno))
			{
				SysUtils.CreateDir(AConfig.PastaXMLRetorno);
			}
			AConfig.PastaXMLRetorno = AConfig.PastaXMLRetorno + "\\" + Copiar(SysUtils.DateToStr(SysUtils.Now()), 9, 2);
			if (!SysUtils.DirectoryExists(AConfig.PastaXMLRetorno))
			{
				SysUtils.CreateDir(AConfig.PastaXMLRetorno);
			}
			// The request file name joins UF, document, document type, date and "-cons-cad.xml".
			// Connect rebuilds this same pattern so it reads the file written here.
			XMLRetorno = AConsCad.GeraXML(AConfig.PastaXMLRemessa + "\\" + untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad + SysUtils.DateToStr(SysUtils.Now()) + "-cons-cad.xml");
			global::System.Exception E;
			try
			{
				XMLDados = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "cadconsultacadastro", AConfig.PastaXMLRemessa + "\\" + untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad + SysUtils.DateToStr(SysUtils.Now()) + "-cons-cad.xml", AConfig.PastaXMLRetorno + "\\" + untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad + SysUtils.DateToStr(SysUtils.Now()) + "-ret-cons-cad.xml");
			}
			catch (global::System.Exception VException)
			{
				// On a connection failure, the message is shown only if ExibirMensagens is set.
				// Control is then passed to Fechar with tfAplicacao.
				E = VException;
				if (AConfig.ExibirMensagens)
				{
					global::System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + E.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
			}
			// Turns the response XML into TRetConsCad. The XML is then saved under the
			// "-ret-cons-cad.xml" name in the date folder.
			VRetConsCad = (TRetConsCad)VRetConsCad.GerarObjeto(XMLDados);
			XMLDados.Save(AConfig.PastaXMLRetorno + "\\" + untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad + SysUtils.DateToStr(SysUtils.Now()) + "-ret-cons-cad.xml");
			global::System.IO.StreamWriter VArquivoTXT;
			// In the "16" mode, the TXT is named after the last eight characters of the document.
			// For a 14-character CNPJ, Copiar starts at 14-7=7 and takes characters 7 to 14.
			// Otherwise, the full pattern used for the XML is reused with a .txt extension.
			if (untVars.Units.untVars.bits == "16")
			{
				VArquivoTXT = new global::System.IO.StreamWriter(AConfig.PastaTXTRetorno + "\\" + Copiar(untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad, (untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad != null ? untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad.Length : 0) - 7, 8) + ".txt", false, global::System.Text.Encoding.Default);
			}
			else
			{
				VArquivoTXT = new global::System.IO.StreamWriter(AConfig.PastaTXTRetorno + "\\" + untCadConsultaCadastro.Units.untCadConsultaCadastro.UFConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.DocConsCad + untCadConsultaCadastro.Units.untCadConsultaCadastro.TipoDocConsCad + SysUtils.DateToStr(SysUtils.Now()) + "-ret-cons-cad.txt", false, global::System.Text.Encoding.Default);
			}
			string VMensagem;
			// The "A" line holds the response header: version, application version, status,
			// reason, UF, document, query time and UF code.
			VMensagem = "A|" + VRetConsCad.versao + "|" + VRetConsCad.infCons.verAplic + "|" + VRetConsCad.infCons.cStat + "|" + VRetConsCad.infCons.xMotivo + "|" + VRetConsCad.infCons.UF + "|" + VRetConsCad.infCons.Item + "|" + VRetConsCad.infCons.dhCons + "|" + VRetConsCad.infCons.cUF + "|";
			VArquivoTXT.WriteLine(VMensagem);
			if (VRetConsCad.infCons.infCad != null)
			{
				// The loop bound works out to infCad.Length. It writes one "B" line per returned
				// registration, including the address fields from ender.
				for (I = 0; I < ((VRetConsCad.infCons.infCad != null ? VRetConsCad.infCons.infCad.Length : 0) - 1) + 1; I++)
				{
					VMensagem = "B|" + VRetConsCad.infCons.infCad[I].IE + "|" + VRetConsCad.infCons.infCad[I].Item + "|" + VRetConsCad.infCons.infCad[I].UF + "|" + VRetConsCad.infCons.infCad[I].cSit + "|" + VRetConsCad.infCons.infCad[I].xNome + "|" + VRetConsCad.infCons.infCad[I].xFant + "|" + VRetConsCad.infCons.infCad[I].xRegApur + "|" + VRetConsCad.infCons.infCad[I].CNAE + "|" + VRetConsCad.infCons.infCad[I].dIniAtiv + "|" + VRetConsCad.infCons.infCad[I].dUltSit + "|" + VRetConsCad.infCons.infCad[I].dBaixa + "|" + VRetConsCad.infCons.infCad[I].IEUnica + "|" + VRetConsCad.infCons.infCad[I].IEAtual + "|" + VRetConsCad.infCons.infCad[I].ender.xLgr + "|" + VRetConsCad.infCons.infCad[I].ender.nro + "|" + VRetConsCad.infCons.infCad[I].ender.xCpl + "|" + VRetConsCad.infCons.infCad[I].ender.xBairro + "|" + VRetConsCad.infCons.infCad[I].ender.cMun + "|" + VRetConsCad.infCons.infCad[I].ender.xMun + "|" + VRetConsCad.infCons.infCad[I].ender.CEP + "|";
					VArquivoTXT.WriteLine(VMensagem);
				}
			}
			// Closing the writer flushes the lines to disk before the status message appears.
			VArquivoTXT.Close();
			if (AConfig.ExibirMensagens)
			{
				global::System.Windows.Forms.MessageBox.Show("Status " + VRetConsCad.infCons.cStat + " - " + VRetConsCad.infCons.xMotivo + " em " + SysUtils.DateToStr(SysUtils.Now()) + " as " + SysUtils.TimeToStr(SysUtils.Now()) + ".", "Consulta Cadastro de Contribuinte", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			TObjectHelper.Free((object)XMLDados);
			TObjectHelper.Free((object)XMLRetorno);
			VRetConsCad.Free();
			AConsCad.Free();
			AConfig.Free();
			// Ends the process after the objects are freed, so the form never stays open after a
			// successful lookup.
			global::System.Environment.Exit(0);
		}

		/// <summary>
		/// Forces the untCadConsultaCadastro unit's static initialization. This makes UFConsCad,
		/// DocConsCad and TipoDocConsCad initialized before any form code reads them.
		/// </summary>
		static TfrmCadConsultaCadastro()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untCadConsultaCadastro.Units.untCadConsultaCadastro).TypeHandle);
		}

		public TfrmCadConsultaCadastro(global::System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TfrmCadConsultaCadastro(global::System.ComponentModel.Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 A)
			: base(AOwner, Dummy, A)
		{
		}
	}
}
