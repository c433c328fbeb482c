/*
 * Sends an XML request file to a state-specific or shared web service and writes the reply to a
 * file. Enviar loads the request and picks a two-digit state code: for ClassConsulta it comes from
 * the document's chNFe key, otherwise from the configured UF. It then calls at most one of the
 * abstract Envia methods, chosen by tipoemissao, that code and Program.Modelo. Subclasses supply
 * those methods. A null result makes Enviar return false and write nothing, while a non-null node
 * is saved as the root of a new document at the retorno path.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Connect {
    /// <summary>
    /// Each abstract Envia method receives the loaded request document and returns the service's
    /// reply node, or null when the subclass has no service for that route; Enviar treats null as
    /// failure.
    /// </summary>
    internal abstract class ClassBase {
        public abstract XmlNode EnviaSVAN(XmlDocument xmlremessa);
        public abstract XmlNode EnviaSVCAN(XmlDocument xmlremessa);
        public abstract XmlNode EnviaSVRS(XmlDocument xmlremessa);
        public abstract XmlNode EnviaAM(XmlDocument xmlremessa);
        public abstract XmlNode EnviaBA(XmlDocument xmlremessa);
        public abstract XmlNode EnviaCE(XmlDocument xmlremessa);
        public abstract XmlNode EnviaMG(XmlDocument xmlremessa);
        public abstract XmlNode EnviaPE(XmlDocument xmlremessa);
        public abstract XmlNode EnviaPR(XmlDocument xmlremessa);
        public abstract XmlNode EnviaRS(XmlDocument xmlremessa);
        public abstract XmlNode EnviaSP(XmlDocument xmlremessa);
        public abstract XmlNode EnviaGO(XmlDocument xmlremessa);
        public abstract XmlNode EnviaMS(XmlDocument xmlremessa);
        public abstract XmlNode EnviaMT(XmlDocument xmlremessa);

        /// <summary>
        /// remessa and retorno are file paths: the request is read from remessa and, on success,
        /// the reply is written to retorno, replacing any file there. Returns true only when the
        /// chosen Envia method returned a node.
        /// </summary>
        public virtual bool Enviar(string tipoemissao, string remessa, string retorno) {
            string uf = "";
            XmlNode retorno_aux = null;
            XmlDocument xmlremessa = new XmlDocument();
            xmlremessa.Load(remessa);

            // For ClassConsulta the route follows the state code inside the request, not the
            // configured one. ReadToFollowing stops on the chNFe element and Read steps onto its
            // text, whose first two characters become uf; a key beginning 35 gives uf "35" and the
            // SP case. The request must contain chNFe with at least two characters of text, or
            // Substring throws.
            if (this is ClassConsulta) {
                XmlReader xmlregistro = XmlReader.Create(remessa);
                xmlregistro.ReadToFollowing("chNFe");
                xmlregistro.Read();
                uf = xmlregistro.Value.Substring(0, 2);
            } else {
                // Every other subclass uses the configured UF, whose first two characters must be
                // digits for the int.Parse below; a UF of "41" leads to EnviaPR.
                uf = Program.Config.UF.Substring(0, 2);
            }

            // tipoemissao "6" and "7" bypass the state switch entirely, so they override whatever
            // uf was found.
            if (tipoemissao == "6") {
                retorno_aux = EnviaSVCAN(xmlremessa);
            } else if (tipoemissao == "7") {
                retorno_aux = EnviaSVRS(xmlremessa);
            } else {
                // A code with no case here, such as 34, leaves retorno_aux null, so Enviar returns
                // false without calling any service.
                switch (int.Parse(uf)) {
                    case 11: //RO
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 12: //AC
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 13: //AM
                        retorno_aux = EnviaAM(xmlremessa);
                        break;
                    case 14: //RR
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 15: //PA
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 16: //AP
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 17: //TO
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 21: //MA
                        retorno_aux = EnviaSVAN(xmlremessa);
                        break;
                    case 22: //PI
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 23: //CE
                            retorno_aux = EnviaCE(xmlremessa);
                        break;
                    case 24: //RN
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 25: //PB
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 26: //PE
                        // Only Program.Modelo "55" reaches EnviaPE; any other model value goes to
                        // EnviaSVRS. Case 29 below follows the same rule for EnviaBA.
                        retorno_aux = Program.Modelo == "55" ?
                            EnviaPE(xmlremessa) : EnviaSVRS(xmlremessa);
                        break;
                    case 27: //AL
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 28: //SE
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 29: //BA
                        retorno_aux = Program.Modelo == "55" ?
                            EnviaBA(xmlremessa) : EnviaSVRS(xmlremessa);
                        break;
                    case 31: //MG
                        retorno_aux = EnviaMG(xmlremessa);
                        break;
                    case 32: //ES
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 33: //RJ
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 35: //SP
                        retorno_aux = EnviaSP(xmlremessa);
                        break;
                    case 41: //PR
                        retorno_aux = EnviaPR(xmlremessa);
                        break;
                    case 42: //SC
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                    case 43: //RS
                        retorno_aux = EnviaRS(xmlremessa);
                        break;
                    case 50: //MS
                        retorno_aux = EnviaMS(xmlremessa);
                        break;
                    case 51: //MT
                        retorno_aux = EnviaMT(xmlremessa);
                        break;
                    case 52: //GO
                        retorno_aux = EnviaGO(xmlremessa);
                        break;
                    case 53: //DF
                        retorno_aux = EnviaSVRS(xmlremessa);
                        break;
                }
            }

            if (retorno_aux != null) {
                XmlDocument xmlretorno = new XmlDocument();
                // With no root yet, InsertBefore against a null DocumentElement appends, so the
                // utf-8 declaration becomes the document's first node.
                xmlretorno.InsertBefore(xmlretorno.CreateXmlDeclaration("1.0", "utf-8", null), xmlretorno.DocumentElement);
                // ROOT is only a temporary parent for the imported copy. AppendChild on the next
                // step moves that copy out of it, so the saved document holds the declaration
                // followed by the reply node as its root, and ROOT itself is never saved.
                XmlElement nfeproc = xmlretorno.CreateElement("ROOT");
                nfeproc.AppendChild(xmlretorno.ImportNode(retorno_aux, true));
                xmlretorno.AppendChild(nfeproc.ChildNodes.Item(0));
                xmlretorno.Save(retorno);
                return true;
            }
            else
                return false;
        }
    }
}
