// Stand-in for the SEFAZ NF-e web services (the states' authorizers, SVAN, SVRS, SVC-AN and the
// national environment AN). A SOAP 1.2 server on 127.0.0.1 that answers every service operation
// with a reply built from the request: status, receipt number, protocol and result codes. It keeps
// the batches it received (by receipt number), the protocols it authorized and the events (by access
// key), so the batch result, the invoice query and the document download answer for what was sent before.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace SefazStub
{
    public class Servidor : IDisposable
    {
        const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        const string NFe = "http://www.portalfiscal.inf.br/nfe";

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, string> lotes = new Dictionary<string, string>();
        readonly Dictionary<string, string> autorizadas = new Dictionary<string, string>();
        readonly Dictionary<string, List<XmlElement>> eventos = new Dictionary<string, List<XmlElement>>();
        long numero = 1;

        public string Endereco { get; private set; }

        // Host and path of the real service the last request was meant for (Connect puts them in
        // the path), e.g. "nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx".
        public string UltimoServico { get; private set; }

        public Servidor(int porta)
        {
            Endereco = "http://127.0.0.1:" + porta;
            listener.Prefixes.Add(Endereco + "/");
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch (Exception) { return; }
                string resposta;
                try
                {
                    UltimoServico = ctx.Request.Url.AbsolutePath.TrimStart('/');
                    XmlDocument pedido = new XmlDocument();
                    pedido.Load(ctx.Request.InputStream);
                    resposta = Responde(pedido);
                    ctx.Response.StatusCode = 200;
                }
                catch (Exception e)
                {
                    resposta = "<soap:Envelope xmlns:soap=\"" + Soap12 + "\"><soap:Body><soap:Fault><soap:Code><soap:Value>soap:Receiver</soap:Value></soap:Code><soap:Reason><soap:Text xml:lang=\"pt\">" +
                        SecurityElement(e.Message) + "</soap:Text></soap:Reason></soap:Fault></soap:Body></soap:Envelope>";
                    ctx.Response.StatusCode = 500;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(resposta);
                ctx.Response.ContentType = "application/soap+xml; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        static string SecurityElement(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }

        // The Body holds nfeDadosMsg (or, for DistDFe, nfeDistDFeInteresse/nfeDadosMsg) with the
        // request document; the reply goes back in nfeResultMsg of the same WSDL namespace.
        string Responde(XmlDocument pedido)
        {
            XmlElement body = (XmlElement)pedido.GetElementsByTagName("Body", Soap12)[0];
            XmlElement msg = Primeiro(body);
            string ns = msg.NamespaceURI;
            bool dist = msg.LocalName == "nfeDistDFeInteresse";
            if (dist)
                msg = Primeiro(msg);
            XmlElement doc = Primeiro(msg);
            string retorno = Processa(doc);
            string conteudo = dist
                ? "<nfeDistDFeInteresseResponse xmlns=\"" + ns + "\"><nfeDistDFeInteresseResult>" + retorno + "</nfeDistDFeInteresseResult></nfeDistDFeInteresseResponse>"
                : "<nfeResultMsg xmlns=\"" + ns + "\">" + retorno + "</nfeResultMsg>";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap12 + "\"><soap:Body>" + conteudo + "</soap:Body></soap:Envelope>";
        }

        static XmlElement Primeiro(XmlNode no)
        {
            foreach (XmlNode filho in no.ChildNodes)
                if (filho is XmlElement)
                    return (XmlElement)filho;
            throw new InvalidOperationException("Mensagem vazia em " + no.Name);
        }

        static string Campo(XmlElement e, string nome)
        {
            XmlNode n = e.GetElementsByTagName(nome, NFe)[0];
            return n == null ? "" : n.InnerText;
        }

        static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }

        string Protocolo(string cUF)
        {
            lock (this)
                return "1" + cUF.PadLeft(2, '0') + DateTime.Now.ToString("yy") + (numero++).ToString("D10");
        }

        static string El(string nome, string valor)
        {
            return "<" + nome + ">" + SecurityElement(valor) + "</" + nome + ">";
        }

        string Processa(XmlElement doc)
        {
            string tpAmb = Campo(doc, "tpAmb");
            string versao = doc.GetAttribute("versao");
            string cab = El("tpAmb", tpAmb) + El("verAplic", "STUB-1.00");
            switch (doc.LocalName)
            {
                case "consStatServ":
                    // This stub reports every state's service as in operation (107), whatever cUF
                    // is asked for. The real service can also report itself stopped.
                    return "<retConsStatServ versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("cStat", "107") + El("xMotivo", "Servico em Operacao") +
                        El("cUF", Campo(doc, "cUF")) + El("dhRecbto", Agora()) + El("tMed", "1") + "</retConsStatServ>";
                case "enviNFe":
                    return Autoriza(doc, versao);
                case "consReciNFe":
                    string nRec = Campo(doc, "nRec");
                    string prots;
                    lock (lotes)
                        lotes.TryGetValue(nRec, out prots);
                    if (prots == null)
                        return "<retConsReciNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("nRec", nRec) + El("cStat", "106") + El("xMotivo", "Lote nao localizado") +
                            El("cUF", nRec.Substring(0, 2)) + El("dhRecbto", Agora()) + "</retConsReciNFe>";
                    // A known receipt is answered as processed on the first query, because the
                    // protocols were made when the batch arrived. The real service may still
                    // answer that the batch is being processed.
                    return "<retConsReciNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("nRec", nRec) + El("cStat", "104") + El("xMotivo", "Lote processado") +
                        El("cUF", nRec.Substring(0, 2)) + El("dhRecbto", Agora()) + prots + "</retConsReciNFe>";
                case "consSitNFe":
                    return Situacao(doc, versao, cab);
                case "inutNFe":
                    string cUF = Campo(doc, "cUF");
                    string nProt = Protocolo(cUF);
                    return "<retInutNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\"><infInut Id=\"ID" + nProt + "\">" + cab + El("cStat", "102") + El("xMotivo", "Inutilizacao de numero homologado") +
                        El("cUF", cUF) + El("ano", Campo(doc, "ano")) + El("CNPJ", Campo(doc, "CNPJ")) + El("mod", Campo(doc, "mod")) + El("serie", Campo(doc, "serie")) +
                        El("nNFIni", Campo(doc, "nNFIni")) + El("nNFFin", Campo(doc, "nNFFin")) + El("dhRecbto", Agora()) + El("nProt", nProt) + "</infInut></retInutNFe>";
                case "envEvento":
                    return Eventos(doc, versao);
                case "ConsCad":
                    return Cadastro(doc, versao);
                case "distDFeInt":
                    return Distribuicao(doc, versao, cab);
            }
            throw new InvalidOperationException("Pedido desconhecido: " + doc.LocalName);
        }

        // Every invoice of the batch is accepted as it is received. indSinc 1 answers with the protocols
        // at once (104); otherwise the batch gets a receipt number to ask for them later (103).
        string Autoriza(XmlElement lote, string versao)
        {
            List<XmlElement> notas = new List<XmlElement>();
            foreach (XmlElement nota in lote.GetElementsByTagName("NFe", NFe))
                notas.Add(nota);
            if (notas.Count == 0)
                return "<retEnviNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + El("tpAmb", "2") + El("verAplic", "STUB-1.00") + El("cStat", "225") +
                    El("xMotivo", "Rejeicao: Falha no Schema XML do lote de NFe") + El("cUF", "0") + El("dhRecbto", Agora()) + "</retEnviNFe>";
            XmlElement ide = (XmlElement)notas[0].GetElementsByTagName("ide", NFe)[0];
            string cUF = Campo(ide, "cUF");
            string cab = El("tpAmb", Campo(ide, "tpAmb")) + El("verAplic", "STUB-1.00");
            StringBuilder prots = new StringBuilder();
            foreach (XmlElement nota in notas)
                prots.Append(ProtNFe(nota, versao));
            if (Campo(lote, "indSinc") == "1")
            {
                return "<retEnviNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("cStat", "104") + El("xMotivo", "Lote processado") +
                    El("cUF", cUF) + El("dhRecbto", Agora()) + prots + "</retEnviNFe>";
            }
            string nRec = cUF.PadLeft(2, '0') + Protocolo(cUF).Substring(3);
            lock (lotes)
                lotes[nRec] = prots.ToString();
            return "<retEnviNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("cStat", "103") + El("xMotivo", "Lote recebido com sucesso") +
                El("cUF", cUF) + El("dhRecbto", Agora()) + "<infRec>" + El("nRec", nRec) + El("tMed", "1") + "</infRec></retEnviNFe>";
        }

        string ProtNFe(XmlElement nota, string versao)
        {
            XmlElement inf = (XmlElement)nota.GetElementsByTagName("infNFe", NFe)[0];
            string chave = inf.GetAttribute("Id").Replace("NFe", "");
            XmlNode digest = nota.GetElementsByTagName("DigestValue", "http://www.w3.org/2000/09/xmldsig#")[0];
            XmlElement ide = (XmlElement)inf.GetElementsByTagName("ide", NFe)[0];
            // The emitter's CNPJ in the key must have its two check digits (modulo 11).
            if (!CnpjValido(chave.Substring(6, 14)))
                return "<protNFe versao=\"" + versao + "\"><infProt>" + El("tpAmb", Campo(ide, "tpAmb")) + El("verAplic", "STUB-1.00") + El("chNFe", chave) +
                    El("dhRecbto", Agora()) + El("cStat", "207") + El("xMotivo", "Rejeicao: CNPJ do emitente invalido") + "</infProt></protNFe>";
            // Apart from the CNPJ check digits in the key, nothing is checked before 100 is given
            // here. The signature, the schema, the invoice's contents and a key already authorized
            // all go through, and a repeat replaces the kept protocol. The real service rejects
            // such invoices.
            string prot = "<protNFe versao=\"" + versao + "\"><infProt>" + El("tpAmb", Campo(ide, "tpAmb")) + El("verAplic", "STUB-1.00") + El("chNFe", chave) +
                El("dhRecbto", Agora()) + El("nProt", Protocolo(chave.Substring(0, 2))) + (digest == null ? "" : El("digVal", digest.InnerText)) +
                El("cStat", "100") + El("xMotivo", "Autorizado o uso da NF-e") + "</infProt></protNFe>";
            // The authorization is kept for the key's query.
            lock (autorizadas)
                autorizadas[chave] = prot;
            return prot;
        }

        static bool CnpjValido(string cnpj)
        {
            for (int n = 12; n <= 13; n++)
            {
                int soma = 0;
                for (int i = 0; i < n; i++)
                    soma += (cnpj[n - 1 - i] - '0') * (2 + i % 8);
                int dv = soma % 11 < 2 ? 0 : 11 - soma % 11;
                if (cnpj[n] - '0' != dv)
                    return false;
            }
            return true;
        }

        // A key authorized here answers its own protocol (100); with a cancel event received for it, it
        // is cancelled (101) and the events come along. A key never authorized here is not found (217).
        string Situacao(XmlElement doc, string versao, string cab)
        {
            string chave = Campo(doc, "chNFe");
            string erro = ChaveInvalida(chave);
            if (erro != null)
                return "<retConsSitNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + erro + El("cUF", chave.Length < 2 ? "" : chave.Substring(0, 2)) +
                    El("dhRecbto", Agora()) + El("chNFe", chave) + "</retConsSitNFe>";
            string prot;
            lock (autorizadas)
                autorizadas.TryGetValue(chave, out prot);
            if (prot == null)
                return "<retConsSitNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("cStat", "217") + El("xMotivo", "Rejeicao: NF-e nao consta na base de dados da SEFAZ") +
                    El("cUF", chave.Substring(0, 2)) + El("dhRecbto", Agora()) + El("chNFe", chave) + "</retConsSitNFe>";
            List<XmlElement> evs;
            lock (eventos)
                eventos.TryGetValue(chave, out evs);
            bool cancelada = evs != null && evs.Exists(e => Campo(e, "tpEvento") == "110111");
            StringBuilder procs = new StringBuilder();
            if (evs != null)
                foreach (XmlElement ev in evs)
                    procs.Append(ev.OuterXml);
            return "<retConsSitNFe versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("cStat", cancelada ? "101" : "100") +
                El("xMotivo", cancelada ? "Cancelamento de NF-e homologado" : "Autorizado o uso da NF-e") + El("cUF", chave.Substring(0, 2)) + El("dhRecbto", Agora()) +
                El("chNFe", chave) + prot + procs + "</retConsSitNFe>";
        }

        // Each event is registered (135) and kept, as a procEventoNFe, for the key's query.
        string Eventos(XmlElement lote, string versao)
        {
            StringBuilder rets = new StringBuilder();
            string cOrgao = "";
            // Every event is registered, even for a key never authorized here or for a repeated
            // sequence number. The real service refuses events that do not fit the invoice's
            // state.
            foreach (XmlElement evento in lote.GetElementsByTagName("evento", NFe))
            {
                XmlElement inf = (XmlElement)evento.GetElementsByTagName("infEvento", NFe)[0];
                string chave = Campo(inf, "chNFe");
                cOrgao = Campo(inf, "cOrgao");
                // EPEC (110140) is registered at the national environment before the invoice
                // exists there: registered, not linked (136).
                bool epec = Campo(inf, "tpEvento") == "110140";
                string ret = "<retEvento versao=\"" + evento.GetAttribute("versao") + "\" xmlns=\"" + NFe + "\"><infEvento>" + El("tpAmb", Campo(inf, "tpAmb")) +
                    El("verAplic", "STUB-1.00") + El("cOrgao", cOrgao) + El("cStat", epec ? "136" : "135") +
                    El("xMotivo", epec ? "Evento registrado, mas nao vinculado a NF-e" : "Evento registrado e vinculado a NF-e") +
                    El("chNFe", chave) + El("tpEvento", Campo(inf, "tpEvento")) + (epec ? El("xEvento", "EPEC") : "") + El("nSeqEvento", Campo(inf, "nSeqEvento")) + El("dhRegEvento", Agora()) +
                    El("nProt", Protocolo(cOrgao)) + "</infEvento></retEvento>";
                rets.Append(ret);
                XmlDocument proc = new XmlDocument();
                proc.LoadXml("<procEventoNFe versao=\"" + evento.GetAttribute("versao") + "\" xmlns=\"" + NFe + "\">" + evento.OuterXml + ret + "</procEventoNFe>");
                lock (eventos)
                {
                    if (!eventos.ContainsKey(chave))
                        eventos[chave] = new List<XmlElement>();
                    eventos[chave].Add(proc.DocumentElement);
                }
            }
            return "<retEnvEvento versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + El("idLote", Campo(lote, "idLote")) + El("tpAmb", Campo(lote, "tpAmb")) +
                El("verAplic", "STUB-1.00") + El("cOrgao", cOrgao) + El("cStat", "128") + El("xMotivo", "Lote de Evento Processado") + rets + "</retEnvEvento>";
        }

        // A query by key gives the invoice summary (resNFe) in one document, with the protocol and time of
        // its authorization when it was authorized here; by NSU, nothing new.
        string Distribuicao(XmlElement doc, string versao, string cab)
        {
            string chave = Campo(doc, "chNFe");
            string erro = chave == "" ? null : ChaveInvalida(chave);
            if (erro != null)
                return "<retDistDFeInt versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + erro + El("dhResp", Agora()) + "</retDistDFeInt>";
            // In this stub a query by NSU always finds nothing, whatever NSU is asked for.
            if (chave == "")
                return "<retDistDFeInt versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("cStat", "137") +
                    El("xMotivo", "Nenhum documento localizado") + El("dhResp", Agora()) + El("ultNSU", "000000000000000") + El("maxNSU", "000000000000000") + "</retDistDFeInt>";
            string prot, nProt = "1" + chave.Substring(0, 2) + chave.Substring(25, 9) + "0001", dhRecbto = Agora();
            lock (autorizadas)
                autorizadas.TryGetValue(chave, out prot);
            if (prot != null)
            {
                XmlDocument autorizada = new XmlDocument();
                autorizada.LoadXml(prot);
                nProt = autorizada.GetElementsByTagName("nProt")[0].InnerText;
                dhRecbto = autorizada.GetElementsByTagName("dhRecbto")[0].InnerText;
            }
            // In this stub the summary carries a fixed name, a zero value and the current time as
            // the emission time. The real summary carries the invoice's own data.
            string res = "<resNFe versao=\"1.01\" xmlns=\"" + NFe + "\">" + El("chNFe", chave) + El("CNPJ", chave.Substring(6, 14)) + El("xNome", "EMITENTE") +
                El("dhEmi", Agora()) + El("tpNF", "1") + El("vNF", "0.00") + El("dhRecbto", dhRecbto) + El("nProt", nProt) +
                El("cSitNFe", "1") + "</resNFe>";
            MemoryStream zip = new MemoryStream();
            using (System.IO.Compression.GZipStream gz = new System.IO.Compression.GZipStream(zip, System.IO.Compression.CompressionMode.Compress))
            {
                byte[] b = Encoding.UTF8.GetBytes(res);
                gz.Write(b, 0, b.Length);
            }
            return "<retDistDFeInt versao=\"" + versao + "\" xmlns=\"" + NFe + "\">" + cab + El("cStat", "138") + El("xMotivo", "Documento localizado") +
                El("dhResp", Agora()) + El("ultNSU", "000000000000001") + El("maxNSU", "000000000000001") +
                "<loteDistDFeInt><docZip NSU=\"000000000000001\" schema=\"resNFe_v1.01.xsd\">" + Convert.ToBase64String(zip.ToArray()) + "</docZip></loteDistDFeInt></retDistDFeInt>";
        }

        // The registry of a state answers for a well-formed document of that state (111), with the
        // taxpayer's name and address; a state that does not exist fails the schema (215), a CNPJ or
        // CPF whose check digits do not match is refused (258, 263).
        string Cadastro(XmlElement doc, string versao)
        {
            string uf = Campo(doc, "UF");
            string cnpj = Campo(doc, "CNPJ"), cpf = Campo(doc, "CPF");
            string doc1 = cnpj != "" ? El("CNPJ", cnpj) : cpf != "" ? El("CPF", cpf) : El("IE", Campo(doc, "IE"));
            string cStat = "111", xMotivo = "Consulta cadastro com uma ocorrencia";
            if (Array.IndexOf(Ufs, uf) < 0)
            {
                cStat = "215"; xMotivo = "Rejeicao: Falha no schema XML";
            }
            else if (cnpj != "" && !DigitosValidos(cnpj, 14, 9))
            {
                cStat = "258"; xMotivo = "Rejeicao: CNPJ da consulta invalido";
            }
            else if (cpf != "" && !DigitosValidos(cpf, 11, 11))
            {
                cStat = "263"; xMotivo = "Rejeicao: CPF da consulta invalido";
            }
            // In this stub any well-formed CNPJ, CPF or IE of an existing state gets the same
            // made-up taxpayer. The real registry answers only for taxpayers it holds.
            string cad = cStat != "111" ? "" : "<infCad>" + El("IE", Campo(doc, "IE") != "" ? Campo(doc, "IE") : "ISENTO") + (cnpj != "" || cpf != "" ? doc1 : "") + El("UF", uf) +
                El("cSit", "1") + El("indCredNFe", "1") + El("indCredCTe", "4") + El("xNome", "CONTRIBUINTE " + uf) + El("xRegApur", "NORMAL - REGIME PERIODICO DE APURACAO") +
                El("CNAE", "4751201") + El("dIniAtiv", "2010-01-01") + El("dUltSit", "2010-01-01") + "<ender>" + El("xLgr", "RUA DO CONTRIBUINTE") + El("nro", "100") +
                El("xBairro", "CENTRO") + El("cMun", CodigoUf(uf) + "00000") + El("xMun", "CAPITAL " + uf) + El("CEP", "01000000") + "</ender></infCad>";
            return "<retConsCad versao=\"" + versao + "\" xmlns=\"" + NFe + "\"><infCons>" + El("verAplic", "STUB-1.00") + El("cStat", cStat) + El("xMotivo", xMotivo) +
                El("UF", uf) + doc1 + El("dhCons", Agora()) + El("cUF", CodigoUf(uf)) + cad + "</infCons></retConsCad>";
        }

        static readonly string[] Ufs = { "RO", "AC", "AM", "RR", "PA", "AP", "TO", "MA", "PI", "CE", "RN", "PB", "PE", "AL", "SE", "BA", "MG", "ES", "RJ", "SP", "PR", "SC", "RS", "MS", "MT", "GO", "DF" };
        static readonly string[] CodigosUf = { "11", "12", "13", "14", "15", "16", "17", "21", "22", "23", "24", "25", "26", "27", "28", "29", "31", "32", "33", "35", "41", "42", "43", "50", "51", "52", "53" };

        static string CodigoUf(string uf)
        {
            int i = Array.IndexOf(Ufs, uf);
            return i < 0 ? "0" : CodigosUf[i];
        }

        // An access key is 44 digits of a state that exists, its last digit the modulo-11 check digit
        // of the other 43: cStat and xMotivo of the refusal, or null for a good key.
        static string ChaveInvalida(string chave)
        {
            foreach (char c in chave)
                if (c < '0' || c > '9')
                    return El("cStat", "215") + El("xMotivo", "Rejeicao: Falha no schema XML");
            if (chave.Length != 44 || Array.IndexOf(CodigosUf, chave.Substring(0, 2)) < 0)
                return El("cStat", "215") + El("xMotivo", "Rejeicao: Falha no schema XML");
            if (!DigitosValidos(chave, 44, 9))
                return El("cStat", "236") + El("xMotivo", "Rejeicao: Chave de Acesso com digito verificador invalido");
            return null;
        }

        // The check digits at the end of a number: one for a key (weights 2..9 from the right), two for
        // a CNPJ (2..9) and a CPF (2..11), each modulo 11, 0 when the rest is below 2.
        static bool DigitosValidos(string numero, int tamanho, int pesoMaximo)
        {
            if (numero.Length != tamanho)
                return false;
            foreach (char c in numero)
                if (c < '0' || c > '9')
                    return false;
            int digitos = tamanho == 44 ? 1 : 2;
            for (int n = tamanho - digitos; n < tamanho; n++)
            {
                int soma = 0;
                for (int i = 0; i < n; i++)
                    soma += (numero[n - 1 - i] - '0') * (2 + i % (pesoMaximo - 1));
                int dv = soma % 11 < 2 ? 0 : 11 - soma % 11;
                if (numero[n] - '0' != dv)
                    return false;
            }
            return true;
        }
    }
}
