/*
 * Turns a list of pipe-delimited NFe entries into HTML e-mails, sending one per entry that yields
 * at least one recipient, and returns a list of failure records. EnviaEmail loads one TConfig for
 * the whole run. For each entry it parses the file paths and flags, optionally builds PDFs through
 * GeraPDF and GeraPDFCCe, and reads the authorized NFe XML plus any cancellation or correction
 * XML. It then picks recipients, builds the body and attachments, and sends either directly
 * through SmtpClient with retries or by writing a delivery file for untConnect.MailDelivery.
 * CodificaHtml escapes every XML-derived value placed in the body. The shared TConfig is written
 * to inside the loop (sender name, retry defaults), so later entries see those values.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using untClasseConfig;
using untClasseProcCancNFe;
using untClasseProcEvento;
using untClasseProcNFe;

namespace untRotinas.Units
{
    public sealed partial class untRotinas
    {
        public static TStringList EnviaEmail(TStringList ListaEmail)
        {
            // protocoloCancelamento is reset at the start of each entry, while erroEnvio is reset
            // only inside the SMTP retry loop.
            string protocoloCancelamento = "";
            string erroEnvio = "";
            var tConfig = new TConfig();
            // The object returned by GerarObjeto replaces the empty instance and is the single
            // configuration read by every entry in the loop.
            tConfig = (TConfig)tConfig.GerarObjeto();
            GeraLog("EnviaEmail - Inicia rotina de envio de emails", tConfig);
            GeraLog("EnviaEmail - Leu configurações do sistema", tConfig);
            var retorno = new TStringList();
            // Collects the paths of attached files so the TLS path can list them in the delivery
            // file; it is recreated for each entry below.
            var anexos = new TStringList();
            GeraLog("EnviaEmail - Preparando e-mails a serem enviados", tConfig);
            for (var i = 0; i < ListaEmail.Count; i++)
            {
                // MidStr is 1-based while IndexOf is 0-based, so taking IndexOf('|') characters
                // from position 1 yields the text before the first '|'. For "a.xml|x@y|..."
                // IndexOf is 5, giving "a.xml".
                var arquivoNFe = SysUtils.Trim(StrUtils.MidStr(ListaEmail[i], 1, ListaEmail[i].IndexOf('|')));
                // Starting at IndexOf+2 (1-based) skips the '|' just consumed, so the next field
                // now starts the string; in the example, position 7 gives "x@y|...".
                ListaEmail[i] = StrUtils.MidStr(ListaEmail[i], ListaEmail[i].IndexOf('|') + 2, ListaEmail[i].Length);
                // An empty e-mail field makes the recipients come from the NFe XML instead.
                var emailTXT = SysUtils.Trim(StrUtils.MidStr(ListaEmail[i], 1, ListaEmail[i].IndexOf('|')));
                ListaEmail[i] = StrUtils.MidStr(ListaEmail[i], ListaEmail[i].IndexOf('|') + 2, ListaEmail[i].Length);
                // Empty when the NFe has no cancellation; a non-empty path triggers the protocol
                // lookup, the CANCELADA block in the body and an extra attachment.
                var arquivoCancelamento = SysUtils.Trim(StrUtils.MidStr(ListaEmail[i], 1, ListaEmail[i].IndexOf('|')));
                ListaEmail[i] = StrUtils.MidStr(ListaEmail[i], ListaEmail[i].IndexOf('|') + 2, ListaEmail[i].Length);
                var arquivoCCe = SysUtils.Trim(StrUtils.MidStr(ListaEmail[i], 1, ListaEmail[i].IndexOf('|')));
                ListaEmail[i] = StrUtils.MidStr(ListaEmail[i], ListaEmail[i].IndexOf('|') + 2, ListaEmail[i].Length);
                // The flag is the text before the next '|'.
                var gerarPDF = SysUtils.Trim(StrUtils.MidStr(ListaEmail[i], 1, ListaEmail[i].IndexOf('|')));
                GeraLog("EnviaEmail - Preparando envio de email para a " + SysUtils.IntToStr(i + 1) + "ª NFe informada", tConfig);
                // Only a value that upper-cases to "N" keeps PDF generation off; empty or anything
                // else becomes "S". A lowercase "n" stays "n" and still fails the == "S" checks
                // below, so it also turns PDFs off.
                if (SysUtils.UpperCase(gerarPDF) != "N")
                {
                    gerarPDF = "S";
                }
                var pdfNFe = "";
                var pdfCCe = "";
                protocoloCancelamento = "";
                // Recreated for each entry so the TLS delivery file lists only this e-mail's
                // attachments.
                anexos = new TStringList();
                // Needs both the global EnviarPDF switch and the per-entry flag; the same pair of
                // conditions gates attaching pdfNFe later.
                if (tConfig.EnviarPDF && gerarPDF == "S")
                {
                    GeraLog("EnviaEmail - Iniciando geração do PDF da NFe", tConfig);
                    // An empty PastaPDF writes the PDF beside the source XML; otherwise it goes
                    // into PastaPDF, with a backslash appended to the configured folder.
                    if (string.IsNullOrEmpty(SysUtils.Trim(tConfig.PastaPDF)))
                    {
                        pdfNFe = GeraPDF(arquivoNFe, SysUtils.ExtractFilePath(arquivoNFe));
                    }
                    else
                    {
                        pdfNFe = GeraPDF(arquivoNFe, tConfig.PastaPDF + "\\");
                    }
                    GeraLog("EnviaEmail - Finalizando geração do PDF da NFe", tConfig);
                }
                // The CCe PDF is generated under EnviarPDFCCe, but attaching it later also
                // requires EnviarPDF, so with EnviarPDF off the generated CCe PDF is not attached.
                if (!string.IsNullOrEmpty(SysUtils.Trim(arquivoCCe)) && tConfig.EnviarPDFCCe)
                {
                    GeraLog("EnviaEmail - Iniciando geração do PDF da CCe", tConfig);
                    if (string.IsNullOrEmpty(SysUtils.Trim(tConfig.PastaPDF)))
                    {
                        pdfCCe = GeraPDFCCe(arquivoCCe, SysUtils.ExtractFilePath(arquivoCCe));
                    }
                    else
                    {
                        pdfCCe = GeraPDFCCe(arquivoCCe, tConfig.PastaPDF + "\\");
                    }
                    GeraLog("EnviaEmail - Finalizando geração do PDF da CCe", tConfig);
                }
                GeraLog("EnviaEmail - Criando objetos NFeProc", tConfig);
                var xmlDocument = new XmlDocument();
                // No handler surrounds this load or the parse below, so an unreadable NFe file
                // throws out of EnviaEmail and the remaining entries are not processed.
                xmlDocument.Load(arquivoNFe);
                var tNfeProc = new TNfeProc();
                tNfeProc = (TNfeProc)tNfeProc.GerarObjeto(xmlDocument);
                // A cancellation file may be either a ProcCancNFe or a cancellation event. It is
                // first parsed as ProcCancNFe, and any exception falls back to the event layout.
                // If both fail, protocoloCancelamento is left empty and the file is still
                // attached later.
                if (!string.IsNullOrEmpty(arquivoCancelamento))
                {
                    try
                    {
                        GeraLog("EnviaEmail - Criando objetos ProcCancNFe e buscando cancelamento sem evento", tConfig);
                        var xmlDocument2 = new XmlDocument();
                        xmlDocument2.Load(arquivoCancelamento);
                        var tProcCancNFe = new TProcCancNFe();
                        tProcCancNFe = (TProcCancNFe)tProcCancNFe.GerarObjeto(xmlDocument2);
                        protocoloCancelamento = tProcCancNFe.retCancNFe.infCanc.nProt;
                        tProcCancNFe.Free();
                        TObjectHelper.Free(xmlDocument2);
                    }
                    catch
                    {
                        try
                        {
                            GeraLog("EnviaEmail - Criando objetos ProcEvento e buscando cancelamento por evento", tConfig);
                            var xmlDocument3 = new XmlDocument();
                            xmlDocument3.Load(arquivoCancelamento);
                            var tProcEvento = new TProcEvento();
                            tProcEvento = (TProcEvento)tProcEvento.GerarObjeto(xmlDocument3);
                            // Event layout: the protocol comes from retEvento.infEvento, the same
                            // path the CCe block reads further down.
                            protocoloCancelamento = tProcEvento.retEvento.infEvento.nProt;
                            tProcEvento.Free();
                            TObjectHelper.Free(xmlDocument3);
                        }
                        catch
                        {
                        }
                    }
                }
                GeraLog("EnviaEmail - Criando objeto MailMessage", tConfig);
                // Recipients are gathered first; the message is built and sent only when at least
                // one address was accepted.
                var mailMessage = new MailMessage();
                // A TXT e-mail takes precedence: when present, the XML recipient and the obsCont
                // "email" entries are not consulted at all.
                if (!string.IsNullOrEmpty(SysUtils.Trim(emailTXT)))
                {
                    try
                    {
                        GeraLog("EnviaEmail - Adicionando email " + emailTXT.ToLower() + " informado no TXT aos destinatários", tConfig);
                        // MailAddressCollection.Add accepts a comma-separated list, so one TXT
                        // field can carry several addresses; a malformed address throws and is
                        // reported below.
                        mailMessage.To.Add(SysUtils.Trim(emailTXT.ToLower()));
                    }
                    catch (Exception ex)
                    {
                        // Failure handling used by all three recipient sources: a dialog when
                        // ExibirMensagens is set, otherwise a record
                        // "email|time|address|message|nNF|" in the result. Either way the entry
                        // continues with whatever addresses were accepted.
                        if (tConfig.ExibirMensagens)
                        {
                            MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \r\r" + SysUtils.Trim(emailTXT.ToLower()) + "\r" + "\r" + "constantes da nota Nº " + tNfeProc.NFe.infNFe.ide.nNF + " com a seguinte mensagem: " + "\r" + "\r" + "AddToTXT - " + ex.Message + "\r" + "\r" + "O processo continuará normalmente mas esta nota deve " + "ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                        }
                        else
                        {
                            retorno.Add("email|" + DateTime.Now.ToString() + "|" + SysUtils.Trim(emailTXT.ToLower()) + "|" + ex.Message + "|" + tNfeProc.NFe.infNFe.ide.nNF + "|");
                        }
                    }
                }
                else
                {
                    // Without a TXT e-mail, the XML recipient address and every obsCont entry
                    // named "email" are all added, so the message can go to several addresses.
                    if (tNfeProc.NFe.infNFe.dest != null && !string.IsNullOrEmpty(SysUtils.Trim(tNfeProc.NFe.infNFe.dest.email)))
                    {
                        try
                        {
                            GeraLog("EnviaEmail - Adicionando email " + tNfeProc.NFe.infNFe.dest.email + " informado no XML(E) aos destinatários", tConfig);
                            mailMessage.To.Add(SysUtils.Trim(tNfeProc.NFe.infNFe.dest.email));
                        }
                        catch (Exception ex)
                        {
                            if (tConfig.ExibirMensagens)
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \r\r" + SysUtils.Trim(tNfeProc.NFe.infNFe.dest.email) + "\r" + "\r" + "constantes da nota Nº " + tNfeProc.NFe.infNFe.ide.nNF + " com a seguinte mensagem: " + "\r" + "\r" + "AddToDest - " + ex.Message + "\r" + "\r" + "O processo continuará normalmente mas esta nota deve " + "ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                            }
                            else
                            {
                                retorno.Add("email|" + DateTime.Now.ToString() + "|" + SysUtils.Trim(tNfeProc.NFe.infNFe.dest.email) + "|" + ex.Message + "|" + tNfeProc.NFe.infNFe.ide.nNF + "|");
                            }
                        }
                    }
                    if (tNfeProc.NFe.infNFe.infAdic != null && tNfeProc.NFe.infNFe.infAdic.obsCont != null)
                    {
                        var obsCont = tNfeProc.NFe.infNFe.infAdic.obsCont;
                        for (var j = 0; j < obsCont.Length; j++)
                        {
                            // The field name is lower-cased before comparing, so "Email" and
                            // "EMAIL" also match.
                            if (tNfeProc.NFe.infNFe.infAdic.obsCont[j].xCampo.ToLower() == "email")
                            {
                                try
                                {
                                    GeraLog("EnviaEmail - Adicionando email " + tNfeProc.NFe.infNFe.infAdic.obsCont[j].xTexto.ToLower() + " informado no XML(Z04) aos destinatários", tConfig);
                                    mailMessage.To.Add(SysUtils.Trim(tNfeProc.NFe.infNFe.infAdic.obsCont[j].xTexto.ToLower()));
                                }
                                catch (Exception ex)
                                {
                                    if (tConfig.ExibirMensagens)
                                    {
                                        MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \r" + SysUtils.Trim(tNfeProc.NFe.infNFe.infAdic.obsCont[j].xTexto.ToLower()) + "\r" + "\r" + "constantes da nota Nº " + tNfeProc.NFe.infNFe.ide.nNF + "com a seguinte mensagem: " + "\r" + "\r" + "AddToZ04 - " + ex.Message + "\r" + "\r" + "O processo continuará normalmente mas esta nota deve " + "ser reenviada pela opção de reenvio de e-mails, informando um e-mail correto.");
                                    }
                                    else
                                    {
                                        retorno.Add("email|" + DateTime.Now.ToString() + "|" + SysUtils.Trim(tNfeProc.NFe.infNFe.infAdic.obsCont[j].xTexto.ToLower()) + "|" + ex.Message + "|" + tNfeProc.NFe.infNFe.ide.nNF + "|");
                                    }
                                }
                            }
                        }
                    }
                }
                // With no accepted address, building and sending are skipped and nothing beyond
                // earlier address errors is reported for this entry; PDFs generated above stay on
                // disk.
                if (mailMessage.To.Count > 0)
                {
                    GeraLog("EnviaEmail - Configurando email do remetente " + tConfig.EmailRemetente, tConfig);
                    // The second test catches whitespace-only names. The fallback writes into the
                    // shared tConfig, so later entries reuse the e-mail address as the display
                    // name.
                    if (string.IsNullOrEmpty(tConfig.NomeRemetente) || string.IsNullOrEmpty(SysUtils.Trim(tConfig.NomeRemetente)))
                    {
                        tConfig.NomeRemetente = tConfig.EmailRemetente;
                    }
                    mailMessage.From = new MailAddress(tConfig.EmailRemetente, tConfig.NomeRemetente);
                    GeraLog("EnviaEmail - Configurando assunto " + tConfig.Assunto + " - NFe/NFCe No. " + tNfeProc.NFe.infNFe.ide.nNF, tConfig);
                    mailMessage.Subject = tConfig.Assunto + " - NFe/NFCe No. " + tNfeProc.NFe.infNFe.ide.nNF;
                    // A header image is attached inline under content ID "Image" and referenced
                    // through cid: in the HTML, so mail clients show it in the body. It is not
                    // added to anexos, so the TLS delivery file does not list it.
                    if (!string.IsNullOrEmpty(SysUtils.Trim(tConfig.EmailCabec)))
                    {
                        GeraLog("EnviaEmail - Configurando cabeçalho do email (imagem)", tConfig);
                        var contentId = "Image";
                        var attachment = new Attachment(tConfig.EmailCabec);
                        attachment.ContentId = contentId;
                        attachment.ContentDisposition.Inline = true;
                        attachment.ContentDisposition.DispositionType = "inline";
                        mailMessage.Attachments.Add(attachment);
                        mailMessage.Body = "<div align=\"center\"><img src=\"cid:" + contentId + "\"></div><br /><br />";
                        mailMessage.Body += "<table width=\"100%\" border=\"1\"><tr><td align=\"center\">";
                    }
                    else
                    {
                        mailMessage.Body = "<table width=\"100%\" border=\"1\"><tr><td align=\"center\">";
                    }
                    GeraLog("EnviaEmail - Criando informações da NFe no corpo do email", tConfig);
                    // dhEmi is rearranged by position (characters 9-10, 6-7, 1-4, then 12-19), so
                    // a value laid out as YYYY-MM-DDThh:mm:ss... becomes DD/MM/YYYY - hh:mm:ss.
                    // Every XML value goes through CodificaHtml before entering the HTML.
                    mailMessage.Body = mailMessage.Body + "<i>N&uacute;mero do Documento:</i><b> " + CodificaHtml(tNfeProc.NFe.infNFe.ide.nNF) + "</b><br>" + "<i>Data de Emiss&atilde;o:</i><b> " + CodificaHtml(StrUtils.MidStr(tNfeProc.NFe.infNFe.ide.dhEmi, 9, 2) + "/" + StrUtils.MidStr(tNfeProc.NFe.infNFe.ide.dhEmi, 6, 2) + "/" + StrUtils.MidStr(tNfeProc.NFe.infNFe.ide.dhEmi, 1, 4) + " - " + StrUtils.MidStr(tNfeProc.NFe.infNFe.ide.dhEmi, 12, 8)) + "</b><br>" + "<i>ID da NFe:</i><b> " + CodificaHtml(tNfeProc.protNFe.infProt.chNFe) + "</b><br>" + "<i>Protocolo de Autoriza&ccedil;&atilde;o:</i><b> " + CodificaHtml(tNfeProc.protNFe.infProt.nProt) + "</b><br>" + "<i>Valor Total:</i><b> " + CodificaHtml(tNfeProc.NFe.infNFe.total.ICMSTot.vNF) + "</b><br>" + "<i>Emitente:</i><b> " + CodificaHtml(tNfeProc.NFe.infNFe.emit.Item) + " - " + CodificaHtml(tNfeProc.NFe.infNFe.emit.xNome) + "</b><br>";
                    if (tNfeProc.NFe.infNFe.dest != null)
                    {
                        mailMessage.Body = mailMessage.Body + "<i>Destinat&aacute;rio:</i><b> " + CodificaHtml(tNfeProc.NFe.infNFe.dest.Item) + " - " + CodificaHtml(tNfeProc.NFe.infNFe.dest.xNome) + "</b>";
                    }
                    else
                    {
                        mailMessage.Body = mailMessage.Body + "<i>Destinat&aacute;rio:</i><b> DESTINATARIO NAO INFORMADO";
                    }
                    // The CCe XML is parsed again here, independent of the PDF step, for its
                    // protocol, sequence number and correction text; this parse has no handler, so
                    // a bad CCe file throws out of the method.
                    if (!string.IsNullOrEmpty(arquivoCCe))
                    {
                        GeraLog("EnviaEmail - Criando informações da CCe no corpo do email", tConfig);
                        var xmlDocument4 = new XmlDocument();
                        xmlDocument4.Load(arquivoCCe);
                        var tProcEvento2 = new TProcEvento();
                        tProcEvento2 = (TProcEvento)tProcEvento2.GerarObjeto(xmlDocument4);
                        mailMessage.Body = mailMessage.Body + "<br><br><b>*** NFe CORRIGIDA ***</b>" + "<br><i>Protocolo da Carta de Corre&ccedil;&atilde;o:</i><b> " + CodificaHtml(tProcEvento2.retEvento.infEvento.nProt) + "</b>" + "<br><i>Sequ&ecirc;ncia da Corre&ccedil;&atilde;o:</i><b> " + CodificaHtml(tProcEvento2.retEvento.infEvento.nSeqEvento) + "</b>" + "<br><i>Texto da Corre&ccedil;&atilde;o:</i><b> " + CodificaHtml(tProcEvento2.evento.infEvento.detEvento.Item1) + "</b>";
                        tProcEvento2.Free();
                        TObjectHelper.Free(xmlDocument4);
                    }
                    if (!string.IsNullOrEmpty(arquivoCancelamento))
                    {
                        GeraLog("EnviaEmail - Criando informações do cancelamento no corpo do email", tConfig);
                        // If both cancellation layouts failed to parse, the protocol printed here
                        // is empty, but the block still appears because it depends only on the
                        // file path being set.
                        mailMessage.Body = mailMessage.Body + "<br><br><b>*** NFe CANCELADA ***</b><br><i>Protocolo de Cancelamento:</i><b> " + CodificaHtml(protocoloCancelamento) + "</b>";
                    }
                    GeraLog("EnviaEmail - Inserindo anexos da NFe ao email", tConfig);
                    mailMessage.Body += "<br><br><i>Documentos em Anexo:</i><br>";
                    // With CamposPDF set, the NFe XML is attached under a generated name: the path
                    // minus its last 33 characters plus the name from GeraNomePDF, with each "pdf"
                    // in the result replaced by "xml". CamposPDF is split on '|' into the fields
                    // passed to GeraNomePDF along with PrefixoPDF and SufixoPDF.
                    if (!string.IsNullOrEmpty(SysUtils.Trim(tConfig.CamposPDF)))
                    {
                        var camposPDF = new TStringList();
                        camposPDF.Delimiter = '|';
                        camposPDF.DelimitedText = tConfig.CamposPDF;
                        var arquivoRenomeado = StrUtils.ReplaceStr(StrUtils.MidStr(arquivoNFe, 1, (arquivoNFe?.Length ?? 0) - 33) + GeraNomePDF(tNfeProc, camposPDF, tConfig.PrefixoPDF, tConfig.SufixoPDF), "pdf", "xml");
                        // Passing false as the last argument lets CopyFile overwrite an existing
                        // file of that name; the copy is what gets attached and listed.
                        Windows.CopyFile(arquivoNFe, arquivoRenomeado, false);
                        mailMessage.Attachments.Add(new Attachment(arquivoRenomeado));
                        anexos.Add(arquivoRenomeado);
                        mailMessage.Body = mailMessage.Body + "<b>" + CodificaHtml(SysUtils.ExtractFileName(arquivoRenomeado)) + "</b><br>";
                        camposPDF.Free();
                    }
                    else
                    {
                        mailMessage.Attachments.Add(new Attachment(arquivoNFe));
                        anexos.Add(arquivoNFe);
                        mailMessage.Body = mailMessage.Body + "<b>" + CodificaHtml(SysUtils.ExtractFileName(arquivoNFe)) + "</b><br>";
                    }
                    if (!string.IsNullOrEmpty(SysUtils.Trim(arquivoCCe)))
                    {
                        GeraLog("EnviaEmail - Inserindo anexos do da CCe ao email", tConfig);
                        mailMessage.Attachments.Add(new Attachment(arquivoCCe));
                        anexos.Add(arquivoCCe);
                        mailMessage.Body = mailMessage.Body + "<b>" + CodificaHtml(SysUtils.ExtractFileName(arquivoCCe)) + "</b><br>";
                        if (tConfig.EnviarPDF && !string.IsNullOrEmpty(SysUtils.Trim(pdfCCe)))
                        {
                            mailMessage.Attachments.Add(new Attachment(pdfCCe));
                            anexos.Add(pdfCCe);
                            mailMessage.Body = mailMessage.Body + "<b>" + CodificaHtml(SysUtils.ExtractFileName(pdfCCe)) + "</b><br>";
                        }
                    }
                    if (!string.IsNullOrEmpty(arquivoCancelamento))
                    {
                        GeraLog("EnviaEmail - Inserindo anexos do cancelamento ao email", tConfig);
                        mailMessage.Attachments.Add(new Attachment(arquivoCancelamento));
                        anexos.Add(arquivoCancelamento);
                        mailMessage.Body = mailMessage.Body + "<b>" + CodificaHtml(SysUtils.ExtractFileName(arquivoCancelamento)) + "</b><br>";
                    }
                    // Same condition as the generation step, plus a non-empty path from GeraPDF;
                    // an empty path leaves the PDF out of both the attachments and the list in the
                    // body.
                    if (tConfig.EnviarPDF && gerarPDF == "S")
                    {
                        GeraLog("EnviaEmail - Inserindo anexos em PDF ao email", tConfig);
                        if (!string.IsNullOrEmpty(SysUtils.Trim(pdfNFe)))
                        {
                            mailMessage.Body = mailMessage.Body + "<b>" + CodificaHtml(SysUtils.ExtractFileName(pdfNFe)) + "</b><br>";
                            mailMessage.Attachments.Add(new Attachment(pdfNFe));
                            anexos.Add(pdfNFe);
                        }
                    }
                    // Texto from the configuration is appended without CodificaHtml, so it enters
                    // the body as HTML markup exactly as written.
                    mailMessage.Body = mailMessage.Body + "</td></tr></table><br><br>" + tConfig.Texto;
                    // obsCont entries named "msg" (any case) are appended after the configured
                    // text as one bold, HTML-escaped paragraph each.
                    if (tNfeProc.NFe.infNFe.infAdic != null && tNfeProc.NFe.infNFe.infAdic.obsCont != null)
                    {
                        var obsCont = tNfeProc.NFe.infNFe.infAdic.obsCont;
                        for (var j = 0; j < obsCont.Length; j++)
                        {
                            if (tNfeProc.NFe.infNFe.infAdic.obsCont[j].xCampo.ToLower() == "msg")
                            {
                                mailMessage.Body = mailMessage.Body + "<br><br><b>" + CodificaHtml(tNfeProc.NFe.infNFe.infAdic.obsCont[j].xTexto) + "</b>";
                            }
                        }
                    }
                    // The body is built as HTML throughout, so IsBodyHtml must be true for the
                    // tags and the cid image to render.
                    mailMessage.IsBodyHtml = true;
                    mailMessage.Priority = MailPriority.Normal;
                    GeraLog("EnviaEmail - Criando objetos de conexão SMTP", tConfig);
                    var smtpClient = new SmtpClient();
                    smtpClient.Host = tConfig.ServidorSMTP;
                    smtpClient.Port = tConfig.PortaSMTP;
                    var networkCredential = new NetworkCredential();
                    networkCredential.UserName = tConfig.UsuarioSMTP;
                    networkCredential.Password = tConfig.SenhaSMTP;
                    smtpClient.Credentials = networkCredential;
                    // UsarSSL maps directly onto EnableSsl; it matters only for the SmtpClient
                    // path, since the TLS branch below does not call Send.
                    if (tConfig.UsarSSL)
                    {
                        smtpClient.EnableSsl = true;
                    }
                    else
                    {
                        smtpClient.EnableSsl = false;
                    }
                    // A client certificate is loaded from the configured certificate file and
                    // password for every entry that reaches this point, before the choice between
                    // TLS delivery and direct sending.
                    smtpClient.ClientCertificates.Add(untClasseCertificadoDigital.Units.untClasseCertificadoDigital.ObterCertificadoRepositorio(tConfig.ArqCertificadoDigital, tConfig.SenhaCertificadoDigital));
                    // With UsarTLS the message is not sent here. Its recipients, subject, body and
                    // attachment paths are written one per line to a file in PastaTXTRemessa,
                    // which is handed to untConnect.MailDelivery and then deleted. Newlines in the
                    // body become "[LF]" so the body stays on one line of that file.
                    if (tConfig.UsarTLS)
                    {
                        GeraLog("EnviaEmail - Enviando email usando TLS", tConfig);
                        // The file name is the current time formatted with "HHMMSSZZZ" and has no
                        // extension.
                        var arquivoRemessa = tConfig.PastaTXTRemessa + "\\" + SysUtils.FormatDateTime("HHMMSSZZZ", SysUtils.Now());
                        using (var remessa = new StreamWriter(arquivoRemessa, false, Encoding.Default))
                        {
                            remessa.WriteLine(mailMessage.To.ToString());
                            remessa.WriteLine(mailMessage.Subject);
                            remessa.WriteLine(mailMessage.Body.Replace("\n", "[LF]"));
                            for (var j = 0; j < anexos.Count; j++)
                            {
                                remessa.WriteLine(anexos[j]);
                            }
                        }
                        untConnect.Units.untConnect.MailDelivery(arquivoRemessa);
                        // Nothing on this path sets erroEnvio, so the failure report below
                        // reflects only SmtpClient sends.
                        SysUtils.DeleteFile(arquivoRemessa);
                    }
                    else
                    {
                        GeraLog("EnviaEmail - Enviando email usando SSL ou sem definição de segurança", tConfig);
                        // Blank retry settings default to one attempt and no delay; the defaults
                        // are written back into the shared tConfig and also decide the wording of
                        // the failure dialog.
                        if (string.IsNullOrEmpty(SysUtils.Trim(tConfig.TentativasEnvioEmail)))
                        {
                            tConfig.TentativasEnvioEmail = "1";
                        }
                        if (string.IsNullOrEmpty(SysUtils.Trim(tConfig.TempoTentativasEnvioEmail)))
                        {
                            tConfig.TempoTentativasEnvioEmail = "0";
                        }
                        var tentativas = SysUtils.StrToInt(tConfig.TentativasEnvioEmail);
                        // Each attempt clears erroEnvio before sending and break stops at the
                        // first success, so erroEnvio is empty after any successful attempt.
                        for (var tentativa = 0; tentativa < tentativas; tentativa++)
                        {
                            try
                            {
                                erroEnvio = "";
                                smtpClient.Send(mailMessage);
                                break;
                            }
                            catch (Exception ex)
                            {
                                erroEnvio = ex.Message;
                            }
                            // Waits only between attempts, not after the last one: 3 attempts with
                            // a delay of 5 give at most two pauses of 5000 ms.
                            if (tentativa < tentativas - 1)
                            {
                                SysUtils.Sleep((uint)(SysUtils.StrToInt(tConfig.TempoTentativasEnvioEmail) * 1000));
                            }
                        }
                    }
                    // Non-empty only when every attempt failed; it then holds the message of the
                    // last failure.
                    if (!string.IsNullOrEmpty(erroEnvio))
                    {
                        if (tConfig.ExibirMensagens)
                        {
                            // Only the exact text "1" selects the singular wording; any other
                            // value uses the plural.
                            if (tConfig.TentativasEnvioEmail == "1")
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \r" + mailMessage.To.ToString() + "\r" + "\r" + "com a seguinte mensagem: " + "\r" + "\r" + "SendMail - " + erroEnvio + "\r" + "\r" + "Foi feita " + tConfig.TentativasEnvioEmail + " tentativa sem sucesso.");
                            }
                            else
                            {
                                MessageBox.Show("Falha no envio do e-mail para um ou mais dos destinatários abaixo: \r" + mailMessage.To.ToString() + "\r" + "\r" + "com a seguinte mensagem: " + "\r" + "\r" + "SendMail - " + erroEnvio + "\r" + "\r" + "Foram feitas " + tConfig.TentativasEnvioEmail + " tentativas sem sucesso.");
                            }
                        }
                        else
                        {
                            // Send failures add a six-field record that, unlike the address
                            // records, carries the attempt count before the NFe number.
                            retorno.Add("email|" + DateTime.Now.ToString() + "|" + mailMessage.To.ToString() + "|" + erroEnvio + "|" + tConfig.TentativasEnvioEmail + "|" + tNfeProc.NFe.infNFe.ide.nNF + "|");
                        }
                    }
                    GeraLog("EnviaEmail - Finalizando envio do email ao(s) destinatário(s) " + mailMessage.To.ToString(), tConfig);
                    // Freed only when a message was built; the NFe objects below are freed for
                    // every entry.
                    TObjectHelper.Free(mailMessage);
                    TObjectHelper.Free(smtpClient);
                }
                GeraLog("EnviaEmail - Finalizando rotina de envio de emails", tConfig);
                tNfeProc.Free();
                TObjectHelper.Free(xmlDocument);
            }
            // retorno is empty when everything succeeded or when ExibirMensagens sent all failures
            // to dialogs.
            tConfig.Free();
            return retorno;
        }

        /// <summary>
        /// Escapes the four characters that carry meaning in HTML text and attribute values (&amp;,
        /// &lt;, &gt; and the double quote) and copies every other character unchanged; for example
        /// A&amp;B &lt;x&gt; becomes A&amp;amp;B &amp;lt;x&amp;gt;. Taking object lets string or
        /// numeric XML values be passed directly, with null producing an empty string.
        /// </summary>
        private static string CodificaHtml(object valor)
        {
            var texto = Convert.ToString(valor) ?? "";
            // The initial capacity equals the input length; escaped characters grow the builder
            // beyond it as needed.
            var sb = new StringBuilder(texto.Length);
            foreach (var c in texto)
            {
                switch (c)
                {
                    case '&': sb.Append("&amp;"); break;
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '"': sb.Append("&quot;"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
