/*
 * Sends a status-service request, already built as an XmlDocument, to one of many generated SOAP
 * proxies and returns the reply as an XmlNode. Each Envia override of ClassBase covers one
 * endpoint group. It reads the first character of Program.Config.Ambiente, where "1" picks the PRO
 * proxy and anything else the HOM proxy. Some overrides also read Program.Modelo, where "65" picks
 * the NFCE proxy. Each call builds a fresh proxy, attaches Program.Certificado and calls
 * nfeStatusServicoNF. Exceptions are turned by GeraRetornoErro into a locally built
 * retConsStatServ node, so a failed call normally yields a node rather than an exception.
 */
using Connect.CEHOMStatusServico;
using Connect.CEPROStatusServico;
using Connect.MGHOMNFCEStatusServico;
using Connect.MGPRONFCEStatusServico;
using Connect.MGHOMStatusServico;
using Connect.MGPROStatusServico;
using Connect.MSHOMStatusServico;
using Connect.MSPROStatusServico;
using Connect.MTHOMNFCEStatusServico;
using Connect.MTPRONFCEStatusServico;
using Connect.MTHOMStatusServico;
using Connect.MTPROStatusServico;
using Connect.PEHOMStatusServico;
using Connect.PEPROStatusServico;
using Connect.PRHOMNFCEStatusServico;
using Connect.PRPRONFCEStatusServico;
using Connect.RSHOMNFCEStatusServico;
using Connect.RSPRONFCEStatusServico;
using Connect.RSHOMStatusServico;
using Connect.RSPROStatusServico;
using Connect.SPHOMNFCEStatusServico;
using Connect.SPPRONFCEStatusServico;
using Connect.SPHOMStatusServico;
using Connect.SPPROStatusServico;
using Connect.SVCANHOMStatusServico;
using Connect.SVCANPROStatusServico;
using Connect.SVANHOMStatusServico;
using Connect.SVANPROStatusServico;
using Connect.SVRSHOMNFCEStatusServico;
using Connect.SVRSPRONFCEStatusServico;
using Connect.SVRSHOMStatusServico;
using Connect.SVRSPROStatusServico;
using Connect.AMHOMStatusServico;
using Connect.AMPROStatusServico;
using Connect.BAHOMStatusServico;
using Connect.BAPROStatusServico;
using Connect.GOHOMStatusServico;
using Connect.GOPROStatusServico;
using System;
using System.IO;
using System.Xml;

namespace Connect
{
    /// <summary>
    /// The class has no fields of its own. Everything the overrides read comes from Program:
    /// Config.Ambiente, Config.UF, Config.PastaXMLRetorno, Modelo and Certificado. These must be
    /// set before any Envia method runs. Each proxy reference is qualified by its namespace, so the
    /// like-named classes of a PRO/HOM pair never clash.
    /// </summary>
    class ClassStatusServico : ClassBase
    {
        /// <summary>
        /// Two-way PRO/HOM choice with no Modelo test, so a request with Modelo "65" reaches the
        /// same proxy as any other model.
        /// </summary>
        public override XmlNode EnviaSVCAN(XmlDocument xmlremessa)
        {
            try
            {
                // Only a first character of exactly "1" selects PRO; "2", a space or any other
                // character falls to HOM. Ambiente must be non-null and at least one character
                // long. GeraRetornoErro repeats this Substring with no catch of its own, so an
                // exception there leaves the method.
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    SVCANPROStatusServico.NFeStatusServico4 WS = new SVCANPROStatusServico.NFeStatusServico4();
                    // A new proxy is built on every call, so the certificate has to be attached
                    // every time. It is offered as the client certificate on the HTTPS request.
                    WS.ClientCertificates.Add(Program.Certificado);
                    // The document is passed as is, and the proxy's reply node is returned without
                    // inspection, so a service-side rejection still comes back as a normal result.
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
                else
                {
                    SVCANHOMStatusServico.NFeStatusServico4 WS = new SVCANHOMStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
            }
            catch (Exception e)
            {
                // Whatever the try throws, whether a network, TLS, SOAP or configuration error, is
                // reported through GeraRetornoErro. The exception message becomes the reply's
                // reason text.
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Same shape as EnviaSVCAN, using the SVAN pair of proxies and no Modelo test.
        /// </summary>
        public override XmlNode EnviaSVAN(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    SVANPROStatusServico.NFeStatusServico4 WS = new SVANPROStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
                else
                {
                    SVANHOMStatusServico.NFeStatusServico4 WS = new SVANHOMStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Chooses among four proxies with two nested tests, Modelo first and then Ambiente. For
        /// example, Modelo "65" with Ambiente "1…" uses SVRSPRONFCE. Any other Modelo, such as
        /// "55", with Ambiente "2…" uses SVRSHOM.
        /// </summary>
        public override XmlNode EnviaSVRS(XmlDocument xmlremessa)
        {
            try
            {
                // Modelo is compared as a string, so only exactly "65" selects the NFCE proxies.
                // Null or any other text takes the else branch.
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        SVRSPRONFCEStatusServico.NFeStatusServico4 WS = new SVRSPRONFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        SVRSHOMNFCEStatusServico.NFeStatusServico4 WS = new SVRSHOMNFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        // The non-NFCE SVRS proxies are spelled NfeStatusServico4 with a lowercase
                        // f, unlike the NFCE pair. The exact generated type name must be kept when
                        // editing these branches.
                        SVRSPROStatusServico.NfeStatusServico4 WS = new SVRSPROStatusServico.NfeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        SVRSHOMStatusServico.NfeStatusServico4 WS = new SVRSHOMStatusServico.NfeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// PRO/HOM choice with no Modelo test. Here the generated proxy class is
        /// NfeStatusServico4Soap rather than NFeStatusServico4.
        /// </summary>
        public override XmlNode EnviaAM(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    AMPROStatusServico.NfeStatusServico4Soap WS = new AMPROStatusServico.NfeStatusServico4Soap();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
                else
                {
                    AMHOMStatusServico.NfeStatusServico4Soap WS = new AMHOMStatusServico.NfeStatusServico4Soap();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Two-way choice only. Modelo is not consulted, so for a given Ambiente every model
        /// reaches the same CE proxy.
        /// </summary>
        public override XmlNode EnviaCE(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    CEPROStatusServico.NFeStatusServico4 WS = new CEPROStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
                else
                {
                    CEHOMStatusServico.NFeStatusServico4 WS = new CEHOMStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Same two-way choice as EnviaCE, using the PE proxy pair.
        /// </summary>
        public override XmlNode EnviaPE(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    PEPROStatusServico.NFeStatusServico4 WS = new PEPROStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
                else
                {
                    PEHOMStatusServico.NFeStatusServico4 WS = new PEHOMStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Same two-way choice, using the BA proxy pair and no Modelo test.
        /// </summary>
        public override XmlNode EnviaBA(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    BAPROStatusServico.NFeStatusServico4 WS = new BAPROStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
                else
                {
                    BAHOMStatusServico.NFeStatusServico4 WS = new BAHOMStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Four-way choice like EnviaSVRS. For example, Modelo "65" with Ambiente "2…" resolves to
        /// MGHOMNFCE, and Modelo "55" with Ambiente "1…" to MGPRO.
        /// </summary>
        public override XmlNode EnviaMG(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        MGPRONFCEStatusServico.NFeStatusServico4 WS = new MGPRONFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        MGHOMNFCEStatusServico.NFeStatusServico4 WS = new MGHOMNFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        MGPROStatusServico.NFeStatusServico4 WS = new MGPROStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        MGHOMStatusServico.NFeStatusServico4 WS = new MGHOMStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Four-way choice, Modelo first and then Ambiente, among the SP NFCE and non-NFCE proxy
        /// pairs.
        /// </summary>
        public override XmlNode EnviaSP(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        SPPRONFCEStatusServico.NFeStatusServico4 WS = new SPPRONFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        SPHOMNFCEStatusServico.NFeStatusServico4 WS = new SPHOMNFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        SPPROStatusServico.NFeStatusServico4 WS = new SPPROStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        SPHOMStatusServico.NFeStatusServico4 WS = new SPHOMStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Four-way choice like EnviaSP, using the PR proxies.
        /// </summary>
        public override XmlNode EnviaPR(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        PRPRONFCEStatusServico.NFeStatusServico4 WS = new PRPRONFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        PRHOMNFCEStatusServico.NFeStatusServico4 WS = new PRHOMNFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        PRPROStatusServico.NFeStatusServico4 WS = new PRPROStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        PRHOMStatusServico.NFeStatusServico4 WS = new PRHOMStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Four-way choice like EnviaSP, using the RS proxies.
        /// </summary>
        public override XmlNode EnviaRS(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        RSPRONFCEStatusServico.NFeStatusServico4 WS = new RSPRONFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        RSHOMNFCEStatusServico.NFeStatusServico4 WS = new RSHOMNFCEStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        RSPROStatusServico.NFeStatusServico4 WS = new RSPROStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        RSHOMStatusServico.NFeStatusServico4 WS = new RSHOMStatusServico.NFeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// The MS proxies take and return wrapper objects instead of bare nodes. The request's root
        /// element is placed as the single entry of nfeResultMsg.Any, and the reply is read back
        /// from nfeResultMsg1.Any. Modelo is not checked.
        /// </summary>
        public override XmlNode EnviaMS(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    MSPROStatusServico.nfeResultMsg Result = new MSPROStatusServico.nfeResultMsg();
                    Result.Any = new XmlNode[1];
                    // DocumentElement is the root element only, so the document node and any XML
                    // declaration are not placed in the wrapper. A document with no root element
                    // would put null into the array.
                    Result.Any[0] = xmlremessa.DocumentElement;
                    MSPROStatusServico.NFeStatusServico4 WS = new MSPROStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    MSPROStatusServico.nfeResultMsg1 oRetorno = new MSPROStatusServico.nfeResultMsg1();
                    // The call's return value replaces the nfeResultMsg1 created just above, so
                    // only what the service sends back is read.
                    oRetorno = WS.nfeStatusServicoNF(Result);
                    // Only the first node of the reply's Any array is returned. If Any is null or
                    // empty, this access throws, and the catch turns that into an error node.
                    return oRetorno.Any[0];
                }
                else
                {
                    MSHOMStatusServico.nfeResultMsg Result = new MSHOMStatusServico.nfeResultMsg();
                    Result.Any = new XmlNode[1];
                    Result.Any[0] = xmlremessa.DocumentElement;
                    MSHOMStatusServico.NFeStatusServico4 WS = new MSHOMStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    MSHOMStatusServico.nfeResultMsg1 oRetorno = new MSHOMStatusServico.nfeResultMsg1();
                    oRetorno = WS.nfeStatusServicoNF(Result);
                    return oRetorno.Any[0];
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Four-way choice like EnviaSVRS. All four MT proxy classes are spelled NfeStatusServico4
        /// with a lowercase f.
        /// </summary>
        public override XmlNode EnviaMT(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        // Same attach-and-call steps as elsewhere. Only the NFCE/PRO namespace and
                        // its type spelling differ.
                        MTPRONFCEStatusServico.NfeStatusServico4 WS = new MTPRONFCEStatusServico.NfeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        MTHOMNFCEStatusServico.NfeStatusServico4 WS = new MTHOMNFCEStatusServico.NfeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")
                    {
                        MTPROStatusServico.NfeStatusServico4 WS = new MTPROStatusServico.NfeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                    else
                    {
                        MTHOMStatusServico.NfeStatusServico4 WS = new MTHOMStatusServico.NfeStatusServico4();
                        WS.ClientCertificates.Add(Program.Certificado);
                        return WS.nfeStatusServicoNF(xmlremessa);
                    }
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Two-way PRO/HOM choice with the GO proxy pair. Modelo is not read.
        /// </summary>
        public override XmlNode EnviaGO(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    GOPROStatusServico.NFeStatusServico4 WS = new GOPROStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
                else
                {
                    GOHOMStatusServico.NFeStatusServico4 WS = new GOHOMStatusServico.NFeStatusServico4();
                    WS.ClientCertificates.Add(Program.Certificado);
                    return WS.nfeStatusServicoNF(xmlremessa);
                }
            }
            catch (Exception e)
            {
                return GeraRetornoErro(e.Message);
            }
        }

        /// <summary>
        /// Builds a retConsStatServ element locally so callers receive the same element name as a
        /// service reply. TRetConsStatServ.GeraXml is handed a file path, and the first
        /// retConsStatServ element of its result is kept. The file at that path is then deleted.
        /// The method has no try, so a failure here propagates to whoever called the Envia method.
        /// </summary>
        private XmlNode GeraRetornoErro(string msgErro)
        {
            RetConsStatServ.TRetConsStatServ xmlretorno = new RetConsStatServ.TRetConsStatServ();
            // tpAmb repeats the first character of Ambiente that chose PRO or HOM, so the reply
            // names the environment the request was meant for.
            xmlretorno.tpAmb = Program.Config.Ambiente.Substring(0, 1);
            // verAplic, tMed and versao are fixed literals, not values taken from the request or
            // from the service.
            xmlretorno.verAplic = "1.00";
            // cStat is always "404" here, and xMotivo holds the exception text, so a caller can
            // tell this locally made reply apart by its status.
            xmlretorno.cStat = "404";
            xmlretorno.xMotivo = msgErro;
            // cUF is the first two characters of Config.UF. A null UF, or one shorter than two
            // characters, makes Substring throw, and that exception is not caught in this method.
            xmlretorno.cUF = Program.Config.UF.Substring(0, 2);
            // The timestamp is assembled field by field with zero padding, e.g.
            // 2024-03-07T09:05:02, followed by the local offset such as -03:00.
            xmlretorno.dhRecbto = DateTime.Now.Year.ToString("D4") + "-" + DateTime.Now.Month.ToString("D2") + "-" + DateTime.Now.Day.ToString("D2") + "T" + DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2") + ":" + DateTime.Now.Second.ToString("D2") + DateTime.Now.ToString("zzz");
            // tMed and versao are constant for every error reply, whatever endpoint failed.
            xmlretorno.tMed = "1";
            xmlretorno.versao = "4.00";
            // The file name is the current time as hours, minutes, seconds and milliseconds. For
            // example, 09:05:02.047 gives "090502047.xml" under PastaXMLRetorno. The name carries
            // no date, and the file only has to last until the Delete below.
            string arquivoXML = Program.Config.PastaXMLRetorno + "\\" + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") + DateTime.Now.Second.ToString("D2") + DateTime.Now.Millisecond.ToString("D3") + ".xml";
            // GetElementsByTagName searches by element name, and [0] takes the first match. If
            // there is none, the XmlNodeList indexer yields null, and that null is what the method
            // returns.
            XmlNode Retorno = xmlretorno.GeraXml(arquivoXML).GetElementsByTagName("retConsStatServ")[0];
            // The kept node lives in the in-memory document, so deleting the file does not affect
            // it. File.Delete does not throw when the file is already absent.
            File.Delete(arquivoXML);
            // The returned node still belongs to the document GeraXml produced. A caller that
            // wants to insert it into another document must import it first.
            return Retorno;
        }
    }
}
