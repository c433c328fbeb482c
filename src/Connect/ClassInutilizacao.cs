/*
 * Sends an Inutilizacao request XML to one of many web service endpoints and returns the reply
 * node. Each override of ClassBase serves one target: it builds the matching generated SOAP proxy,
 * attaches Program.Certificado as the client certificate and calls nfeInutilizacaoNF with the
 * document. The first character of Program.Config.Ambiente picks the proxy, "1" choosing the PRO
 * namespace and anything else the HOM one. For SVRS, MG, SP, PR, RS and MT, Program.Modelo equal
 * to "65" further selects the NFCE variants. MS alone wraps the request in a message object and
 * unwraps the reply.
 */
using MailKit;
using MimeKit;
using Google.Apis.Oauth2.v2;
using Google.Apis.Services;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Auth.OAuth2;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

namespace Connect
{
    class ClassInutilizacao : ClassBase
    {
        /// <summary>
        /// Uses the SVCANPRO proxy when Ambiente starts with "1" and SVCANHOM otherwise.
        /// Program.Modelo is not consulted, so every model code goes to the same endpoint. A fresh
        /// proxy is built on each call, and exceptions from the call reach the caller.
        /// </summary>
        public override XmlNode EnviaSVCAN(XmlDocument xmlremessa)
        {
            // Ambiente must be at least one character long, or Substring throws
            // ArgumentOutOfRangeException before any proxy is built.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                Connect.SVCANPROInutilizacao.NFeInutilizacao4 objws = new Connect.SVCANPROInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);

            }
            else
            {
                Connect.SVCANHOMInutilizacao.NFeInutilizacao4 objws = new Connect.SVCANHOMInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);
            }
        }

        /// <summary>
        /// Makes the same two-way choice as EnviaSVCAN, over the SVANPRO and SVANHOM proxies. The
        /// reply node is returned exactly as the proxy gives it, so a null reply comes back as
        /// null.
        /// </summary>
        public override XmlNode EnviaSVAN(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                Connect.SVANPROInutilizacao.NFeInutilizacao4 objws = new Connect.SVANPROInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);

            }
            else
            {
                Connect.SVANHOMInutilizacao.NFeInutilizacao4 objws = new Connect.SVANHOMInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);
            }
        }

        /// <summary>
        /// Chooses among four proxies: Program.Modelo decides between the NFCE and plain
        /// namespaces, then Ambiente decides between PRO and HOM. For example, Modelo "65" with
        /// Ambiente "2" reaches SVRSHOMNFCE, while any other Modelo with Ambiente "1" reaches
        /// SVRSPRO.
        /// </summary>
        public override XmlNode EnviaSVRS(XmlDocument xmlremessa)
        {
            // The match is an exact string comparison: only "65" selects the NFCE proxies, and
            // null, "65 " or any other value falls to the plain ones.
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.SVRSPRONFCEInutilizacao.NFeInutilizacao4 objws = new Connect.SVRSPRONFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.SVRSHOMNFCEInutilizacao.NFeInutilizacao4 objws = new Connect.SVRSHOMNFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.SVRSPROInutilizacao.NFeInutilizacao4 objws = new Connect.SVRSPROInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.SVRSHOMInutilizacao.NFeInutilizacao4 objws = new Connect.SVRSHOMInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }

            }
        }


        /// <summary>
        /// Follows the same Ambiente choice as the other targets, but the AM proxies expose a class
        /// named NfeInutilizacao4Soap. The method called and its argument are the same.
        /// </summary>
        public override XmlNode EnviaAM(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                Connect.AMPROInutilizacao.NfeInutilizacao4Soap objws = new Connect.AMPROInutilizacao.NfeInutilizacao4Soap();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);

            }
            else
            {
                Connect.AMHOMInutilizacao.NfeInutilizacao4Soap objws = new Connect.AMHOMInutilizacao.NfeInutilizacao4Soap();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);
            }
        }
        /// <summary>
        /// Makes the two-way Ambiente choice between CEPRO and CEHOM. The model code is not
        /// consulted, so every Modelo is sent to the same pair of endpoints.
        /// </summary>
        public override XmlNode EnviaCE(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                Connect.CEPROInutilizacao.NFeInutilizacao4 objws = new Connect.CEPROInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);

            }
            else
            {
                Connect.CEHOMInutilizacao.NFeInutilizacao4 objws = new Connect.CEHOMInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);
            }
        }
        /// <summary>
        /// Follows the same pattern for PEPRO and PEHOM. The certificate collection belongs to the
        /// newly built proxy, so adding Program.Certificado here does not pile up across calls.
        /// </summary>
        public override XmlNode EnviaPE(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                Connect.PEPROInutilizacao.NFeInutilizacao4 objws = new Connect.PEPROInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);

            }
            else
            {
                Connect.PEHOMInutilizacao.NFeInutilizacao4 objws = new Connect.PEHOMInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);
            }
        }
        /// <summary>
        /// Selects BAPRO or BAHOM by Ambiente alone. The request document is passed straight to the
        /// proxy, not wrapped in a message object as EnviaMS does.
        /// </summary>
        public override XmlNode EnviaBA(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                Connect.BAPROInutilizacao.NFeInutilizacao4 objws = new Connect.BAPROInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);

            }
            else
            {
                Connect.BAHOMInutilizacao.NFeInutilizacao4 objws = new Connect.BAHOMInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);
            }
        }
        /// <summary>
        /// Makes a four-way choice like EnviaSVRS, over MGPRONFCE, MGHOMNFCE, MGPRO and MGHOM. The
        /// Modelo test comes first, so Ambiente is read only inside the chosen branch.
        /// </summary>
        public override XmlNode EnviaMG(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.MGPRONFCEInutilizacao.NFeInutilizacao4 objws = new Connect.MGPRONFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.MGHOMNFCEInutilizacao.NFeInutilizacao4 objws = new Connect.MGHOMNFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.MGPROInutilizacao.NFeInutilizacao4 objws = new Connect.MGPROInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.MGHOMInutilizacao.NFeInutilizacao4 objws = new Connect.MGHOMInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
        }
        /// <summary>
        /// Makes the same four-way choice for SP. Modelo "65" with Ambiente starting with "1"
        /// reaches SPPRONFCE, and Modelo "65" with any other Ambiente reaches SPHOMNFCE.
        /// </summary>
        public override XmlNode EnviaSP(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.SPPRONFCEInutilizacao.NFeInutilizacao4 objws = new Connect.SPPRONFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.SPHOMNFCEInutilizacao.NFeInutilizacao4 objws = new Connect.SPHOMNFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.SPPROInutilizacao.NFeInutilizacao4 objws = new Connect.SPPROInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.SPHOMInutilizacao.NFeInutilizacao4 objws = new Connect.SPHOMInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
        }
        /// <summary>
        /// Makes the four-way choice for PR in the same order, Modelo first and then Ambiente.
        /// Every branch returns straight from the proxy call, so no code after the if statements
        /// runs.
        /// </summary>
        public override XmlNode EnviaPR(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.PRPRONFCEInutilizacao.NFeInutilizacao4 objws = new Connect.PRPRONFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.PRHOMNFCEInutilizacao.NFeInutilizacao4 objws = new Connect.PRHOMNFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.PRPROInutilizacao.NFeInutilizacao4 objws = new Connect.PRPROInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.PRHOMInutilizacao.NFeInutilizacao4 objws = new Connect.PRHOMInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
        }
        /// <summary>
        /// Makes the four-way choice for RS. As elsewhere, only the first character of Ambiente
        /// counts, so "1" and "10" both select RSPRO or RSPRONFCE.
        /// </summary>
        public override XmlNode EnviaRS(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.RSPRONFCEInutilizacao.NFeInutilizacao4 objws = new Connect.RSPRONFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.RSHOMNFCEInutilizacao.NFeInutilizacao4 objws = new Connect.RSHOMNFCEInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.RSPROInutilizacao.NFeInutilizacao4 objws = new Connect.RSPROInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.RSHOMInutilizacao.NFeInutilizacao4 objws = new Connect.RSHOMInutilizacao.NFeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
        }
        /// <summary>
        /// Unlike the other targets, the MS proxies take and return message objects instead of raw
        /// XML. The request's root element becomes the only entry of the outgoing Any array, and
        /// the first node of the reply's Any array is returned. The PRO or HOM namespace is chosen
        /// by Ambiente as elsewhere.
        /// </summary>
        public override XmlNode EnviaMS(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                Connect.MSPROInutilizacao.nfeResultMsg dadosMsg = new Connect.MSPROInutilizacao.nfeResultMsg();
                dadosMsg.Any = new XmlNode[1];
                // The document element is sent, not the document, so the XML declaration and any
                // nodes outside the root are left out of the request.
                dadosMsg.Any[0] = xmlremessa.DocumentElement;

                Connect.MSPROInutilizacao.NFeInutilizacao4 objws = new Connect.MSPROInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                Connect.MSPROInutilizacao.nfeResultMsg1 retorno = new Connect.MSPROInutilizacao.nfeResultMsg1();
                retorno = objws.nfeInutilizacaoNF(dadosMsg);

                // If the reply carries no nodes in Any, this indexing throws instead of returning
                // null.
                return retorno.Any[0];
            }
            else
            {
                Connect.MSHOMInutilizacao.nfeResultMsg dadosMsg = new Connect.MSHOMInutilizacao.nfeResultMsg();
                dadosMsg.Any = new XmlNode[1];
                dadosMsg.Any[0] = xmlremessa.DocumentElement;

                Connect.MSHOMInutilizacao.NFeInutilizacao4 objws = new Connect.MSHOMInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                Connect.MSHOMInutilizacao.nfeResultMsg1 retorno = new Connect.MSHOMInutilizacao.nfeResultMsg1();
                retorno = objws.nfeInutilizacaoNF(dadosMsg);

                // Same unwrapping as the PRO branch: the first reply node is returned, and an
                // empty reply throws here.
                return retorno.Any[0];
            }
        }
        /// <summary>
        /// Makes a four-way choice for MT with the same order of tests as EnviaSVRS. Its proxies
        /// are named NfeInutilizacao4, with a lower-case f, unlike most other targets.
        /// </summary>
        public override XmlNode EnviaMT(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {

                    Connect.MTPRONFCEInutilizacao.NfeInutilizacao4 objws = new Connect.MTPRONFCEInutilizacao.NfeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.MTHOMNFCEInutilizacao.NfeInutilizacao4 objws = new Connect.MTHOMNFCEInutilizacao.NfeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    Connect.MTPROInutilizacao.NfeInutilizacao4 objws = new Connect.MTPROInutilizacao.NfeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);

                }
                else
                {
                    Connect.MTHOMInutilizacao.NfeInutilizacao4 objws = new Connect.MTHOMInutilizacao.NfeInutilizacao4();
                    objws.ClientCertificates.Add(Program.Certificado);

                    return objws.nfeInutilizacaoNF(xmlremessa);
                }
            }
        }
        /// <summary>
        /// Selects GOPRO or GOHOM by Ambiente only. As in every override here, SOAP faults and
        /// network errors are not caught and pass to the caller.
        /// </summary>
        public override XmlNode EnviaGO(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                Connect.GOPROInutilizacao.NFeInutilizacao4 objws = new Connect.GOPROInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);

            }
            else
            {
                Connect.GOHOMInutilizacao.NFeInutilizacao4 objws = new Connect.GOHOMInutilizacao.NFeInutilizacao4();
                objws.ClientCertificates.Add(Program.Certificado);

                return objws.nfeInutilizacaoNF(xmlremessa);
            }
        }
    }
}
