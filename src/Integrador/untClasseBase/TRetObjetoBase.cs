/*
 * Round-trips instances of derived classes through an XmlSerializer built for the runtime type.
 * GerarObjeto reads XML into a new instance and leaves this untouched, while GeraXML writes this
 * to a file and reloads it as an XmlDocument.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Elrevia.Delphi;

namespace untClasseBase
{
    [TUnitName("untClasseBase")]
    public class TRetObjetoBase
    {
        public object GerarObjeto(XmlDocument XML)
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            object obj = serializer.Deserialize(new StringReader(XML.InnerXml));

            return obj;
        }

        /// <summary>
        /// A node's InnerXml holds only its children, so the node passed must be the parent of the
        /// element matching this type.
        /// </summary>
        public object GerarObjeto(XmlNode XML)
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            object obj = serializer.Deserialize(new StringReader(XML.InnerXml));
            return obj;
        }

        public XmlDocument GeraXML(string Arquivo)
        {
            XmlTextWriter writer = new XmlTextWriter(Arquivo, new UTF8Encoding());

            writer.Formatting = Formatting.Indented;

            XmlSerializer serializer = new XmlSerializer(GetType());
            serializer.Serialize(writer, this);
            
            // Closing flushes and releases the file before Load reopens it.
            writer.Close();

            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Arquivo);

            TObjectHelper.Free(serializer);
            TObjectHelper.Free(writer);


            return xDoc;
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }
}
