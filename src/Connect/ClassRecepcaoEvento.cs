/*
 * Sends an event XML, read from a file, to one event-reception web service and writes the
 * service's reply to another file. Enviar chooses the target: Program.ambienteEvento "A" or "R"
 * selects one of the two manifestation services, and any other value selects by the numeric state
 * code at the start of Program.Config.UF. Each Envia method then chooses the PRO or HOM proxy by
 * the first character of Program.Config.Ambiente; several also switch to an NFCE proxy when
 * Program.Modelo is "65". Every proxy gets Program.Certificado in its client certificates before
 * the call. The reply node becomes the root of a new UTF-8 document, and Enviar returns false and
 * writes no file when no reply node comes back.
 */
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Connect
{
    /// <summary>
    /// The Envia methods override members of ClassBase, so the base class's routing or callers can
    /// reach the same per-state senders that Enviar uses here.
    /// </summary>
    class ClassRecepcaoEvento : ClassBase
    {
        /// <summary>
        /// remessa and retorno are file paths: the request is loaded from remessa and the reply
        /// saved to retorno. Returns true only after the reply file has been written. A load, parse
        /// or web service exception is not caught here and reaches the caller.
        /// </summary>
        public override bool Enviar(string tipoemissao, string remessa, string retorno)
        {
            // xmlretorno stays null unless one of the branches below assigns the proxy's reply,
            // and that null is what makes Enviar return false.
            XmlDocument xmlremessa = new XmlDocument();
            XmlNode xmlretorno = null;
            // Load parses the whole file at once, so a missing path or malformed XML throws before
            // any web service is contacted.
            xmlremessa.Load(remessa);

            // ambienteEvento takes priority over the state code: "A" and "R" ignore
            // Program.Config.UF entirely, and only other values reach the per-state switch.
            if (Program.ambienteEvento == "A")
            {
                xmlretorno = this.EnviaManifestacaoAN(xmlremessa);
            }
            else if (Program.ambienteEvento == "R")
            {
                xmlretorno = this.EnviaManifestacaoRS(xmlremessa);
            }
            else
            {
                // Only the first two characters of UF are parsed, so they must be digits (for
                // example a UF starting with "35" parses to 35 and goes to EnviaSP). A UF shorter
                // than two characters makes Substring throw, and non-digits make Int32.Parse
                // throw. A parsed code with no case below, such as 34, matches nothing, leaves
                // xmlretorno null and makes Enviar return false.
                switch (Int32.Parse(Program.Config.UF.Substring(0, 2)))
                {
                    case 11: //RO
                        // Most states share EnviaSVRS; states with their own service call their
                        // own method instead.
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 12: //AC
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 13: //AM
                        xmlretorno = this.EnviaAM(xmlremessa);
                        break;
                    case 14: //RR
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 15: //PA
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 16: //AP
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 17: //TO
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 21: //MA
                        // This state goes to EnviaSVAN, the only case routed there.
                        xmlretorno = this.EnviaSVAN(xmlremessa);
                        break;
                    case 22: //PI
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 23: //CE
                        xmlretorno = this.EnviaCE(xmlremessa);
                        break;
                    case 24: //RN
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 25: //PB
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 26: //PE
                        // The state's own service is used only when Modelo is exactly "55"; any
                        // other Modelo, including "65", goes to EnviaSVRS, which then picks its
                        // NFCE proxy for "65".
                        xmlretorno = Program.Modelo == "55" ? this.EnviaPE(xmlremessa) : this.EnviaSVRS(xmlremessa);
                        break;
                    case 27: //AL
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 28: //SE
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 29: //BA
                        // Same rule as the case above: the state's own method only for Modelo
                        // "55", otherwise EnviaSVRS.
                        xmlretorno = Program.Modelo == "55" ? this.EnviaBA(xmlremessa) : this.EnviaSVRS(xmlremessa);
                        break;
                    case 31: //MG
                        // EnviaMG, EnviaSP, EnviaPR, EnviaRS and EnviaMT each check Modelo
                        // themselves, so these cases pass every model straight through.
                        xmlretorno = this.EnviaMG(xmlremessa);
                        break;
                    case 32: //ES
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 33: //RJ
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 35: //SP
                        xmlretorno = this.EnviaSP(xmlremessa);
                        break;
                    case 41: //PR
                        xmlretorno = this.EnviaPR(xmlremessa);
                        break;
                    case 42: //SC
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                    case 43: //RS
                        xmlretorno = this.EnviaRS(xmlremessa);
                        break;
                    case 50: //MS
                        xmlretorno = this.EnviaMS(xmlremessa);
                        break;
                    case 51: //MT
                        xmlretorno = this.EnviaMT(xmlremessa);
                        break;
                    case 52: //GO
                        xmlretorno = this.EnviaGO(xmlremessa);
                        break;
                    case 53: //DF
                        xmlretorno = this.EnviaSVRS(xmlremessa);
                        break;
                }
            }

            // A proxy that returns null also ends up here on the false branch, with no file
            // written at retorno.
            if (xmlretorno != null)
            {
                XmlDocument xmlretorno2 = new XmlDocument();
                // The declaration is inserted while the document is still empty (DocumentElement
                // is null), so it becomes the first node and Save writes it as the XML header.
                xmlretorno2.InsertBefore(xmlretorno2.CreateXmlDeclaration("1.0", "utf-8", null), xmlretorno2.DocumentElement);

                // ROOT is only a temporary holder and is never attached to xmlretorno2, so it does
                // not appear in the saved file.
                XmlElement rootRetorno = xmlretorno2.CreateElement("ROOT");
                // ImportNode with deep = true copies the reply and all its descendants into
                // xmlretorno2, because a node owned by the proxy's document cannot be appended
                // here directly.
                rootRetorno.AppendChild(xmlretorno2.ImportNode(xmlretorno, true));
                // AppendChild moves the imported node out of ROOT and makes it the document
                // element, so the saved root is the service's own reply element.
                xmlretorno2.AppendChild(rootRetorno.ChildNodes.Item(0));

                // Save overwrites any existing file at retorno.
                xmlretorno2.Save(retorno);

                return true;
            }
            else
                return false;
        }

        //Manifestação do Destinatário
        public XmlNode EnviaManifestacaoAN(XmlDocument xmlremessa)
        {
            // An Ambiente whose first character is "1" selects the PRO proxy and any other
            // character selects HOM. An empty Ambiente makes Substring throw. The same test is
            // repeated in every Envia method below.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                ANPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new ANPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                // This proxy's operation is named nfeRecepcaoEventoNF. The generated proxies
                // differ in method name, so each call must match its own proxy class.
                return ws.nfeRecepcaoEventoNF(xmlremessa);
            }
            else
            {
                ANHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new ANHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEventoNF(xmlremessa);
            }
        }

        //Manifestação do Destinatário
        public XmlNode EnviaManifestacaoRS(XmlDocument xmlremessa)
        {
            // Same PRO/HOM choice as above, using the SVRS event proxies with operation
            // nfeRecepcaoEvento. The Modelo check is skipped, so an NFCE proxy is never used for
            // this manifestation path.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                SVRSPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new SVRSPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
            else
            {
                SVRSHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new SVRSHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
        }


        /// <summary>
        /// Sends to the SVCAN proxies. No case in Enviar's switch selects this method.
        /// </summary>
        public override XmlNode EnviaSVCAN(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                SVCANPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new SVCANPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
            else
            {
                SVCANHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new SVCANHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
        }

        /// <summary>
        /// Sends to the SVAN proxies with the same PRO/HOM choice; Enviar's switch reaches it for
        /// state code 21.
        /// </summary>
        public override XmlNode EnviaSVAN(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                SVANPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new SVANPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
            else
            {
                SVANHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new SVANHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
        }

        /// <summary>
        /// Shared sender for most states in Enviar's switch and the fallback for the two state
        /// cases when Modelo is not "55".
        /// </summary>
        public override XmlNode EnviaSVRS(XmlDocument xmlremessa)
        {
            // Modelo "65" selects the NFCE proxies; any other value, including "55", uses the
            // standard SVRS proxies.
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    SVRSPRONFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new SVRSPRONFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
                else
                {
                    SVRSHOMNFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new SVRSHOMNFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    SVRSPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new SVRSPRORecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
                else
                {
                    SVRSHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new SVRSHOMRecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
            }
        }

        /// <summary>
        /// The AM proxy class is RecepcaoEvento4Soap rather than NFeRecepcaoEvento4, so it is
        /// constructed by that name while the call shape stays the same.
        /// </summary>
        public override XmlNode EnviaAM(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                AMPRORecepcaoEvento.RecepcaoEvento4Soap ws = new AMPRORecepcaoEvento.RecepcaoEvento4Soap();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
            else
            {
                AMHOMRecepcaoEvento.RecepcaoEvento4Soap ws = new AMHOMRecepcaoEvento.RecepcaoEvento4Soap();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
        }

        /// <summary>
        /// CE proxies use the nfeRecepcaoEventoNF operation in both PRO and HOM.
        /// </summary>
        public override XmlNode EnviaCE(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                CEPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new CEPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEventoNF(xmlremessa);
            }
            else
            {
                CEHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new CEHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEventoNF(xmlremessa);
            }
        }

        /// <summary>
        /// Reached from Enviar only when Modelo is "55"; it has no Modelo branch of its own.
        /// </summary>
        public override XmlNode EnviaPE(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                PEPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new PEPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
            else
            {
                PEHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new PEHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
        }

        /// <summary>
        /// Like EnviaPE, reached from Enviar only when Modelo is "55", but this proxy's operation
        /// is nfeRecepcaoEventoNF.
        /// </summary>
        public override XmlNode EnviaBA(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                BAPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new BAPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEventoNF(xmlremessa);
            }
            else
            {
                BAHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new BAHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEventoNF(xmlremessa);
            }
        }

        /// <summary>
        /// Four proxies: Modelo "65" versus any other, each split by PRO/HOM. The NFCE proxies call
        /// nfeRecepcaoEvento while the standard ones call nfeRecepcaoEventoNF.
        /// </summary>
        public override XmlNode EnviaMG(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    MGPRONFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new MGPRONFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
                else
                {
                    MGHOMNFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new MGHOMNFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    MGPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new MGPRORecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEventoNF(xmlremessa);
                }
                else
                {
                    MGHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new MGHOMRecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEventoNF(xmlremessa);
                }
            }
        }

        /// <summary>
        /// Four proxies, split by Modelo and PRO/HOM. Here the NFCE proxies call
        /// nfeRecepcaoEventoNF and the standard ones call nfeRecepcaoEvento, the reverse of
        /// EnviaMG.
        /// </summary>
        public override XmlNode EnviaSP(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    SPPRONFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new SPPRONFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEventoNF(xmlremessa);
                }
                else
                {
                    SPHOMNFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new SPHOMNFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEventoNF(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    SPPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new SPPRORecepcaoEvento.NFeRecepcaoEvento4();

                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
                else
                {
                    SPHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new SPHOMRecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
            }
        }

        /// <summary>
        /// Four proxies split by Modelo and PRO/HOM, all four calling nfeRecepcaoEventoNF.
        /// </summary>
        public override XmlNode EnviaPR(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    PRPRONFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new PRPRONFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEventoNF(xmlremessa);
                }
                else
                {
                    PRHOMNFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new PRHOMNFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEventoNF(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    PRPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new PRPRORecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEventoNF(xmlremessa);
                }
                else
                {
                    PRHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new PRHOMRecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEventoNF(xmlremessa);
                }
            }
        }

        /// <summary>
        /// Four proxies split by Modelo and PRO/HOM, all four calling nfeRecepcaoEvento.
        /// </summary>
        public override XmlNode EnviaRS(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    RSPRONFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new RSPRONFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
                else
                {
                    RSHOMNFCERecepcaoEvento.NFeRecepcaoEvento4 ws = new RSHOMNFCERecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    RSPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new RSPRORecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
                else
                {
                    RSHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new RSHOMRecepcaoEvento.NFeRecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
            }
        }

        /// <summary>
        /// The MS proxies take and return wrapper objects instead of bare XmlNodes. The request is
        /// wrapped in nfeResultMsg, and the reply is unwrapped from nfeResultMsg1.
        /// </summary>
        public override XmlNode EnviaMS(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                // The wrapper's Any array holds exactly one element, the request's root element,
                // so the whole loaded event document is sent as a single node.
                MSPRORecepcaoEvento.nfeResultMsg wsproxy = new MSPRORecepcaoEvento.nfeResultMsg();
                wsproxy.Any = new XmlNode[1];
                wsproxy.Any[0] = xmlremessa.DocumentElement;
                MSPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new MSPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                MSPRORecepcaoEvento.nfeResultMsg1 xml = new MSPRORecepcaoEvento.nfeResultMsg1();
                xml = ws.nfeRecepcaoEvento(wsproxy);
                // Only the first node in the reply's Any array is returned; an empty or null Any
                // throws here instead of returning null to Enviar.
                return (xml.Any[0]);
            }
            else
            {
                MSHOMRecepcaoEvento.nfeResultMsg wsproxy = new MSHOMRecepcaoEvento.nfeResultMsg();
                wsproxy.Any = new XmlNode[1];
                // The HOM branch builds the same one-element wrapper around the request root as
                // the PRO branch.
                wsproxy.Any[0] = xmlremessa.DocumentElement;
                MSHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new MSHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                MSHOMRecepcaoEvento.nfeResultMsg1 xml = new MSHOMRecepcaoEvento.nfeResultMsg1();
                xml = ws.nfeRecepcaoEvento(wsproxy);
                // Same unwrapping as the PRO branch: the first node of the reply's Any array is
                // what Enviar saves.
                return (xml.Any[0]);
            }
        }

        /// <summary>
        /// MT proxies are named RecepcaoEvento4 and split by Modelo "65" and PRO/HOM, all calling
        /// nfeRecepcaoEvento.
        /// </summary>
        public override XmlNode EnviaMT(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    MTPRONFCERecepcaoEvento.RecepcaoEvento4 ws = new MTPRONFCERecepcaoEvento.RecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
                else
                {
                    MTHOMNFCERecepcaoEvento.RecepcaoEvento4 ws = new MTHOMNFCERecepcaoEvento.RecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    MTPRORecepcaoEvento.RecepcaoEvento4 ws = new MTPRORecepcaoEvento.RecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
                else
                {
                    MTHOMRecepcaoEvento.RecepcaoEvento4 ws = new MTHOMRecepcaoEvento.RecepcaoEvento4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeRecepcaoEvento(xmlremessa);
                }
            }
        }

        /// <summary>
        /// GO has no Modelo branch: the same PRO or HOM proxy serves every model, using
        /// nfeRecepcaoEvento.
        /// </summary>
        public override XmlNode EnviaGO(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                GOPRORecepcaoEvento.NFeRecepcaoEvento4 ws = new GOPRORecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
            else
            {
                GOHOMRecepcaoEvento.NFeRecepcaoEvento4 ws = new GOHOMRecepcaoEvento.NFeRecepcaoEvento4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeRecepcaoEvento(xmlremessa);
            }
        }
    }
}
