/*
 * Implements ClassBase's routes for a status lookup, sending the loaded request to each route's
 * nfeConsultaNF. Because this class is ClassConsulta, Enviar takes the state code from the first
 * two characters of the request's chNFe instead of from configuration. Each method creates a fresh
 * proxy, attaches Program.Certificado, and picks the PRO or HOM proxy by whether
 * Program.Config.Ambiente starts with "1". SVRS, MG, PR, RS, SP and MT also split on
 * Program.Modelo, using separate NFCE proxies when it is "65". No method here returns null itself,
 * and only EnviaMS wraps the request in message objects.
 */
using System.Security.Authentication;
using System.Xml;

namespace Connect {
    class ClassConsulta : ClassBase {
        /// <summary>
        /// SVAN is reached only when tipoemissao is neither "6" nor "7" and the key's state code is
        /// 21.
        /// </summary>
        public override XmlNode EnviaSVAN(XmlDocument xmlremessa) {
            // Ambiente must hold at least one character for Substring(0, 1); a value starting with
            // "1" selects PRO and anything else HOM.
            if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                SVANPROConsulta.NFeEvvoNextocolo4 ws = new SVANPROConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                // The request document is passed whole, and the proxy's reply node goes back
                // unchanged for Enviar to save.
                return ws.nfeConsultaNF(xmlremessa);
            } else {
                SVANHOMConsulta.NFeEvvoNextocolo4 ws = new SVANHOMConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            }
        }

        /// <summary>
        /// Reached only when tipoemissao is "6", whatever state code the chNFe key holds.
        /// </summary>
        public override XmlNode EnviaSVCAN(XmlDocument xmlremessa) {
            if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                SVCANPROConsulta.NFeEvvoNextocolo4 ws = new SVCANPROConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            } else {
                SVCANHOMConsulta.NFeEvvoNextocolo4 ws = new SVCANHOMConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            }
        }

        /// <summary>
        /// SVRS is the target for tipoemissao "7", for most state codes, and for 26 and 29 when
        /// Program.Modelo is not "55". So Modelo "65" reaches the NFCE proxies here even for PE and
        /// BA keys. For example, a chNFe starting 29 with Modelo "65" and Ambiente starting "1"
        /// ends at SVRSPRONFCEConsulta.
        /// </summary>
        public override XmlNode EnviaSVRS(XmlDocument xmlremessa) {
            // The model test comes before the environment test, giving four proxies: NFCE PRO,
            // NFCE HOM, PRO and HOM.
            if (Program.Modelo == "65") {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    SVRSPRONFCEConsulta.NFeEvvoNextocolo4 ws = new SVRSPRONFCEConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    SVRSHOMNFCEConsulta.NFeEvvoNextocolo4 ws = new SVRSHOMNFCEConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            } else {
                // Any model other than "65", including "55", uses the regular SVRS proxies.
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    SVRSPROConsulta.NFeEvvoNextocolo4 ws = new SVRSPROConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    SVRSHomConsulta.NFeEvvoNextocolo4 ws = new SVRSHomConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            }
        }

        /// <summary>
        /// AM uses a differently named proxy class, NfeConsulta4Soap, but the same nfeConsultaNF
        /// call taking the whole document, and it has no model split.
        /// </summary>
        public override XmlNode EnviaAM(XmlDocument xmlremessa) {
            if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                AMPROConsulta.NfeConsulta4Soap ws = new AMPROConsulta.NfeConsulta4Soap();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            } else {
                AMHOMConsulta.NfeConsulta4Soap ws = new AMHOMConsulta.NfeConsulta4Soap();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            }
        }

        /// <summary>
        /// BA is reached only for Program.Modelo "55", so it needs no model split.
        /// </summary>
        public override XmlNode EnviaBA(XmlDocument xmlremessa) {
            if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                BAPROConsulta.NFeEvvoNextocolo4 ws = new BAPROConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            } else {
                BAHOMConsulta.NFeEvvoNextocolo4 ws = new BAHOMConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            }
        }

        /// <summary>
        /// CE has one PRO and HOM pair for every model.
        /// </summary>
        public override XmlNode EnviaCE(XmlDocument xmlremessa) {
            if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                CEPROConsulta.NFeEvvoNextocolo4 ws = new CEPROConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            } else {
                CEHOMConsulta.NFeEvvoNextocolo4 ws = new CEHOMConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            }
        }

        /// <summary>
        /// MG splits on Program.Modelo like SVRS: "65" selects the NFCE proxies, and anything else
        /// the regular ones.
        /// </summary>
        public override XmlNode EnviaMG(XmlDocument xmlremessa) {
            if (Program.Modelo == "65") {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    MGPRONFCEConsulta.NFeEvvoNextocolo4 ws = new MGPRONFCEConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    MGHOMNFCEConsulta.NFeEvvoNextocolo4 ws = new MGHOMNFCEConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            } else {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    MGPROConsulta.NFeEvvoNextocolo4 ws = new MGPROConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    MGHOMConsulta.NFeEvvoNextocolo4 ws = new MGHOMConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            }
        }

        /// <summary>
        /// PE, like BA, is reached only with Program.Modelo "55", so one proxy pair is enough.
        /// </summary>
        public override XmlNode EnviaPE(XmlDocument xmlremessa) {
            if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                PEPROConsulta.NFeEvvoNextocolo4 ws = new PEPROConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            } else {
                PEHOMConsulta.NFeEvvoNextocolo4 ws = new PEHOMConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            }
        }

        /// <summary>
        /// PR keeps the same four-way choice as SVRS and MG, model first and environment second.
        /// </summary>
        public override XmlNode EnviaPR(XmlDocument xmlremessa) {
            if (Program.Modelo == "65") {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    PRPRONFCEConsulta.NFeEvvoNextocolo4 ws = new PRPRONFCEConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    PRHOMNFCEConsulta.NFeEvvoNextocolo4 ws = new PRHOMNFCEConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado); ;
                    return ws.nfeConsultaNF(xmlremessa);
                }
            } else {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    PRPROConsulta.NFeEvvoNextocolo4 ws = new PRPROConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    PRHOMConsulta.NFeEvvoNextocolo4 ws = new PRHOMConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            }
        }

        /// <summary>
        /// RS keeps the same four-way choice, model first and environment second.
        /// </summary>
        public override XmlNode EnviaRS(XmlDocument xmlremessa) {
            if (Program.Modelo == "65") {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    RSPRONFCEConsulta.NFeEvvoNextocolo4 ws = new RSPRONFCEConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    RSHOMNFCEConsulta.NFeEvvoNextocolo4 ws = new RSHOMNFCEConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            } else {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    RSPROConsulta.NFeEvvoNextocolo4 ws = new RSPROConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    RSHOMConsulta.NFeEvvoNextocolo4 ws = new RSHOMConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            }
        }

        /// <summary>
        /// Model 65 uses the SP proxies in the NFCEEvvoNextocolo namespaces. Every other model
        /// uses the regular SP proxies.
        /// </summary>
        public override XmlNode EnviaSP(XmlDocument xmlremessa) {
            if (Program.Modelo == "65") {
                // Within either model branch, Ambiente starting with "1" picks PRO and anything
                // else HOM.
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    SPPRONFCEEvvoNextocolo.NFeEvvoNextocolo4 ws = new SPPRONFCEEvvoNextocolo.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    SPHOMNFCEEvvoNextocolo.NFeEvvoNextocolo4 ws = new SPHOMNFCEEvvoNextocolo.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            } else {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    SPPROConsulta.NFeEvvoNextocolo4 ws = new SPPROConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    SPHOMConsulta.NFeEvvoNextocolo4 ws = new SPHOMConsulta.NFeEvvoNextocolo4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            }
        }

        /// <summary>
        /// MT uses NfeConsulta4 proxy classes in all four branches and splits on Program.Modelo
        /// "65" like SVRS.
        /// </summary>
        public override XmlNode EnviaMT(XmlDocument xmlremessa) {
            if (Program.Modelo == "65") {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    MTPRONFCEConsulta.NfeConsulta4 ws = new MTPRONFCEConsulta.NfeConsulta4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    MTHOMNFCEConsulta.NfeConsulta4 ws = new MTHOMNFCEConsulta.NfeConsulta4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            } else {
                if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                    MTPROConsulta.NfeConsulta4 ws = new MTPROConsulta.NfeConsulta4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                } else {
                    MTHOMConsulta.NfeConsulta4 ws = new MTHOMConsulta.NfeConsulta4();
                    ws.ClientCertificates.Add(Program.Certificado);
                    return ws.nfeConsultaNF(xmlremessa);
                }
            }
        }

        /// <summary>
        /// GO has one PRO and HOM pair for every model.
        /// </summary>
        public override XmlNode EnviaGO(XmlDocument xmlremessa) {
            if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                GOPROConsulta.NFeEvvoNextocolo4 ws = new GOPROConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            } else {
                GOHOMConsulta.NFeEvvoNextocolo4 ws = new GOHOMConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.nfeConsultaNF(xmlremessa);
            }
        }

        /// <summary>
        /// MS differs from every other route: its proxy takes and returns message objects instead
        /// of a document. The request's root element becomes the sole entry of dados.Any, and the
        /// reply's first Any entry is returned, so the reply must carry at least one node.
        /// </summary>
        public override XmlNode EnviaMS(XmlDocument xmlremessa) {
            if (Program.Config.Ambiente.Substring(0, 1) == "1") {
                MSPROConsulta.nfeResultMsg dados = new MSPROConsulta.nfeResultMsg();
                dados.Any = new XmlNode[1];
                // Passing DocumentElement rather than the XmlDocument sends the root element
                // itself, without the document's declaration node.
                dados.Any[0] = xmlremessa.DocumentElement;
                MSPROConsulta.NFeEvvoNextocolo4 ws = new MSPROConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                MSPROConsulta.nfeResultMsg1 resposta = new MSPROConsulta.nfeResultMsg1();
                resposta = ws.nfeConsultaNF(dados);
                // Only the first node of the reply is returned; any further nodes in Any are
                // dropped before Enviar saves the result.
                return resposta.Any[0];
            } else {
                // The HOM branch repeats the same wrapping and unwrapping with the MSHOMConsulta
                // types.
                MSHOMConsulta.nfeResultMsg dados = new MSHOMConsulta.nfeResultMsg();
                dados.Any = new XmlNode[1];
                dados.Any[0] = xmlremessa.DocumentElement;
                MSHOMConsulta.NFeEvvoNextocolo4 ws = new MSHOMConsulta.NFeEvvoNextocolo4();
                ws.ClientCertificates.Add(Program.Certificado);
                MSHOMConsulta.nfeResultMsg1 resposta = new MSHOMConsulta.nfeResultMsg1();
                resposta = ws.nfeConsultaNF(dados);
                return resposta.Any[0];
            }
        }


    }
}
