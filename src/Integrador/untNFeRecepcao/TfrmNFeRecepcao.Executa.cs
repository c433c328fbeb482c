/*
 * Sends one NF-e or NFC-e batch, named by the unit-wide ArquivoRec. Executa loads the
 * configuration and reads the input either as the pipe-delimited TXT remittance (LeTXT) or as XML.
 * It then stamps each note with environment, emission type and key, writes and validates the lot
 * file, and either sends it or, in contingency, leaves it in a contingency folder. LeTXT builds
 * the object tree record by record through reflection helpers: Preenche copies fields onto members
 * found by Membro, Filho gets or creates a single group, Novo and Mais append to arrays and Ultimo
 * picks the last entry. State shared with the rest of the unit (Dados, IndNFe, Defensivo,
 * GuiaTransito, ListaNFeImprimir, PastaEPEC) lives in static fields of
 * untNFeRecepcao.Units.untNFeRecepcao, and the handled failures go through Falha, which writes the
 * error line and closes the form.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using untClasseBase;
using untClasseEnviNFe;
using static Elrevia.Delphi.Units.System;

namespace untNFeRecepcao
{
	using U = global::untNFeRecepcao.Units.untNFeRecepcao;

	public partial class TfrmNFeRecepcao
	{
		/// <summary>
		/// Sends the batch of the file ArquivoRec (PastaTXTRemessa): reads the notes (the TXT remittance, LeTXT;
		/// or a note or batch in XML), gives each its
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
			// GerarObjeto returns the configuration object used from here on; the freshly
			// constructed instance only serves to call it.
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			// The print list is replaced at the start of each run, so only entries added during
			// this batch are printed and freed at the end.
			untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir = new TStringList();
			// An empty Logomarca leaves the form's image as it is instead of calling LoadFromFile.
			if (!string.IsNullOrEmpty(Config.Logomarca))
			{
				imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
			}
			pnlUF.Caption = "UF: " + Config.UF;
			pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;
			Refresh();

			// The input sits in the TXT remittance folder even when it holds XML; the reply later
			// goes to PastaTXTRetorno under the same file name.
			string Arquivo = Config.PastaTXTRemessa + "\\" + untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec;
			if (!SysUtils.FileExists(Arquivo))
			{
				Falha(Config, "Arquivo " + Arquivo + " não encontrado.");
				return;
			}
			untClasseEnviNFe.TEnviNFe Dados = new untClasseEnviNFe.TEnviNFe();
			untNFeRecepcao.Units.untNFeRecepcao.Dados = Dados;
			// The format is decided by the first meaningful character. After stripping whitespace,
			// a Unicode BOM and the three UTF-8 BOM bytes as they appear through a single-byte
			// default code page, a leading '<' means XML and anything else is taken as the TXT
			// remittance. The whole file is read once for this test and again by the chosen
			// reader.
			if (!File.ReadAllText(Arquivo, System.Text.Encoding.Default).TrimStart(' ', '\t', '\r', '\n', '\uFEFF', '\u00EF', '\u00BB', '\u00BF').StartsWith("<"))
			{
				// The TXT remittance.
				string Falta = LeTXT(Arquivo, Dados);
				// LeTXT returns null on success; any other value is the located fault, reported
				// after the file name.
				if (Falta != null)
				{
					Falha(Config, "Arquivo " + Arquivo + ": " + Falta);
					return;
				}
			}
			else
			{
				// A note (NFe) or a batch (enviNFe) in XML.
				XmlDocument Entrada = new XmlDocument();
				// Only a load failure (malformed XML) is caught here; a well-formed document of
				// any root passes and is treated below as a note or a batch.
				try
				{
					Entrada.Load(Arquivo);
				}
				catch (Exception E)
				{
					Falha(Config, "Arquivo " + Arquivo + " não é um XML de NF-e: " + E.Message);
					return;
				}
				// A single NFe root is wrapped into a one-note batch by sizing NFe to one
				// occurrence before deserializing it. Any other root is deserialized as a whole
				// batch, which replaces the Dados instance created above.
				if (Entrada.DocumentElement.LocalName == "NFe")
				{
					Dados.SetaOcorNFe(1);
					Dados.NFe[0] = (untClasseEnviNFe.TNFe)Dados.NFe[0].GerarObjeto(Entrada);
				}
				else
				{
					Dados = (untClasseEnviNFe.TEnviNFe)Dados.GerarObjeto(Entrada);
				}
				// Published again because the batch branch may have replaced Dados.
				untNFeRecepcao.Units.untNFeRecepcao.Dados = Dados;
			}
			// The first note's model decides the service for the whole batch: 65 picks the NFC-e
			// authorization URL, anything else the NF-e one.
			untClasseConfig.Units.untClasseConfig.ModeloNota = Dados.NFe[0].infNFe.ide.modelo;
			pnlWebservice.Caption = Dados.NFe[0].infNFe.ide.modelo == "65" ? Config.URLNFCeAutorizacao : Config.URLNFeAutorizacao;

			// The licence check, as the other send forms make it: the job stops only when both
			// models are refused.
			string ValidacaoNFe = untRotinas.Units.untRotinas.ValidarCliente(Dados.Certificado, Config, "55");
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			string ValidacaoNFCe = untRotinas.Units.untRotinas.ValidarCliente(Dados.Certificado, Config, "65");
			// Each check returns an empty string when accepted. The job stops only when both are
			// non-empty, so a licence for either model is enough to go on.
			if (!string.IsNullOrEmpty(ValidacaoNFe) && !string.IsNullOrEmpty(ValidacaoNFCe))
			{
				GeraErroArquivo("EMISSÃO NFE: " + ValidacaoNFe + "\r\rEMISSÃO NFCE: " + ValidacaoNFCe);
				if (Config.ExibirMensagens)
				{
					MessageBox.Show("EMISSÃO NFE: " + ValidacaoNFe + "\r\rEMISSÃO NFCE: " + ValidacaoNFCe, "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// Ends the process with exit code 0 right after the error line is written; nothing
				// below runs, so the objects are not freed and the form is not closed through
				// Fechar.
				Environment.Exit(0);
			}
			// The certificate's NotAfter goes out as a date whenever the batch carries a
			// certificate.
			if (Dados.Certificado != null)
			{
				GeraArquivoValidadeCertificado(SysUtils.DateToStr(Dados.Certificado.NotAfter));
			}

			// Only the first character of the configured emission type becomes tpEmis: 1 is normal
			// emission, and 2, 4 and 9 are the contingency kinds handled below.
			string TipoEmissao = Copy(Config.GetTipoEmissao(), 1, 1);
			lblContingencia.Visible = TipoEmissao != "1";
			lblContingencia.Caption = "Emissão em contingência: " + Config.GetTipoEmissao();
			// Takes four characters starting seven before the schema name's length, one-based. For
			// X_v9.99.xsd (11 characters), Copy starts at 4 and yields 9.99.
			Dados.versao = Copy(Dados.XMLSchema, Dados.XMLSchema.Length - 7, 4);
			Dados.idLote = GeraLote();
			// An unset indSinc defaults to 0, the asynchronous mode, whose reply gives a receipt
			// number (infRec.nRec) instead of protocols.
			if (string.IsNullOrEmpty(Dados.indSinc))
			{
				Dados.indSinc = "0";
			}
			// The counter is the unit-wide, one-based IndNFe rather than a local, so the current
			// note's index is set whenever MontaID, which takes no argument, is called.
			for (untNFeRecepcao.Units.untNFeRecepcao.IndNFe = 1; untNFeRecepcao.Units.untNFeRecepcao.IndNFe <= Dados.NFe.Length; untNFeRecepcao.Units.untNFeRecepcao.IndNFe++)
			{
				untClasseEnviNFe.TNFeInfNFe inf = Dados.NFe[untNFeRecepcao.Units.untNFeRecepcao.IndNFe - 1].infNFe;
				// Environment and emission type are assigned unconditionally from the
				// configuration, overriding whatever the TXT or XML carried.
				inf.ide.tpAmb = Copy(Config.Ambiente, 1, 1);
				inf.ide.tpEmis = TipoEmissao;
				// Contingency entry time and reason are set only outside normal emission, taken
				// from the NFC-e or NF-e settings according to the note's own model.
				if (TipoEmissao != "1")
				{
					inf.ide.dhCont = inf.ide.modelo == "65" ? Config.dhContNFCe : Config.dhCont;
					inf.ide.xJust = inf.ide.modelo == "65" ? Config.xJustNFCe : Config.xJust;
				}
				// The key has to be built before the CSRT hash, which is computed from it.
				MontaID();
				// The hash is recomputed only when both idCSRT and hashCSRT are present. Id is NFe
				// followed by the 44-digit key, so Copy from position 4 drops the prefix.
				if (inf.infRespTec != null && !string.IsNullOrEmpty(inf.infRespTec.idCSRT) && !string.IsNullOrEmpty(inf.infRespTec.hashCSRT))
				{
					inf.infRespTec.hashCSRT = GeraHashCSRT(Copy(inf.Id, 4, 44), inf.infRespTec.hashCSRT);
				}
				// Overwritten on every pass, so after the loop DataEmissao holds the date part
				// (first ten characters) of the last note's dhEmi.
				untNFeRecepcao.Units.untNFeRecepcao.DataEmissao = (DateTime)SysUtils.StrToDate(Copy(inf.ide.dhEmi, 1, 10));
			}

			// The folders of the day (year\month\day), as the other send forms make them; the
			// contingency batches wait in their own folder for the resend.
			string PastaLote = PastaDoDia(Config.PastaXMLRemessa);
			// Lot and reply go under today's dated folders; contingency then moves only the lot,
			// so the reply folder stays dated either way.
			string PastaRetorno = PastaDoDia(Config.PastaXMLRetorno);
			// In contingency the lot goes, undated, to PastaXMLRemessa\contingencia\epec (4),
			// \nfce (9) or \nfe (2). Each level is created when missing, and this folder is also
			// published as PastaEPEC.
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
			// ValidationError is unit-wide and filled during GeraXML. It is cleared first so that
			// a message left by an earlier generation does not fail this batch.
			untClasseBase.Units.untClasseBase.ValidationError = "";
			// The lot file idLote-lot.xml is written before any sending, so a contingency batch
			// stays in its folder for the later resend.
			Dados.GeraXML(PastaLote + "\\" + Dados.idLote + "-lot.xml");
			if (!string.IsNullOrEmpty(untClasseBase.Units.untClasseBase.ValidationError))
			{
				Falha(Config, untClasseBase.Units.untClasseBase.ValidationError);
				return;
			}

			untClasseRetEnvNFe.TRetEnviNFe Ret = new untClasseRetEnvNFe.TRetEnviNFe();
			// The contingency branches call no webservice. Ret gets only versao, tpAmb, cUF and
			// xMotivo, so the reply line below has empty receipt, date and time fields.
			if (TipoEmissao == "4")
			{
				lblConectando.Caption = "Enviando EPEC...";
				Refresh();
				// A false result from GeraEPEC ends the job with a connection message.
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
				// Offline kinds 2 and 9 only report that the lot was kept; sending happens later
				// from the contingency folder.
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
					// The form drops stay-on-top while Connect runs and gets it back only when
					// Connect returns; on an exception, Falha closes the form as it is.
					FormStyle = TFormStyle.fsNormal;
					// Connect is given the model, the service name, the lot file and the path
					// idLote-rec.xml in today's return folder, and its document becomes Ret.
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
			// Messages are skipped in automated sending even when ExibirMensagens is on.
			if (Config.ExibirMensagens && !untNFeRecepcao.Units.untNFeRecepcao.EnvioAutomatizadoRec)
			{
				FormStyle = TFormStyle.fsNormal;
				MessageBox.Show("Status " + Ret.cStat + " - " + Ret.xMotivo + ".", "Recepção de Lote de NFe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				FormStyle = TFormStyle.fsStayOnTop;
			}

			lblConectando.Caption = "Gerando Arquivo de Retorno...";
			Refresh();
			// The reply file is overwritten (append is false) in the default encoding, under the
			// input's own name.
			using (StreamWriter Txt = new StreamWriter(Config.PastaTXTRetorno + "\\" + untNFeRecepcao.Units.untNFeRecepcao.ArquivoRec, false, System.Text.Encoding.Default))
			{
				// Missing parts become empty fields: nRec and tMed need infRec, and dhRecbto is
				// formatted only when cStat is set.
				Txt.WriteLine(Ret.versao + "|" + Ret.tpAmb + "|" + Ret.verAplic + "|" + Ret.cStat + "|" + Ret.xMotivo + "|" + Ret.cUF + "|"
					+ (Ret.infRec != null ? Ret.infRec.nRec : "") + "|" + (Ret.cStat != null ? SysUtils.DateTimeToStr((TDateTime)Ret.dhRecbto) : "") + "|"
					+ (Ret.infRec != null ? Ret.infRec.tMed : "") + "|");
				// One B line per note, in batch order, with the 44 key characters after the NFe
				// prefix and the note number, so the caller can match notes to keys.
				foreach (untClasseEnviNFe.TNFe Nota in Dados.NFe)
				{
					Txt.WriteLine("B|" + Copy(Nota.infNFe.Id, 4, 44) + "|" + Nota.infNFe.ide.nNF + "|");
				}
			}

			// EPEC notes whose event was registered are printed now; the others after their
			// authorization (/nferetrecepcao).
			if (untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir.Count > 0 && Config.EmitirDANFE)
			{
				// The entries collected in this run are printed with NumeroCopiasRec copies on
				// ImpressoraRec.
				untRotinas.Units.untRotinas.ImprimeDanfe(untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir, untNFeRecepcao.Units.untNFeRecepcao.NumeroCopiasRec, untNFeRecepcao.Units.untNFeRecepcao.ImpressoraRec, "", "N", false);
			}
			// The objects are freed after the reply file exists, and the form is closed last.
			untNFeRecepcao.Units.untNFeRecepcao.ListaNFeImprimir.Free();
			Ret.Free();
			Dados.Free();
			Config.Free();
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}

		/// <summary>The 999 line for the caller, the message when messages are shown, and the form closes.</summary>
		private void Falha(untClasseConfig.TConfig Config, string Motivo)
		{
			// The error line is written before the message box, which waits for the user.
			GeraErroArquivo(Motivo);
			if (Config.ExibirMensagens)
			{
				FormStyle = TFormStyle.fsNormal;
				MessageBox.Show(Motivo, "Recepção de Lote de NFe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// Only the configuration passed in is freed here; every caller returns right after
			// Falha.
			Config.Free();
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}

		/// <summary>Pasta\yyyy\mm\dd of today, each level made when missing.</summary>
		private static string PastaDoDia(string Pasta)
		{
			// The parts are cut by position from DateToStr, so the short date format must put the
			// year first with one-character separators: characters 1-4, 6-7 and 9-10 give year,
			// month and day.
			string Hoje = SysUtils.DateToStr(SysUtils.Now());
			foreach (string Parte in new[] { Copy(Hoje, 1, 4), Copy(Hoje, 6, 2), Copy(Hoje, 9, 2) })
			{
				Pasta = Pasta + "\\" + Parte;
				// Levels are created one at a time, outermost first, so a missing year folder
				// exists before its month folder is made.
				if (!SysUtils.DirectoryExists(Pasta))
				{
					SysUtils.CreateDir(Pasta);
				}
			}
			return Pasta;
		}
		/// <summary>
		/// Reads the TXT remittance Arquivo (the layout untLayoutTXT, the one /importa writes and /valida checks) into
		/// Dados, record by record: "A" opens the next note (IndNFe, 1-based), "H" the next item; every other record
		/// fills its group of the note or of the current item with its fields, named as the layout names them.
		/// ZF02 and ZF04 keep the current agricultural groups in Defensivo and GuiaTransito; the cNF of "B" goes
		/// through CalculaItemControle. AUTORIZACAO (the protocol of a note already authorized) is not sent.
		/// Gives the fault (line, record, cause) that stops the reading, or null.
		/// </summary>
		private string LeTXT(string Arquivo, untClasseEnviNFe.TEnviNFe Dados)
		{
			string[] Linhas = File.ReadAllLines(Arquivo, System.Text.Encoding.Default);
			// The note counter and the current agricultural groups are unit-wide, so they are
			// reset for each file; the locals inf and Det track the current note and item.
			U.IndNFe = 0;
			U.Defensivo = null;
			U.GuiaTransito = null;
			TNFeInfNFe inf = null;
			TNFeInfNFeDet Det = null;
			for (int L = 0; L < Linhas.Length; L++)
			{
				// Each line is trimmed and a BOM at its start removed, so the first record of a
				// UTF-8 file still matches the layout.
				string Linha = SysUtils.Trim(Linhas[L]).TrimStart('\uFEFF');
				if (Linha == "")
				{
					continue;
				}
				string[] C = Linha.Split('|');
				// The record name is the first field, matched without regard to case by
				// upper-casing it.
				string Registro = SysUtils.Trim(C[0]).ToUpper();
				string[] Especificacao;
				string Onde = "Linha " + (L + 1) + ", registro " + Registro + ": ";
				if (!untLayoutTXT.Units.untLayoutTXT.Layout.TryGetValue(Registro, out Especificacao))
				{
					return Onde + "registro desconhecido (não existe no leiaute do arquivo TXT)";
				}
				// The count leaves out the record name and the empty piece a trailing '|'
				// produces: B|x|y| splits into four pieces, giving 4 - 2 = 2 fields, and B|x|y
				// gives 3 - 1 = 2 as well.
				int Quantidade = C.Length - (Linha.EndsWith("|") ? 2 : 1);
				if (Quantidade != Especificacao.Length)
				{
					return Onde + "quantidade de campos (" + Quantidade + ") difere da do leiaute (" + Especificacao.Length + ")";
				}
				// Every record except the NOTA FISCAL header needs a current note, so an A record
				// must come before it.
				if (inf == null && Registro != "NOTA FISCAL" && Registro != "A")
				{
					return Onde + "registro antes do registro A da nota";
				}
				// Records whose names sort strictly between H and W (I, M, N02, UB12, VA and so
				// on) belong to an item and need an H first. H itself and the W totals sort
				// outside that range and are not checked.
				if (Det == null && Registro != "NOTA FISCAL" && string.CompareOrdinal(Registro, "H") > 0 && string.CompareOrdinal(Registro, "W") < 0)
				{
					return Onde + "registro de item antes do registro H";
				}
				try
				{
					switch (Registro)
					{
						// These are accepted but add nothing. NOTA FISCAL, GA, N, UB and UB119
						// create no object here, because the groups are made by their sub-records,
						// and the AUTORIZACAO protocol is not sent.
						case "NOTA FISCAL":
						case "AUTORIZACAO":
						case "GA":
						case "N":
						case "UB":
						case "UB119":
							break;
						// A appends a new note to Dados.NFe and forgets the previous note's item
						// and agricultural groups, so later records cannot land in the earlier
						// note.
						case "A":
							U.IndNFe++;
							TNFe Nota = new TNFe();
							Nota.infNFe = inf = new TNFeInfNFe();
							Dados.NFe = Mais(Dados.NFe, Nota);
							Det = null;
							U.Defensivo = null;
							U.GuiaTransito = null;
							Preenche(inf, Registro, C);
							break;
						// B replaces ide as a whole, and its cNF then goes through
						// CalculaItemControle.
						case "B":
							Preenche(inf.ide = new TNFeInfNFeIde(), Registro, C);
							inf.ide.cNF = CalculaItemControle(inf.ide.cNF);
							break;
						// BA02 stores the referenced key itself as the reference item; the other
						// BA kinds create a group that is filled from the same record.
						case "BA02": Referencia(inf, TipoReferencia.trrefNFe, C[1]); break;
						case "BA03": Preenche(Referencia(inf, TipoReferencia.trrefNF, new TNFeInfNFeIdeNFrefRefNF()), Registro, C); break;
						case "BA10": Preenche(Referencia(inf, TipoReferencia.trrefNFP, new TNFeInfNFeIdeNFrefRefNFP()), Registro, C); break;
						// BA13 and BA14 set the CNPJ or CPF on the last reference, which must be a
						// BA10 producer reference; any other kind fails the cast, and its message
						// is returned.
						case "BA13":
						case "BA14":
							TNFeInfNFeIdeNFrefRefNFP NFP = (TNFeInfNFeIdeNFrefRefNFP)inf.ide.NFref[inf.ide.NFref.Length - 1].Item;
							NFP.Item = C[1];
							NFP.ItemElementName = Registro == "BA13" ? TipoDocumento.tdCNPJ : TipoDocumento.tdCPF;
							break;
						case "B20": Preenche(Referencia(inf, TipoReferencia.trrefECF, new TNFeInfNFeIdeNFrefRefECF()), Registro, C); break;
						// Each BC record adds one key to gPagAntecipado.
						case "BC": inf.ide.gPagAntecipado = Mais(inf.ide.gPagAntecipado, C[1]); break;
						case "C": Preenche(Filho(inf, "emit"), Registro, C); break;
						// Identifier choices pair the value with an element name that tells the
						// serializer which element to write. The same pattern repeats for
						// recipient, pickup, delivery, authorized reader, import and carrier.
						case "C02":
						case "C02A":
							inf.emit.Item = C[1];
							inf.emit.ItemElementName = Registro == "C02" ? TipoDocumento.tdCNPJ : TipoDocumento.tdCPF;
							break;
						case "C05": Preenche(Filho(inf.emit, "enderEmit"), Registro, C); break;
						case "D": Preenche(Filho(inf, "avulsa"), Registro, C); break;
						case "E": Preenche(Filho(inf, "dest"), Registro, C); break;
						case "E02":
						case "E03":
						case "E03A":
							inf.dest.Item = C[1];
							inf.dest.ItemElementName = Registro == "E02" ? TipoDocumento.tdCNPJ : Registro == "E03" ? TipoDocumento.tdCPF : TipoDocumento.tdIdEstrangeiro;
							break;
						case "E05": Preenche(Filho(inf.dest, "enderDest"), Registro, C); break;
						case "F": Preenche(Filho(inf, "retirada"), Registro, C); break;
						case "F02":
						case "F02A":
							inf.retirada.item = C[1];
							inf.retirada.ItemElementName = Registro == "F02" ? TipoDocumento.tdCNPJ : TipoDocumento.tdCPF;
							break;
						case "G": Preenche(Filho(inf, "entrega"), Registro, C); break;
						case "G02":
						case "G02A":
							inf.entrega.item = C[1];
							inf.entrega.ItemElementName = Registro == "G02" ? TipoDocumento.tdCNPJ : TipoDocumento.tdCPF;
							break;
						case "GA02":
						case "GA03":
							TNFeInfNFeAutXML Aut = (TNFeInfNFeAutXML)Novo(inf, "autXML");
							Aut.item = C[1];
							Aut.ItemElementName = Registro == "GA02" ? TipoDocumento.tdCNPJ : TipoDocumento.tdCPF;
							break;
						// H appends a new item and makes it current for the records up to the next
						// H or A.
						case "H": Preenche(Det = (TNFeInfNFeDet)Novo(inf, "det"), Registro, C); break;
						case "I": Preenche(Filho(Det, "prod"), Registro, C); break;
						// Each I05A adds one NVE code.
						case "I05A": Det.prod.NVE = Mais(Det.prod.NVE, C[1]); break;
						case "I05G": Preenche(Novo(Det.prod, "gCred"), Registro, C); break;
						case "I18": Preenche(Novo(Det.prod, "DI"), Registro, C); break;
						case "I23D":
						case "I23D1":
							TNFeInfNFeDetProdDI DI = Det.prod.DI[Det.prod.DI.Length - 1];
							DI.item = C[1];
							DI.ItemElementName = Registro == "I23D" ? TipoDocumento.tdCNPJ : TipoDocumento.tdCPF;
							break;
						case "I25": Preenche(Novo(Det.prod.DI[Det.prod.DI.Length - 1], "adi"), Registro, C); break;
						case "I50": Preenche(Novo(Det.prod, "detExport"), Registro, C); break;
						case "I52": Preenche(Filho(Det.prod.detExport[Det.prod.detExport.Length - 1], "exportInd"), Registro, C); break;
						case "I80": Preenche(Novo(Det.prod, "rastro"), Registro, C); break;
						// The specific-product groups share the object-typed prod.Items, so the
						// concrete type is passed to Novo. LA07, LA11 and LA18 then work on the
						// last entry, which must be a fuel group made by LA.
						case "JA": Preenche(Novo(Det.prod, "Items", typeof(TNFeInfNFeDetProdVeicProd)), Registro, C); break;
						case "K": Preenche(Novo(Det.prod, "Items", typeof(TNFeInfNFeDetProdMed)), Registro, C); break;
						case "L": Preenche(Novo(Det.prod, "Items", typeof(TNFeInfNFeDetProdArma)), Registro, C); break;
						case "LA": Preenche(Novo(Det.prod, "Items", typeof(TNFeInfNFeDetProdComb)), Registro, C); break;
						case "LA07": Preenche(Filho(Ultimo(Det.prod.Items), "CIDE"), Registro, C); break;
						case "LA11": Preenche(Filho(Ultimo(Det.prod.Items), "encerrante"), Registro, C); break;
						case "LA18": Preenche(Novo(Ultimo(Det.prod.Items), "origComb"), Registro, C); break;
						// LB adds a plain string to the same list.
						case "LB": Det.prod.Items = Mais(Det.prod.Items, (object)C[1]); break;
						case "M": Preenche(Filho(Det, "imposto"), Registro, C); break;
						// Each N record appends a new ICMS wrapper and puts the group for that tax
						// situation in it.
						case "N02": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS00()); break;
						case "N02A": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS02()); break;
						case "N03": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS10()); break;
						case "N03A": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS15()); break;
						case "N04": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS20()); break;
						case "N05": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS30()); break;
						case "N06": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS40()); break;
						case "N07": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS51()); break;
						case "N07A": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS53()); break;
						case "N08": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS60()); break;
						case "N08A": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS61()); break;
						case "N09": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS70()); break;
						case "N10": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMS90()); break;
						case "N10A": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMSPart()); break;
						case "N10B": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMSST()); break;
						case "N10C": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMSSN101()); break;
						case "N10D": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMSSN102()); break;
						case "N10E": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMSSN201()); break;
						case "N10F": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMSSN202()); break;
						case "N10G": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMSSN500()); break;
						case "N10H": ICMS(Det, Registro, C, new TNFeInfNFeDetImpostoICMSICMSSN900()); break;
						case "NA": Preenche(Filho(Det.imposto, "ICMSUFDest"), Registro, C); break;
						// O appends an IPI group, O07 or O08 chooses its taxed or non-taxed form,
						// and O10 or O11 give the taxed form its rate pair or its quantity pair.
						case "O": Preenche(Novo(Det.imposto, "Items", typeof(TIpi)), Registro, C); break;
						case "O07": Preenche(((TIpi)Ultimo(Det.imposto.Items)).Item = new TIpiIPITrib(), Registro, C); break;
						case "O08": Preenche(((TIpi)Ultimo(Det.imposto.Items)).Item = new TIpiIPINT(), Registro, C); break;
						case "O10":
						case "O11":
							TIpiIPITrib IPITrib = (TIpiIPITrib)((TIpi)Ultimo(Det.imposto.Items)).Item;
							IPITrib.Items = new[] { C[1], C[2] };
							IPITrib.ItemsElementName = Registro == "O10" ? new[] { TributacaoIPI.tivBC, TributacaoIPI.tipIPI } : new[] { TributacaoIPI.tiqUnid, TributacaoIPI.tivUnid };
							break;
						case "P": Preenche(Novo(Det.imposto, "Items", typeof(TNFeInfNFeDetImpostoII)), Registro, C); break;
						case "U": Preenche(Novo(Det.imposto, "Items", typeof(TNFeInfNFeDetImpostoISSQN)), Registro, C); break;
						// Q and S only create the PIS or COFINS group and the next record picks
						// its form; Q07/Q10 and S07/S09 need the Outr form chosen by Q05 or S05.
						case "Q": Det.imposto.PIS = new TNFeInfNFeDetImpostoPIS(); break;
						case "Q02": Preenche(Det.imposto.PIS.Item = new TNFeInfNFeDetImpostoPISPISAliq(), Registro, C); break;
						case "Q03": Preenche(Det.imposto.PIS.Item = new TNFeInfNFeDetImpostoPISPISQtde(), Registro, C); break;
						case "Q04": Preenche(Det.imposto.PIS.Item = new TNFeInfNFeDetImpostoPISPISNT(), Registro, C); break;
						case "Q05": Preenche(Det.imposto.PIS.Item = new TNFeInfNFeDetImpostoPISPISOutr(), Registro, C); break;
						case "Q07":
						case "Q10":
							TNFeInfNFeDetImpostoPISPISOutr PISOutr = (TNFeInfNFeDetImpostoPISPISOutr)Det.imposto.PIS.Item;
							PISOutr.Items = new[] { C[1], C[2] };
							PISOutr.ItemsElementName = Registro == "Q07" ? new[] { TributacaoPIS.tpvBC, TributacaoPIS.tppPIS } : new[] { TributacaoPIS.tpqBCProd, TributacaoPIS.tpvAliqProd };
							break;
						case "R": Preenche(Filho(Det.imposto, "PISST"), Registro, C); break;
						// The two values are kept in the same order as their element names: base
						// then rate, or quantity then unit value.
						case "R02":
						case "R04":
							Det.imposto.PISST.Items = new[] { C[1], C[2] };
							Det.imposto.PISST.ItemsElementName = Registro == "R02" ? new[] { TributacaoPIS.tpvBC, TributacaoPIS.tppPIS } : new[] { TributacaoPIS.tpqBCProd, TributacaoPIS.tpvAliqProd };
							break;
						case "S": Det.imposto.COFINS = new TNFeInfNFeDetImpostoCOFINS(); break;
						case "S02": Preenche(Det.imposto.COFINS.Item = new TNFeInfNFeDetImpostoCOFINSCOFINSAliq(), Registro, C); break;
						case "S03": Preenche(Det.imposto.COFINS.Item = new TNFeInfNFeDetImpostoCOFINSCOFINSQtde(), Registro, C); break;
						case "S04": Preenche(Det.imposto.COFINS.Item = new TNFeInfNFeDetImpostoCOFINSCOFINSNT(), Registro, C); break;
						case "S05": Preenche(Det.imposto.COFINS.Item = new TNFeInfNFeDetImpostoCOFINSCOFINSOutr(), Registro, C); break;
						case "S07":
						case "S09":
							TNFeInfNFeDetImpostoCOFINSCOFINSOutr COFINSOutr = (TNFeInfNFeDetImpostoCOFINSCOFINSOutr)Det.imposto.COFINS.Item;
							COFINSOutr.Items = new[] { C[1], C[2] };
							COFINSOutr.ItemsElementName = Registro == "S07" ? new[] { TributacaoCOFINS.tcvBC, TributacaoCOFINS.tcpCOFINS } : new[] { TributacaoCOFINS.tcqBCProd, TributacaoCOFINS.tcvAliqProd };
							break;
						case "T": Preenche(Filho(Det.imposto, "COFINSST"), Registro, C); break;
						case "T02":
						case "T04":
							Det.imposto.COFINSST.Items = new[] { C[1], C[2] };
							Det.imposto.COFINSST.ItemsElementName = Registro == "T02" ? new[] { TributacaoCOFINS.tcvBC, TributacaoCOFINS.tcpCOFINS } : new[] { TributacaoCOFINS.tcqBCProd, TributacaoCOFINS.tcvAliqProd };
							break;
						// UA fills the returned percentage and the returned IPI directly from its
						// two fields.
						case "UA":
							Det.impostoDevol = new TNFeInfNFeDetImpostoDevol();
							Det.impostoDevol.pDevol = C[1];
							Det.impostoDevol.IPI = new TNFeInfNFeDetImpostoDevolIPI();
							Det.impostoDevol.IPI.vIPIDevol = C[2];
							break;
						case "UB01": Preenche(Filho(Det.imposto, "ISRT"), Registro, C); break;
						// IBSCBS has one choice slot, Item, which UB15, UB84, UB106 or UB112 set
						// to the kind in use. The records that cast Item to TCIBS therefore need
						// UB15 before them.
						case "UB12": Preenche(Filho(Det.imposto, "IBSCBS"), Registro, C); break;
						case "UB15": Preenche(Det.imposto.IBSCBS.Item = new TCIBS(), Registro, C); break;
						case "UB17": Preenche(Filho(Det.imposto.IBSCBS.Item, "gIBSUF"), Registro, C); break;
						case "UB21": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gIBSUF, "gDif"), Registro, C); break;
						case "UB24": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gIBSUF, "gDevTrib"), Registro, C); break;
						case "UB26": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gIBSUF, "gRed"), Registro, C); break;
						case "UB36": Preenche(Filho(Det.imposto.IBSCBS.Item, "gIBSMun"), Registro, C); break;
						case "UB40": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gIBSMun, "gDif"), Registro, C); break;
						case "UB43": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gIBSMun, "gDevTrib"), Registro, C); break;
						case "UB45": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gIBSMun, "gRed"), Registro, C); break;
						case "UB55": Preenche(Filho(Det.imposto.IBSCBS.Item, "gCBS"), Registro, C); break;
						case "UB59": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gCBS, "gDif"), Registro, C); break;
						case "UB62": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gCBS, "gDevTrib"), Registro, C); break;
						case "UB64": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gCBS, "gRed"), Registro, C); break;
						case "UB66A": Preenche(Filho(((TCIBS)Det.imposto.IBSCBS.Item).gCBS, "gALCZFMCBS"), Registro, C); break;
						case "UB68": Preenche(Filho(Det.imposto.IBSCBS.Item, "gTribRegular"), Registro, C); break;
						case "UB82A": Preenche(Filho(Det.imposto.IBSCBS.Item, "gTribCompraGov"), Registro, C); break;
						case "UB84": Preenche(Det.imposto.IBSCBS.Item = new TMonofasia(), Registro, C); break;
						case "UB84A": Preenche(Filho(Det.imposto.IBSCBS.Item, "gMonoPadrao"), Registro, C); break;
						case "UB90": Preenche(Filho(Det.imposto.IBSCBS.Item, "gMonoReten"), Registro, C); break;
						case "UB94": Preenche(Filho(Det.imposto.IBSCBS.Item, "gMonoRet"), Registro, C); break;
						case "UB99": Preenche(Filho(Det.imposto.IBSCBS.Item, "gMonoDif"), Registro, C); break;
						case "UB106": Preenche(Det.imposto.IBSCBS.Item = new TTransfCred(), Registro, C); break;
						case "UB112": Preenche(Det.imposto.IBSCBS.Item = new TAjusteCompet(), Registro, C); break;
						case "UB116": Preenche(Filho(Det.imposto.IBSCBS, "gEstornoCred"), Registro, C); break;
						// Item1 is a second, separate choice slot for the presumed credit, set by
						// UB120 or UB131.
						case "UB120": Preenche(Det.imposto.IBSCBS.Item1 = new TCredPresOper(), Registro, C); break;
						case "UB123": Preenche(Filho(Det.imposto.IBSCBS.Item1, "gIBSCredPres"), Registro, C); break;
						case "UB127": Preenche(Filho(Det.imposto.IBSCBS.Item1, "gCBSCredPres"), Registro, C); break;
						// UB125 and UB126 set the IBS credit, and UB129 and UB130 the CBS credit.
						// In each pair the first is the plain credit value and the second the
						// value under suspensive condition.
						case "UB125":
						case "UB126":
						case "UB129":
						case "UB130":
							TCredPres CredPres = Registro == "UB125" || Registro == "UB126" ? ((TCredPresOper)Det.imposto.IBSCBS.Item1).gIBSCredPres : ((TCredPresOper)Det.imposto.IBSCBS.Item1).gCBSCredPres;
							CredPres.Item = C[1];
							CredPres.ItemElementName = Registro == "UB125" || Registro == "UB129" ? TipoCredPres.tcpvCredPres : TipoCredPres.tcpvCredPresCondSus;
							break;
						case "UB131": Preenche(Det.imposto.IBSCBS.Item1 = new TCredPresIBSZFM(), Registro, C); break;
						// VA only creates the observation group; VA02 and VA05 fill its parts.
						case "VA": Det.obsItem = new TNFeInfNFeDetObsItem(); break;
						case "VA02": Preenche(Filho(Det.obsItem, "obsCont"), Registro, C); break;
						case "VA05": Preenche(Filho(Det.obsItem, "obsFisco"), Registro, C); break;
						// VB fills fields directly on the current item.
						case "VB": Preenche(Det, Registro, C); break;
						case "VC": Preenche(Filho(Det, "DFeReferenciado"), Registro, C); break;
						// W replaces the totals group, so the W sub-records must follow it.
						case "W": inf.total = new TNFeInfNFeTotal(); break;
						case "W02": Preenche(Filho(inf.total, "ICMSTot"), Registro, C); break;
						case "W17": Preenche(Filho(inf.total, "ISSQNtot"), Registro, C); break;
						case "W23": Preenche(Filho(inf.total, "retTrib"), Registro, C); break;
						case "W31": Preenche(Filho(inf.total, "ISTot"), Registro, C); break;
						case "W34": Preenche(Filho(inf.total, "IBSCBSTot"), Registro, C); break;
						case "W36": Preenche(Filho(inf.total.IBSCBSTot, "gIBS"), Registro, C); break;
						case "W37": Preenche(Filho(inf.total.IBSCBSTot.gIBS, "gIBSUF"), Registro, C); break;
						case "W42": Preenche(Filho(inf.total.IBSCBSTot.gIBS, "gIBSMun"), Registro, C); break;
						case "W50": Preenche(Filho(inf.total.IBSCBSTot, "gCBS"), Registro, C); break;
						case "W57": Preenche(Filho(inf.total.IBSCBSTot, "gMono"), Registro, C); break;
						case "W59E": Preenche(Filho(inf.total.IBSCBSTot, "gEstornoCred"), Registro, C); break;
						case "X": Preenche(Filho(inf, "transp"), Registro, C); break;
						case "X03": Preenche(Filho(inf.transp, "transporta"), Registro, C); break;
						case "X04":
						case "X05":
							inf.transp.transporta.Item = C[1];
							inf.transp.transporta.ItemElementName = Registro == "X04" ? TipoDocumento.tdCNPJ : TipoDocumento.tdCPF;
							break;
						case "X11": Preenche(Filho(inf.transp, "retTransp"), Registro, C); break;
						// Vehicles and trailers share transp.Items with wagons and ferries. Every
						// append to Items is matched by one to ItemsElementName, keeping both
						// arrays the same length so that each entry keeps its element name.
						case "X18":
						case "X22":
							Preenche(Novo(inf.transp, "Items", typeof(TVeiculo)), Registro, C);
							inf.transp.ItemsElementName = Mais(inf.transp.ItemsElementName, Registro == "X18" ? TipoVeiculoTransp.tvtVeicTransp : TipoVeiculoTransp.tvtReboque);
							break;
						case "X25A":
						case "X25B":
							inf.transp.Items = Mais(inf.transp.Items, (object)C[1]);
							inf.transp.ItemsElementName = Mais(inf.transp.ItemsElementName, Registro == "X25A" ? TipoVeiculoTransp.tvtVagao : TipoVeiculoTransp.tvtBalsa);
							break;
						case "X26": Preenche(Novo(inf.transp, "vol"), Registro, C); break;
						// Seals go to the last volume, so X33 must follow an X26.
						case "X33": Preenche(Novo(inf.transp.vol[inf.transp.vol.Length - 1], "lacres"), Registro, C); break;
						case "Y": inf.cobr = new TNFeInfNFeCobr(); break;
						case "Y02": Preenche(Filho(inf.cobr, "fat"), Registro, C); break;
						case "Y07": Preenche(Novo(inf.cobr, "dup"), Registro, C); break;
						case "YA": Preenche(Filho(inf, "pag"), Registro, C); break;
						// YA01A carries the payment and its card in one record. Fields 0-6 go to
						// detPag, and fields 7-12 (C[8] to C[13]) go to a card group that is made
						// only when at least one of them is non-blank.
						case "YA01A":
							TNFeInfNFePagDetPag DetPag = (TNFeInfNFePagDetPag)Novo(inf.pag, "detPag");
							Preenche(DetPag, Registro, C, 0, 7);
							if (string.Join("", C, 8, 6).Trim() != "")
							{
								Preenche(DetPag.card = new TNFeInfNFePagDetPagCard(), Registro, C, 7, 13);
							}
							break;
						case "YB": Preenche(Filho(inf, "infIntermed"), Registro, C); break;
						case "Z": Preenche(Filho(inf, "infAdic"), Registro, C); break;
						case "Z04": Preenche(Novo(inf.infAdic, "obsCont"), Registro, C); break;
						case "Z07": Preenche(Novo(inf.infAdic, "obsFisco"), Registro, C); break;
						case "Z10": Preenche(Novo(inf.infAdic, "procRef"), Registro, C); break;
						case "ZA": Preenche(Filho(inf, "exporta"), Registro, C); break;
						case "ZB": Preenche(Filho(inf, "compra"), Registro, C); break;
						case "ZC": Preenche(Filho(inf, "cana"), Registro, C); break;
						case "ZC04": Preenche(Novo(inf.cana, "forDia"), Registro, C); break;
						case "ZC10": Preenche(Novo(inf.cana, "deduc"), Registro, C); break;
						case "ZD": Preenche(Filho(inf, "infRespTec"), Registro, C); break;
						// ZF only creates the agricultural group; ZF02 and ZF04 append to its
						// items and keep the latest in the unit-wide Defensivo and GuiaTransito.
						case "ZF": inf.agropecuario = new TNFeInfNFeAgropecuario(); break;
						case "ZF02": Preenche(U.Defensivo = (TNFeInfNFeAgropecuarioDefensivo)Novo(inf.agropecuario, "Items", typeof(TNFeInfNFeAgropecuarioDefensivo)), Registro, C); break;
						case "ZF04": Preenche(U.GuiaTransito = (TNFeInfNFeAgropecuarioGuiaTransito)Novo(inf.agropecuario, "Items", typeof(TNFeInfNFeAgropecuarioGuiaTransito)), Registro, C); break;
						// A name that is in the layout but has no case here is reported like an
						// unknown record.
						default:
							return Onde + "registro desconhecido (não existe no leiaute do arquivo TXT)";
					}
				}
				catch (Exception E)
				{
					// A null or index error means a record came before the group it fills; for
					// example, C05 before C leaves emit null. Other exceptions, such as a field
					// with no member in Preenche, give their own message, and the first fault ends
					// the reading.
					return Onde + (E is NullReferenceException || E is IndexOutOfRangeException ? "falta o registro do grupo a que pertence" : E.Message);
				}
			}
			// A file with records but no A, for example only the NOTA FISCAL header, is refused.
			if (U.IndNFe == 0)
			{
				return "nenhuma nota (registro A) no arquivo";
			}
			return null;
		}

		/// <summary>An ICMS group of the item's taxes, of the kind the record names.</summary>
		private static void ICMS(TNFeInfNFeDet Det, string Registro, string[] C, object Grupo)
		{
			// The wrapper goes into imposto.Items, so an M record must have created imposto first;
			// otherwise Novo fails on the null parent.
			TNFeInfNFeDetImpostoICMS Icms = (TNFeInfNFeDetImpostoICMS)Novo(Det.imposto, "Items", typeof(TNFeInfNFeDetImpostoICMS));
			Icms.Item = Grupo;
			Preenche(Grupo, Registro, C);
		}

		/// <summary>A referenced document of the note (NFref): the kind and the reference.</summary>
		private static object Referencia(TNFeInfNFe inf, TipoReferencia Tipo, object Item)
		{
			// Each call appends a new NFref. The item is returned so the caller can fill it, and
			// BA13/BA14 later reach it as the last NFref.
			TNFeInfNFeIdeNFref Ref = (TNFeInfNFeIdeNFref)Novo(inf.ide, "NFref");
			Ref.ItemElementName = Tipo;
			Ref.Item = Item;
			return Item;
		}

		/// <summary>
		/// Sets the fields De..Ate-1 of the record (all when Ate is 0) on Alvo, each on the member of Alvo named as the
		/// layout names the field (the member's own name or its XML element's); an empty field is left out, as an
		/// element absent from the note. Dates written in the short date format become yyyy-mm-dd.
		/// </summary>
		private static void Preenche(object Alvo, string Registro, string[] C, int De = 0, int Ate = 0)
		{
			// Field names come from the layout in field order; field i is C[i + 1], because C[0]
			// is the record name.
			string[] Nomes = untLayoutTXT.Units.untLayoutTXT.Campos(Registro);
			// Ate of 0 means up to the last field, which lets YA01A split one record across two
			// objects (0 to 7, then 7 to 13).
			for (int i = De; i < (Ate == 0 ? Nomes.Length : Ate); i++)
			{
				string Valor = SysUtils.Trim(C[i + 1]);
				// An empty field leaves the member at its default, so the element stays out of the
				// note.
				if (Valor == "")
				{
					continue;
				}
				PropertyInfo P = Membro(Alvo.GetType(), Nomes[i]);
				// A field with no member on the target stops the reading with this message, which
				// LeTXT reports.
				if (P == null)
				{
					throw new Exception("campo " + Nomes[i] + " sem destino na nota");
				}
				// DateTime members get the parsed date. String members marked D: in the layout get
				// it as yyyy-MM-dd, so a short-format date in the file reaches the XML in ISO
				// form.
				if (P.PropertyType == typeof(DateTime))
				{
					P.SetValue(Alvo, Data(Valor), null);
				}
				else
				{
					P.SetValue(Alvo, untLayoutTXT.Units.untLayoutTXT.Layout[Registro][i].StartsWith("D:") ? Data(Valor).ToString("yyyy-MM-dd") : Valor, null);
				}
				// XmlSerializer writes a value member only when its companion XxxSpecified is
				// true, so the flag is raised for every field that received a value.
				PropertyInfo Especificado = Alvo.GetType().GetProperty(P.Name + "Specified");
				if (Especificado != null)
				{
					Especificado.SetValue(Alvo, true, null);
				}
			}
		}

		/// <summary>A date as the note gives it (yyyy-mm-dd) or in the short date format.</summary>
		private static DateTime Data(string Valor)
		{
			DateTime Resultado;
			// ISO yyyy-MM-dd is tried first with the invariant culture; anything else goes to
			// StrToDate in the short date format, whose failure reaches LeTXT as a message.
			return DateTime.TryParseExact(Valor, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out Resultado) ? Resultado : (DateTime)SysUtils.StrToDate(Valor);
		}

		/// <summary>The member of Tipo that carries the XML element Nome.</summary>
		private static PropertyInfo Membro(Type Tipo, string Nome)
		{
			// Lookup order is the exact property name, then a property whose XmlElement attribute
			// carries the name, then a case-insensitive name match; null is returned when none
			// applies.
			PropertyInfo P = Tipo.GetProperty(Nome);
			if (P != null)
			{
				return P;
			}
			foreach (PropertyInfo Q in Tipo.GetProperties())
			{
				foreach (System.Xml.Serialization.XmlElementAttribute X in Q.GetCustomAttributes(typeof(System.Xml.Serialization.XmlElementAttribute), true))
				{
					if (X.ElementName == Nome)
					{
						return Q;
					}
				}
			}
			return Tipo.GetProperty(Nome, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
		}

		/// <summary>The group Nome of Pai, made when the note has none yet.</summary>
		private static object Filho(object Pai, string Nome)
		{
			// Uses the runtime type of Pai, so it also works on a choice slot once a record has
			// set it. A name the type lacks gives a null P and a NullReferenceException, which
			// LeTXT reports as a missing group.
			PropertyInfo P = Pai.GetType().GetProperty(Nome);
			object Grupo = P.GetValue(Pai, null);
			if (Grupo == null)
			{
				// The new group is of the property's declared type.
				Grupo = Activator.CreateInstance(P.PropertyType);
				P.SetValue(Pai, Grupo, null);
			}
			return Grupo;
		}

		/// <summary>A new occurrence (of Tipo, or of the list's own type) at the end of the list Nome of Pai.</summary>
		private static object Novo(object Pai, string Nome, Type Tipo = null)
		{
			// The array is rebuilt one longer on every call, copying the old entries. The element
			// type comes from the property's array type, and Tipo names the concrete kind for
			// lists typed as object or as a base type.
			PropertyInfo P = Pai.GetType().GetProperty(Nome);
			Array Lista = (Array)P.GetValue(Pai, null);
			object Item = Activator.CreateInstance(Tipo ?? P.PropertyType.GetElementType());
			Array Nova = Array.CreateInstance(P.PropertyType.GetElementType(), (Lista == null ? 0 : Lista.Length) + 1);
			if (Lista != null)
			{
				Array.Copy(Lista, Nova, Lista.Length);
			}
			Nova.SetValue(Item, Nova.Length - 1);
			P.SetValue(Pai, Nova, null);
			return Item;
		}

		/// <summary>
		/// Returns a new array one longer with Item last; a null list counts as empty, so the first
		/// call gives a one-element array.
		/// </summary>
		private static T[] Mais<T>(T[] Lista, T Item)
		{
			T[] Nova = new T[(Lista == null ? 0 : Lista.Length) + 1];
			if (Lista != null)
			{
				Array.Copy(Lista, Nova, Lista.Length);
			}
			Nova[Nova.Length - 1] = Item;
			return Nova;
		}

		/// <summary>
		/// An empty array throws IndexOutOfRangeException and a null one NullReferenceException,
		/// and LeTXT reports both as a missing group record.
		/// </summary>
		private static object Ultimo(object[] Lista)
		{
			return Lista[Lista.Length - 1];
		}

	}
}
