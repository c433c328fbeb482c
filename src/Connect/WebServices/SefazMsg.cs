using System.Xml;
using System.Xml.Serialization;

namespace Connect.WebServices
{
    /// <summary>
    /// Message wrapper that some clients (MS) take and give instead of the bare XML node: the
    /// request or reply document is the single entry of Any.
    /// </summary>
    public class SefazMsg
    {
        [XmlAnyElement]
        public XmlNode[] Any;

        public static T Cria<T>(XmlNode node) where T : SefazMsg, new()
        {
            T msg = new T();
            msg.Any = new XmlNode[] { node };
            return msg;
        }
    }
}
