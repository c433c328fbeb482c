using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using static Elrevia.Delphi.Units.System;

namespace untNFeRecepcao
{
	public partial class TfrmNFeRecepcao
	{
		/// <summary>
		/// Sends the batch of the file ArquivoRec (PastaTXTRemessa): reads the notes, gives each its
		/// environment, emission type and access key (MontaID), signs and validates the batch
		/// (TEnviNFe.GeraXML) and sends it to nferecepcao. In EPEC contingency the batch stays in
		/// the contingency folder and the EPEC event goes to the national environment (GeraEPEC);
		/// offline (FS, NFC-e) batches stay in theirs until /enviacontingencia[nfce]. The reply is written
		/// to PastaTXTRetorno\ArquivoRec: the batch line (versao|tpAmb|verAplic|cStat|xMotivo|cUF|
		/// nRec|dhRecbto|tMed|) and a "B|key|nNF|" line a note; a failure writes the 999 line
		/// (GeraErroArquivo).
		/// </summary>
		internal void Executa()
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir = new TStringList();
			if (!string.IsNullOrEmpty(Config.Logomarca))
			{
				imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
			}
			pnlUF.Caption = "UF: " + Config.UF;
			pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;
			Refresh();

			string Arquivo = Config.PastaTXTRemessa + "\\" + untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec;
			if (!SysUtils.FileExists(Arquivo))
			{
				Falha(Config, "Arquivo " + Arquivo + " não encontrado.");
				return;
			}
			XmlDocument Entrada = new XmlDocument();
			try
			{
				Entrada.Load(Arquivo);
			}
			catch (Exception E)
			{
				Falha(Config, "Arquivo " + Arquivo + " não é um XML de NF-e: " + E.Message);
				return;
			}
			untClasseEnviNFe.TEnviNFe Dados = new untClasseEnviNFe.TEnviNFe();
			if (Entrada.DocumentElement.LocalName == "NFe")
			{
				Dados.SetaOcorNFe(1);
				Dados.NFe[0] = (untClasseEnviNFe.TNFe)Dados.NFe[0].GerarObjeto(Entrada);
			}
			else
			{
				Dados = (untClasseEnviNFe.TEnviNFe)Dados.GerarObjeto(Entrada);
			}
			untNFeRecepcao.Units.untNFeRecepcao.Dados = Dados;
			untClasseConfig.Units.untClasseConfig.ModeloNota = Dados.NFe[0].infNFe.ide.modelo;
			pnlWebservice.Caption = Dados.NFe[0].infNFe.ide.modelo == "65" ? Config.URLNFCeAutorizacao : Config.URLNFeAutorizacao;

			// The licence check, as the other send forms make it: the job stops only when both
			// models are refused.
			string ValidacaoNFe = untRotinas.Units.untRotinas.ValidarCliente(Dados.Certificado, Config, "55");
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			string ValidacaoNFCe = untRotinas.Units.untRotinas.ValidarCliente(Dados.Certificado, Config, "65");
			if (!string.IsNullOrEmpty(ValidacaoNFe) && !string.IsNullOrEmpty(ValidacaoNFCe))
			{
				GeraErroArquivo("EMISSÃO NFE: " + ValidacaoNFe + "\r\rEMISSÃO NFCE: " + ValidacaoNFCe);
				if (Config.ExibirMensagens)
				{
					MessageBox.Show("EMISSÃO NFE: " + ValidacaoNFe + "\r\rEMISSÃO NFCE: " + ValidacaoNFCe, "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				Environment.Exit(0);
			}
			if (Dados.Certificado != null)
			{
				GeraArquivoValidadeCertificado(SysUtils.DateToStr(Dados.Certificado.NotAfter));
			}

			string TipoEmissao = Copy(Config.GetTipoEmissao(), 1, 1);
			lblContingencia.Visible = TipoEmissao != "1";
			lblContingencia.Caption = "Emissão em contingência: " + Config.GetTipoEmissao();
			Dados.versao = Copy(Dados.XMLSchema, Dados.XMLSchema.Length - 7, 4);
			Dados.idLote = GeraLote();
			if (string.IsNullOrEmpty(Dados.indSinc))
			{
				Dados.indSinc = "0";
			}
			for (untNFeRecepcao.Units.untNFeRecepcao.IndNFe = 1; untNFeRecepcao.Units.untNFeRecepcao.IndNFe <= Dados.NFe.Length; untNFeRecepcao.Units.untNFeRecepcao.IndNFe++)
			{
				untClasseEnviNFe.TNFeInfNFe inf = Dados.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe;
				inf.ide.tpAmb = Copy(Config.Ambiente, 1, 1);
				inf.ide.tpEmis = TipoEmissao;
				if (TipoEmissao != "1")
				{
					inf.ide.dhCont = inf.ide.modelo == "65" ? Config.dhContNFCe : Config.dhCont;
					inf.ide.xJust = inf.ide.modelo == "65" ? Config.xJustNFCe : Config.xJust;
				}
				MontaID();
				if (inf.infRespTec != null && !string.IsNullOrEmpty(inf.infRespTec.idCSRT))
				{
					inf.infRespTec.hashCSRT = GeraHashCSRT(Copy(inf.Id, 4, 44), inf.infRespTec.hashCSRT);
				}
				untNFeRecepcao.Units.untNFeRecepcao.DataEmissao = (DateTime)SysUtils.StrToDate(Copy(inf.ide.dhEmi, 1, 10));
			}

			// The folders of the day (year\month\day), as the other send forms make them; the
			// contingency batches wait in their own folder for the resend.
			string PastaLote = PastaDoDia(Config.PastaXMLRemessa);
			string PastaRetorno = PastaDoDia(Config.PastaXMLRetorno);
			if (TipoEmissao == "2" || TipoEmissao == "4" || TipoEmissao == "9")
			{
				PastaLote = Config.PastaXMLRemessa + "\\contingencia";
				if (!SysUtils.DirectoryExists(PastaLote))
				{
					SysUtils.CreateDir(PastaLote);
				}
				PastaLote = PastaLote + (TipoEmissao == "4" ? "\\epec" : TipoEmissao == "9" ? "\\nfce" : "\\nfe");
				if (!SysUtils.DirectoryExists(PastaLote))
				{
					SysUtils.CreateDir(PastaLote);
				}
				untNFeRecepcao.Units.untNFeRecepcao.PastaEPEC = PastaLote;
			}
			untClasseBase.Units.untClasseBase.ValidationError = "";
			Dados.GeraXML(PastaLote + "\\" + Dados.idLote + "-lot.xml");
			if (!string.IsNullOrEmpty(untClasseBase.Units.untClasseBase.ValidationError))
			{
				Falha(Config, untClasseBase.Units.untClasseBase.ValidationError);
				return;
			}

			untClasseRetEnvNFe.TRetEnviNFe Ret = new untClasseRetEnvNFe.TRetEnviNFe();
			if (TipoEmissao == "4")
			{
				lblConectando.Caption = "Enviando EPEC...";
				Refresh();
				if (!GeraEPEC())
				{
					Falha(Config, "Falha ao tentar conexão com o Ambiente Nacional no envio do EPEC.");
					return;
				}
				Ret.versao = Dados.versao;
				Ret.tpAmb = Copy(Config.Ambiente, 1, 1);
				Ret.cUF = Copy(Config.UF, 1, 2);
				Ret.xMotivo = "Lote emitido em contingência EPEC";
			}
			else if (TipoEmissao == "2" || TipoEmissao == "9")
			{
				Ret.versao = Dados.versao;
				Ret.tpAmb = Copy(Config.Ambiente, 1, 1);
				Ret.cUF = Copy(Config.UF, 1, 2);
				Ret.xMotivo = "Lote emitido em contingência offline";
			}
			else
			{
				XmlDocument Retorno;
				try
				{
					FormStyle = TFormStyle.fsNormal;
					Retorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nferecepcao", PastaLote + "\\" + Dados.idLote + "-lot.xml", PastaRetorno + "\\" + Dados.idLote + "-rec.xml");
					FormStyle = TFormStyle.fsStayOnTop;
				}
				catch (Exception E)
				{
					Falha(Config, "Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: " + E.Message);
					return;
				}
				Ret = (untClasseRetEnvNFe.TRetEnviNFe)Ret.GerarObjeto(Retorno);
			}
			if (Config.ExibirMensagens && !untNFeRecepcao.Units.untNFeRecepcao.EnvioAutomatizadoRec)
			{
				FormStyle = TFormStyle.fsNormal;
				MessageBox.Show("Status " + Ret.cStat + " - " + Ret.xMotivo + ".", "Recepção de Lote de NFe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				FormStyle = TFormStyle.fsStayOnTop;
			}

			lblConectando.Caption = "Gerando Arquivo de Retorno...";
			Refresh();
			using (StreamWriter Txt = new StreamWriter(Config.PastaTXTRetorno + "\\" + untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec, false, System.Text.Encoding.Default))
			{
				Txt.WriteLine(Ret.versao + "|" + Ret.tpAmb + "|" + Ret.verAplic + "|" + Ret.cStat + "|" + Ret.xMotivo + "|" + Ret.cUF + "|"
					+ (Ret.infRec != null ? Ret.infRec.nRec : "") + "|" + (Ret.cStat != null ? SysUtils.DateTimeToStr((TDateTime)Ret.dhRecbto) : "") + "|"
					+ (Ret.infRec != null ? Ret.infRec.tMed : "") + "|");
				foreach (untClasseEnviNFe.TNFe Nota in Dados.NFe)
				{
					Txt.WriteLine("B|" + Copy(Nota.infNFe.Id, 4, 44) + "|" + Nota.infNFe.ide.nNF + "|");
				}
			}

			// EPEC notes whose event was registered are printed now; the others after their
			// authorization (/nferetrecepcao).
			if (untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir.Count > 0 && Config.EmitirDANFE)
			{
				untRotinas.Units.untRotinas.ImprimeDanfe(untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir, untNFeRecepcao.Units.untNFeRecepcao.NumeroCopiasRec, untNFeRecepcao.Units.untNFeRecepcao.ImpressoraRec, "", "N", false);
			}
			untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir.Free();
			Ret.Free();
			Dados.Free();
			Config.Free();
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}

		/// <summary>The 999 line for the caller, the message when messages are shown, and the form closes.</summary>
		private void Falha(untClasseConfig.TConfig Config, string Motivo)
		{
			GeraErroArquivo(Motivo);
			if (Config.ExibirMensagens)
			{
				FormStyle = TFormStyle.fsNormal;
				MessageBox.Show(Motivo, "Recepção de Lote de NFe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			Config.Free();
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}

		/// <summary>Pasta\yyyy\mm\dd of today, each level made when missing.</summary>
		private static string PastaDoDia(string Pasta)
		{
			string Hoje = SysUtils.DateToStr(SysUtils.Now());
			foreach (string Parte in new[] { Copy(Hoje, 1, 4), Copy(Hoje, 6, 2), Copy(Hoje, 9, 2) })
			{
				Pasta = Pasta + "\\" + Parte;
				if (!SysUtils.DirectoryExists(Pasta))
				{
					SysUtils.CreateDir(Pasta);
				}
			}
			return Pasta;
		}
	}
}
