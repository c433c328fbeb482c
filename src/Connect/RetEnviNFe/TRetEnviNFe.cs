using System.Xml;
using System.Xml.Serialization;

namespace Connect.RetEnviNFe
{
    /// <summary>
    /// Reply to a batch send (retEnviNFe); Connect builds one itself when the service cannot be
    /// reached.
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("retEnviNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TRetEnviNFe
    {
        public string tpAmb;
        public string verAplic;
        public string cStat;
        public string xMotivo;
        public string cUF;
        public string dhRecbto;
        [XmlAttribute]
        public string versao;

        /// <summary>Writes the reply to path and returns it as a document.</summary>
        public XmlDocument GeraXml(string path)
        {
            using (XmlWriter writer = XmlWriter.Create(path))
                new XmlSerializer(GetType()).Serialize(writer, this);
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }
    }
}
