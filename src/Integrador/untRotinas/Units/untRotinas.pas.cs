/*
 * Sends e-mails for NF-e events (carta de correção and cancelamento) and renders the PDFs that go
 * with them. EnviaEmailEvento takes queued entries and handles each one in turn. It parses the
 * event XML and calls GeraPDFCCe when a CC-e PDF is wanted. It then finds the matching NF-e XML by
 * walking back through dated folders, builds the recipients, subject and body, and attaches the
 * files. The mail is either sent through SmtpClient with retries or written to a batch file for
 * MailDelivery. GeraPDF and GeraPDFCCe each load their own configuration, build year/month/day
 * output folders, and set the shared untVars.ImprimirEmPDF flag only around the print call.
 */
using System;
using Elrevia.Vcl;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;


namespace untRotinas.Units
{
	public sealed partial class untRotinas
	{
		/// <summary>
		/// Each ListaEmail entry is split at '|' and the list is modified in place. A mail is built
		/// only when at least one recipient is found, so entries with no address are skipped
		/// without any message.
		/// </summary>
		public static void EnviaEmailEvento(TStringList ListaEmail)
		{
			Text sl = null;
			string EmailErro = null;
			// The configuration is loaded once through GerarObjeto and shared by every entry in
			// the loop. It is freed only after the last entry.
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig)Config.GerarObjeto();
			// Holds the attachment paths for the current entry only. It is cleared before each
			// mail, so the TLS batch file lists just that mail's files.
			TStringList ListaAnexos = new TStringList();
			int i = 0;
			string ArqEvento = null;
			string UFDest = null;
			
			for (i = 0; i <= ListaEmail.Count - 1; i++)
			{
				// The text before the first '|' (positions up to Pos-1) is taken as the event XML
				// path. The entry is then rewritten to what follows that '|', and the first field
				// of the remainder becomes UFDest.
				ArqEvento = SysUtils.Trim(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaEmail.get_Strings(i), 1, Elrevia.Delphi.Units.System.Pos("|", ListaEmail.get_Strings(i)) - 1));
				ListaEmail.set_Strings(i, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaEmail.get_Strings(i), Elrevia.Delphi.Units.System.Pos("|", ListaEmail.get_Strings(i)) + 1, ListaEmail.get_Strings(i)?.Length ?? 0));
				UFDest = SysUtils.Trim(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaEmail.get_Strings(i), 1, Elrevia.Delphi.Units.System.Pos("|", ListaEmail.get_Strings(i)) - 1));
				
				// Preenche objeto envio a partir do XML
				System.Xml.XmlDocument docEvento = new System.Xml.XmlDocument();
				docEvento.Load(ArqEvento);
				untClasseProcEvento.TProcEvento procEvento = new untClasseProcEvento.TProcEvento();
				procEvento = (untClasseProcEvento.TProcEvento)procEvento.GerarObjeto(docEvento);
				
				string ArqPDF = "";
				// The same tpEvento/EnviarPDFCCe test guards the PDF attachment further down, so
				// ArqPDF is always set whenever it is attached. A blank PastaPDF puts the PDF
				// beside the event XML.
				if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(procEvento.evento.infEvento.tpEvento, "110110") == 0 && Config.EnviarPDFCCe)
				{
					// Gerando PDF da CC-e
					if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(Config.PastaPDF), "") == 0)
					{
						ArqPDF = GeraPDFCCe(ArqEvento, SysUtils.ExtractFilePath(ArqEvento));
					}
					else
					{
						ArqPDF = GeraPDFCCe(ArqEvento, Config.PastaPDF + "\\");
					}
				}
				
				System.Xml.XmlDocument docNFe = new System.Xml.XmlDocument();
				bool DocCarregado = false;
				// The search for the NF-e file starts on the day the event was registered, taken
				// from the leading ten characters of dhRegEvento.
				Elrevia.Delphi.TDateTime Data = SysUtils.StrToDate(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(procEvento.retEvento.infEvento.dhRegEvento, 1, 10));
				while (! DocCarregado)
				{
					try
					{
						// For example, month 3 and day 7 format as "03" and "07", giving
						// PastaXMLRemessa\<year>\03\07\<chNFe>-nfe.xml. The "00" format pads to at
						// least two digits, so a four-digit year is kept whole.
						docNFe.Load(Config.PastaXMLRemessa + "\\" + SysUtils.FormatFloat("00", Data.Year()) + "\\" + SysUtils.FormatFloat("00", Data.Month()) + "\\" + SysUtils.FormatFloat("00", Data.Day()) + "\\" + procEvento.retEvento.infEvento.chNFe + "-nfe.xml");
						DocCarregado = true;
					}
					catch (System.Exception)
					{
						// Each failed load steps back one day. Once the date is more than 1825
						// days before now, the loop ends with docNFe still unloaded, and the NF-e
						// object is built from that empty document.
						Data = Data - 1;
						// voltando no máximo 5 anos (1825 dias)
						if (Data < (SysUtils.Now() - 1825))
						{
							if (Config.ExibirMensagens)
							{
								System.Windows.Forms.MessageBox.Show("O arquivo da NFe " + procEvento.retEvento.infEvento.chNFe + "-nfe.xml" + "\r" + ", não foi encontrado." + "\r" + "A pesquisa foi feita nos arquivos a partir do dia do registro do evento até cinco anos para trás", "Arquivo de NFe não encontrado", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
							}
							DocCarregado = true;
						}
					}
				}
				// Objeto NF-e
				untClasseEnviNFe.TNFe NFe = new untClasseEnviNFe.TNFe();
				NFe = (untClasseEnviNFe.TNFe)NFe.GerarObjeto(docNFe);
				
				System.Net.Mail.MailMessage Email = new System.Net.Mail.MailMessage();
				// A non-blank UFDest is used as the address in place of the NF-e recipient e-mail.
				// Entries in obsCont whose xCampo is "email" (in any case) are added in both
				// cases.
				if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(UFDest), "") != 0)
				{
					Email.To.Add(UFDest.ToLower());
				}
				else if (NFe.infNFe.dest != null && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(NFe.infNFe.dest.email), "") != 0)
				{
					// E-mail informado na NFe (dest)
					Email.To.Add(SysUtils.Trim(NFe.infNFe.dest.email));
				}
				
				if ((NFe.infNFe.infAdic != null) && (NFe.infNFe.infAdic.obsCont != null))
				{
					for (int j = 0; j <= NFe.infNFe.infAdic.obsCont.Length - 1; j++)
					{
						// E-mail informado no campo obsCont da NFe (infAdic)
						if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.infAdic.obsCont[j].xCampo.ToLower(), "email") == 0)
						{
							Email.To.Add(NFe.infNFe.infAdic.obsCont[j].xTexto.ToLower());
						}
					}
				}
				
				if (Email.To.Count > 0)
				{
					// An empty or missing sender name falls back to the sender address, so
					// MailAddress always gets a display name.
					if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Config.NomeRemetente, (string)null) == 0 || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(Config.NomeRemetente), "") == 0)
					{
						Config.NomeRemetente = Config.EmailRemetente;
					}
					Email.From = new System.Net.Mail.MailAddress(Config.EmailRemetente, Config.NomeRemetente);
					
					// Verifica o tipo de evento
					if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ArqEvento, (ArqEvento?.Length ?? 0) - 6, 3), "cce") == 0)
					{
						Email.Subject = Config.AssuntoCCe + " - NFe/NFCe " + procEvento.retEvento.infEvento.chNFe;
						if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(Config.EmailCabec), "") != 0)
						{
							// The ContentId here must match the "cid:" reference in the body for
							// the header image to show inline rather than as a separate
							// attachment.
							string contentID = "Image"; // nome unico para cada imagem
							// Cria a tag <img src="cid:FooID">
							System.Net.Mail.Attachment img = new System.Net.Mail.Attachment(Config.EmailCabec);
							img.ContentId = contentID;
							img.ContentDisposition.Inline = true;
							img.ContentDisposition.DispositionType = "inline";
							Email.Attachments.Add(img);
							
							Email.Body = "<div align=\"center\"><img src=\"cid:" + contentID + "\"></div><br /><br />";
							// TextoCCe is appended after the table in both CC-e branches. In the
							// cancellation branch, TextoCanc is instead appended once after the
							// if/else.
							Email.Body += "<table width=\"100%\" border=\"1\"><tr><td align=\"center\"><i>Chave da NFe/NFCe Corrigida:</i><b> " + procEvento.retEvento.infEvento.chNFe + "</b><br><i>Protocolo da Carta de Corre&ccedil;&atilde;o:</i><b> " + procEvento.retEvento.infEvento.nProt + "</b>" + "<br><i>Sequ&ecirc;ncia da Corre&ccedil;&atilde;o:</i><b> " + procEvento.retEvento.infEvento.nSeqEvento + "</b>" + "<br><i>Texto da Corre&ccedil;&atilde;o:</i><b> " + procEvento.evento.infEvento.detEvento.Item1 + "</b></td></tr></table><br><br>" + Config.TextoCCe;
						}
						else
						{
							Email.Body = "<table width=\"100%\" border=\"1\"><tr><td align=\"center\"><i>Chave da NFe/NFCe Corrigida:</i><b> " + procEvento.retEvento.infEvento.chNFe + "</b><br><i>Protocolo da Carta de Corre&ccedil;&atilde;o:</i><b> " + procEvento.retEvento.infEvento.nProt + "</b>" + "<br><i>Sequ&ecirc;ncia da Corre&ccedil;&atilde;o:</i><b> " + procEvento.retEvento.infEvento.nSeqEvento + "</b>" + "<br><i>Texto da Corre&ccedil;&atilde;o:</i><b> " + procEvento.evento.infEvento.detEvento.Item1 + "</b></td></tr></table><br><br>" + Config.TextoCCe;
						}
					}
					else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ArqEvento, (ArqEvento?.Length ?? 0) - 6, 3), "can") == 0)
					{
						Email.Subject = Config.AssuntoCanc;
						if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(Config.EmailCabec), "") != 0)
						{
							string contentID = "Image"; // nome unico para cada imagem
							// Cria a tag <img src="cid:FooID">
							System.Net.Mail.Attachment img = new System.Net.Mail.Attachment(Config.EmailCabec);
							img.ContentId = contentID;
							img.ContentDisposition.Inline = true;
							img.ContentDisposition.DispositionType = "inline";
							Email.Attachments.Add(img);
							
							Email.Body = "<div align=\"center\"><img src=\"cid:" + contentID + "\"></div><br /><br />";
							Email.Body += "<table width=\"100%\" border=\"1\"><tr><td align=\"center\"><i>Chave da NFe/NFCe Cancelada:</i><b> " + procEvento.retEvento.infEvento.chNFe + "</b><br><i>Protocolo de Cancelamento:</i><b> " + procEvento.retEvento.infEvento.nProt + "</b></td></tr></table><br><br>";
						}
						else
						{
							Email.Body = "<table width=\"100%\" border=\"1\"><tr><td align=\"center\"><i>Chave da NFe/NFCe Cancelada:</i><b> " + procEvento.retEvento.infEvento.chNFe + "</b><br><i>Protocolo de Cancelamento:</i><b> " + procEvento.retEvento.infEvento.nProt + "</b></td></tr></table><br><br>";
						}
						Email.Body += Config.TextoCanc;
					}
					
					// Each obsCont entry whose xCampo is "msg" is appended in bold after the
					// configured text, in array order.
					if ((NFe.infNFe.infAdic != null) && (NFe.infNFe.infAdic.obsCont != null))
					{
						for (int j = 0; j <= NFe.infNFe.infAdic.obsCont.Length - 1; j++)
						{
							if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.infAdic.obsCont[j].xCampo.ToLower(), "msg") == 0)
							{
								Email.Body += "<br><br><b>" + NFe.infNFe.infAdic.obsCont[j].xTexto + "</b>";
							}
						}
					}
					
					// anexa o XML da CC-e na mensagem
					Email.Attachments.Add(new System.Net.Mail.Attachment(ArqEvento));
					// The event XML is always attached. ListaAnexos mirrors Email.Attachments
					// minus the inline header image, because only file paths are written to the
					// TLS batch file.
					ListaAnexos.Clear();
					ListaAnexos.Add(ArqEvento);
					// anexa o PDF da CC-e na mensagem
					if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(procEvento.evento.infEvento.tpEvento, "110110") == 0 && Config.EnviarPDFCCe)
					{
						Email.Attachments.Add(new System.Net.Mail.Attachment(ArqPDF));
						ListaAnexos.Add(ArqPDF);
					}
					Email.IsBodyHtml = true;
					Email.Priority = System.Net.Mail.MailPriority.Normal;
					// Host, port, credentials, SSL and the client certificate are set in both
					// delivery modes. Only the non-TLS branch actually uses MailClient to send.
					System.Net.Mail.SmtpClient MailClient = new System.Net.Mail.SmtpClient();
					MailClient.Host = Config.ServidorSMTP;
					MailClient.Port = Config.PortaSMTP;
					System.Net.NetworkCredential MailCred = new System.Net.NetworkCredential();
					MailCred.UserName = Config.UsuarioSMTP;
					MailCred.Password = Config.SenhaSMTP;
					MailClient.Credentials = MailCred;
					if (Config.UsarSSL)
					{
						MailClient.EnableSsl = true;
					}
					else
					{
						MailClient.EnableSsl = false;
					}
					// The client certificate comes from the digital certificate repository, using
					// the file and password in the configuration.
					MailClient.ClientCertificates.Add((System.Security.Cryptography.X509Certificates.X509Certificate)untClasseCertificadoDigital.Units.untClasseCertificadoDigital.ObterCertificadoRepositorio(Config.ArqCertificadoDigital, Config.SenhaCertificadoDigital));
					if (Config.UsarTLS)
					{
						// The batch file name is the current time in HHMMSSZZZ format inside
						// PastaTXTRemessa. It holds one line each for recipients, subject and
						// body, then one line per attachment path. It is deleted once MailDelivery
						// returns.
						string TempoEnvioBatch = Config.PastaTXTRemessa + "\\" + SysUtils.FormatDateTime("HHMMSSZZZ", SysUtils.Now());
						Elrevia.Delphi.Units.System.__na044272106ae1f054dd32890(ref sl, TempoEnvioBatch);
						Elrevia.Delphi.Units.System.__n7dd30df0ee08fa2fa5829c2f(sl);
						Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
						// escreve as informações do e-mail
						sl.WriteWideString(Email.To.ToString(), 0).WriteLn();
						Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
						sl.WriteWideString(Email.Subject, 0).WriteLn();
						Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
						sl.WriteWideString(Email.Body, 0).WriteLn();
						Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
						int I = 0;
						for (I = 0; I <= ListaAnexos.Count - 1; I++)
						{
							sl.WriteWideString(ListaAnexos.get_Strings(I), 0).WriteLn();
							Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
						}
						Elrevia.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(sl);
						Elrevia.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
						untConnect.Units.untConnect.MailDelivery(TempoEnvioBatch);
						SysUtils.DeleteFile(TempoEnvioBatch);
					}
					else
					{
						// Tenta enviar de acordo com o número de tentativas informado no campo TentativasEnvioEmail
						// Se na primeira tentativa o retorno for ok, simplesmente sai do for
						// Se na primeira tentativa o retorno for diferente de ok, espera o tempo em segundos informado
						// no campo TempoTentativasEnvioEmail e tenta novamente
						if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(Config.TentativasEnvioEmail), "") == 0)
						{
							// Blank retry settings default to a single attempt with no wait, so
							// the StrToInt calls below always get a value.
							Config.TentativasEnvioEmail = "1";
						}
						if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(Config.TempoTentativasEnvioEmail), "") == 0)
						{
							Config.TempoTentativasEnvioEmail = "0";
						}
						// With 3 attempts and 5 seconds, the mail is sent up to three times,
						// waiting 5000 ms after the first and second failures but not after the
						// last. A successful Send breaks out with EmailErro left as "".
						for (int Tentativa = 0; Tentativa <= SysUtils.StrToInt(Config.TentativasEnvioEmail) - 1; Tentativa++)
						{
							try
							{
								EmailErro = "";
								MailClient.Send(Email);
								break;
							}
							catch (System.Exception ex)
							{
								// Only the last failure's message is kept, because EmailErro is
								// overwritten on each failed attempt and cleared before each new
								// one.
								EmailErro = ex.Message;
							}
							if (Tentativa < SysUtils.StrToInt(Config.TentativasEnvioEmail) - 1)
							{
								SysUtils.Sleep((uint)(SysUtils.StrToInt(Config.TempoTentativasEnvioEmail) * 1000));
							}
						}
					}
					if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(EmailErro, "") != 0 && Config.ExibirMensagens)
					{
						// The count is compared as text, so "1" selects the singular wording and
						// any other value selects the plural.
						if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Config.TentativasEnvioEmail, "1") == 0)
						{
							System.Windows.Forms.MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \r" + Email.To.ToString() + "\r" + "\r" + "com a seguinte mensagem: " + "\r" + "\r" + "SendMail - " + EmailErro + "\r" + "\r" + "Foi feita " + Config.TentativasEnvioEmail + " tentativa sem sucesso.");
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \r" + Email.To.ToString() + "\r" + "\r" + "com a seguinte mensagem: " + "\r" + "\r" + "SendMail - " + EmailErro + "\r" + "\r" + "Foram feitas " + Config.TentativasEnvioEmail + " tentativas sem sucesso.");
						}
					}
					Elrevia.Delphi.TObjectHelper.Free(Email);
					Elrevia.Delphi.TObjectHelper.Free(MailClient);
				}
				// Objects created for this entry are released at the end of each iteration,
				// whether or not a mail was sent.
				procEvento.Free();
				Elrevia.Delphi.TObjectHelper.Free(docEvento);
				NFe.Free();
				Elrevia.Delphi.TObjectHelper.Free(docNFe);
			}
			Config.Free();
		}
		
		/// <summary>
		/// Returns the path where the DANFE PDF is or would be. The path is returned even if the
		/// file does not exist afterwards.
		/// </summary>
		public static string GeraPDF(string ArqNFeProc, string PastaDest)
		{
			untClasseConfig.TConfig cfg = new untClasseConfig.TConfig();
			cfg = (untClasseConfig.TConfig)cfg.GerarObjeto();
			
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(ArqNFeProc);
			untClasseProcNFe.TNfeProc docNFe;
			docNFe = new untClasseProcNFe.TNfeProc();
			docNFe = (untClasseProcNFe.TNfeProc)docNFe.GerarObjeto(doc);
			
			System.Xml.XmlDocument auxDoc = new System.Xml.XmlDocument();
			bool DocCarregado = false;
			// The search starts on the authorization receipt date. After the loop, Data holds the
			// date where the NF-e was found, or the cutoff date if it was not found, and that date
			// decides the output folders.
			Elrevia.Delphi.TDateTime Data = (Elrevia.Delphi.TDateTime)docNFe.protNFe.infProt.dhRecbto;
			string ArqNFe = null;
			while (! DocCarregado)
			{
				try
				{
					ArqNFe = cfg.PastaXMLRemessa + "\\" + SysUtils.FormatFloat("00", Data.Year()) + "\\" + SysUtils.FormatFloat("00", Data.Month()) + "\\" + SysUtils.FormatFloat("00", Data.Day()) + "\\" + docNFe.protNFe.infProt.chNFe + "-nfe.xml";
					auxDoc.Load(ArqNFe);
					DocCarregado = true;
				}
				catch (System.Exception)
				{
					Data = Data - 1;
					// voltando no máximo 5 anos (1825 dias)
					if (Data < (SysUtils.Now() - 1825))
					{
						if (cfg.ExibirMensagens)
						{
							System.Windows.Forms.MessageBox.Show("A NF-e referente a chave " + docNFe.protNFe.infProt.chNFe + " não foi encontrada." + "\r" + "A pesquisa foi feita nos arquivos dos dias anteriores até o limite de 5 anos " + "a partir de hoje.", "NF-e não encontrada", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						}
						DocCarregado = true;
					}
				}
			}
			// auxDoc only tests that the NF-e file can be loaded. ArqNFe keeps the last path tried
			// and is passed to the print list.
			Elrevia.Delphi.TObjectHelper.Free(auxDoc);
			
			// Cria as pastas caso não existam
			if (! Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDest))
			{
				SysUtils.CreateDir(PastaDest);
			}
			// Dated subfolders are added only when the target is exactly PastaPDF plus a backslash
			// and GerarPDFMesmaPasta is off. Each level is checked and created in turn, giving
			// PastaDest\<year>\MM\DD\.
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PastaDest, cfg.PastaPDF + "\\") == 0 && !cfg.GerarPDFMesmaPasta)
			{
				PastaDest += SysUtils.FormatFloat("0000", Data.Year());
				if (! Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDest))
				{
					SysUtils.CreateDir(PastaDest);
				}
				PastaDest += "\\" + SysUtils.FormatFloat("00", Data.Month());
				if (! Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDest))
				{
					SysUtils.CreateDir(PastaDest);
				}
				PastaDest += "\\" + SysUtils.FormatFloat("00", Data.Day());
				if (! Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDest))
				{
					SysUtils.CreateDir(PastaDest);
				}
				PastaDest += "\\";
			}
			// Gera o Danfe em PDF
			ArqNFeProc = PastaDest + SysUtils.ExtractFileName(ArqNFeProc);
			string NomeArqPdf = "";
			// With CamposPDF such as "a|b", the fields are split at '|' and passed with the prefix
			// and suffix to GeraNomePDF. Without it, the name is the proc XML name with "xml"
			// replaced by "pdf".
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(cfg.CamposPDF), "") != 0)
			{
				TStringList ListaCampos = new TStringList();
				ListaCampos.Delimiter = '|';
				ListaCampos.DelimitedText = cfg.CamposPDF;
				NomeArqPdf = PastaDest + GeraNomePDF(docNFe, ListaCampos, cfg.PrefixoPDF, cfg.SufixoPDF);
				ListaCampos.Free();
			}
			else
			{
				NomeArqPdf = Elrevia.Vcl.Units.StrUtils.ReplaceStr(ArqNFeProc, "xml", "pdf");
			}
			
			// An existing PDF is reused and not regenerated.
			if (! SysUtils.FileExists(NomeArqPdf))
			{
				// The global ImprimirEmPDF flag is set only around the print call and cleared
				// afterward, so later prints are not routed to PDF. The list entry is key path |
				// receipt date | protocol | blank | PDF path |.
				untVars.Units.untVars.ImprimirEmPDF = true;
				TStringList ListaNfe = new TStringList();
				ListaNfe.Add(ArqNFe + "|" + SysUtils.DateTimeToStr((Elrevia.Delphi.TDateTime)docNFe.protNFe.infProt.dhRecbto) + "|" + docNFe.protNFe.infProt.nProt + "| |" + NomeArqPdf + "|");
				ImprimeDanfe(ListaNfe, "", "", "", "N", true);
				ListaNfe.Free();
				untVars.Units.untVars.ImprimirEmPDF = false;
			}
			
			string result = NomeArqPdf;
			docNFe.Free();
			Elrevia.Delphi.TObjectHelper.Free(doc);
			cfg.Free();
			return result;
		} // GeraPDF
		
		/// <summary>
		/// Builds the CC-e PDF path from the event file name, dated by the registration date. It
		/// prints the PDF only if it is missing and returns the path either way.
		/// </summary>
		public static string GeraPDFCCe(string ArqEventoProc, string PastaDest)
		{
			untClasseConfig.TConfig cfg = new untClasseConfig.TConfig();
			cfg = (untClasseConfig.TConfig)cfg.GerarObjeto();
			
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(ArqEventoProc);
			untClasseProcEvento.TProcEvento docEvento;
			docEvento = new untClasseProcEvento.TProcEvento();
			docEvento = (untClasseProcEvento.TProcEvento)docEvento.GerarObjeto(doc);
			
			// Cria as pastas caso não existam
			if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PastaDest, cfg.PastaPDF + "\\") == 0 && !cfg.GerarPDFMesmaPasta)
			{
				// The registration date is parsed separately for year, month and day, each time
				// from the leading ten characters of dhRegEvento.
				PastaDest += SysUtils.FormatFloat("0000", SysUtils.StrToDate(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(docEvento.retEvento.infEvento.dhRegEvento, 1, 10)).Year());
				if (! Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDest))
				{
					SysUtils.CreateDir(PastaDest);
				}
				PastaDest += "\\" + SysUtils.FormatFloat("00", SysUtils.StrToDate(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(docEvento.retEvento.infEvento.dhRegEvento, 1, 10)).Month());
				if (! Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDest))
				{
					SysUtils.CreateDir(PastaDest);
				}
				PastaDest += "\\" + SysUtils.FormatFloat("00", SysUtils.StrToDate(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(docEvento.retEvento.infEvento.dhRegEvento, 1, 10)).Day());
				if (! Elrevia.Vcl.Units.FileCtrl.DirectoryExists(PastaDest))
				{
					SysUtils.CreateDir(PastaDest);
				}
				PastaDest += "\\";
			}
			
			// Gera a CC-e em PDF
			string NomeArqPdf = PastaDest + Elrevia.Vcl.Units.StrUtils.ReplaceStr(SysUtils.ExtractFileName(ArqEventoProc), "xml", "pdf");
			if (! SysUtils.FileExists(NomeArqPdf))
			{
				untVars.Units.untVars.ImprimirEmPDF = true;
				TStringList ListaEvento = new TStringList();
				// ImprimeCCe receives the NF-e key and the target PDF path as one '|'-separated
				// entry, with ImprimirEmPDF set only for this call.
				ListaEvento.Add(docEvento.evento.infEvento.chNFe + "|" + NomeArqPdf + "|");
				ImprimeCCe(ListaEvento, "", "", "", "N");
				ListaEvento.Free();
				untVars.Units.untVars.ImprimirEmPDF = false;
			}
			
			string result = NomeArqPdf;
			docEvento.Free();
			Elrevia.Delphi.TObjectHelper.Free(doc);
			cfg.Free();
			return result;
		} // GeraPDFCCe
	} // class untRotinas
} // namespace untRotinas.Units
