using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Connect
{
    /// <summary>
    /// The recover job. The Integrador program (untConnect.Recover) writes one access key a line
    /// for the invoices whose authorized file it did not find, and reads back from the same file
    /// the paths of the files recovered: "-procNfe.xml" (the stored invoice with the protocol the
    /// service gives) and, for a cancelled invoice, "-proccan.xml" (the cancel event).
    /// </summary>
    class ClassRecover
    {
        const string NFe = "http://www.portalfiscal.inf.br/nfe";

        public static void Recuperar(string arquivo)
        {
            List<string> recuperados = new List<string>();
            foreach (string linha in File.ReadAllLines(arquivo, Encoding.Default))
            {
                string chave = linha.Trim();
                if (chave.Length != 44)
                    continue;
                try
                {
                    recuperados.AddRange(RecuperaChave(chave));
                }
                catch (Exception)
                {
                    // A key the service or the folders cannot answer is left out of the list.
                }
            }
            File.WriteAllLines(arquivo, recuperados.ToArray(), Encoding.Default);
        }

        static List<string> RecuperaChave(string chave)
        {
            List<string> arquivos = new List<string>();
            string remessa = Path.GetTempPath() + chave + "-ped-sit.xml";
            string retorno = Path.GetTempPath() + chave + "-sit.xml";

            XmlDocument consulta = new XmlDocument();
            consulta.LoadXml("<consSitNFe versao=\"4.00\" xmlns=\"" + NFe + "\"><tpAmb>" + Program.Config.Ambiente.Substring(0, 1) +
                "</tpAmb><xServ>CONSULTAR</xServ><chNFe>" + chave + "</chNFe></consSitNFe>");
            consulta.Save(remessa);
            // The model is digits 21-22 of the key; it picks the NFC-e services.
            Program.Modelo = chave.Substring(20, 2);
            bool respondeu = new ClassConsulta().Enviar("1", remessa, retorno);
            File.Delete(remessa);
            if (!respondeu)
                return arquivos;

            XmlDocument sit = new XmlDocument();
            sit.Load(retorno);
            File.Delete(retorno);
            XmlElement ret = sit.DocumentElement;
            XmlElement prot = (XmlElement)ret.GetElementsByTagName("protNFe", NFe)[0];
            if (prot == null)
                return arquivos;
            string cStat = prot.GetElementsByTagName("cStat", NFe)[0].InnerText;
            string nProt = prot.GetElementsByTagName("nProt", NFe)[0].InnerText;
            if (cStat != "100" && cStat != "150" && ret["cStat", NFe].InnerText != "101")
                return arquivos;

            // The invoice as it was sent, kept under the send folder as <key>-nfe.xml.
            string[] notas = Directory.GetFiles(Program.Config.PastaXMLRemessa, chave + "-nfe.xml", SearchOption.AllDirectories);
            if (notas.Length > 0)
            {
                XmlDocument nota = new XmlDocument();
                nota.Load(notas[0]);
                XmlDocument proc = new XmlDocument();
                proc.AppendChild(proc.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement nfeProc = proc.CreateElement("nfeProc", NFe);
                nfeProc.SetAttribute("versao", ret.GetAttribute("versao"));
                nfeProc.AppendChild(proc.ImportNode(nota.DocumentElement, true));
                nfeProc.AppendChild(proc.ImportNode(prot, true));
                proc.AppendChild(nfeProc);
                string caminho = Path.Combine(Path.GetDirectoryName(notas[0]), nProt + "_v" + ret.GetAttribute("versao") + "-procNfe.xml");
                proc.Save(caminho);
                arquivos.Add(caminho);
            }

            // The cancel event (110111) the service lists for the key.
            foreach (XmlElement evento in ret.GetElementsByTagName("procEventoNFe", NFe))
            {
                if (evento.GetElementsByTagName("tpEvento", NFe)[0].InnerText != "110111")
                    continue;
                XmlElement retEvento = (XmlElement)evento.GetElementsByTagName("retEvento", NFe)[0];
                string dhReg = retEvento.GetElementsByTagName("dhRegEvento", NFe)[0].InnerText;
                string pasta = Path.Combine(Program.Config.PastaXMLRemessa, dhReg.Substring(0, 4), dhReg.Substring(5, 2), dhReg.Substring(8, 2));
                Directory.CreateDirectory(pasta);
                XmlDocument can = new XmlDocument();
                can.AppendChild(can.CreateXmlDeclaration("1.0", "utf-8", null));
                can.AppendChild(can.ImportNode(evento, true));
                string caminho = Path.Combine(pasta, nProt + "_v" + evento.GetAttribute("versao") + "-proccan.xml");
                can.Save(caminho);
                arquivos.Add(caminho);
                break;
            }
            return arquivos;
        }
    }
}
