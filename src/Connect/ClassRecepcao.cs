/*
 * Sends a batch document to a tax authority's SOAP authorization service and returns the service's
 * reply as an XmlNode. Each public override picks one generated client class: by the first
 * character of Program.Config.Ambiente (production or homologation), and for several services also
 * by Program.Modelo. It adds the shared Program.Certificado to the new client, then calls
 * nfeAutorizacaoLote with the document. When anything in that path throws, GeraRetornoErro builds
 * a substitute retEnviNFe node from the exception message, the configured environment and UF, and
 * the current local time. It writes that node through a temporary file in
 * Program.Config.PastaXMLRetorno and then deletes the file.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using Connect.PRPRORecepcao;
using Connect.PRPRONFCERecepcao;
using Connect.PRHOMRecepcao;
using Connect.PRHOMNFCERecepcao;
using Connect.RSPRORecepcao;
using Connect.RSPRONFCERecepcao;
using Connect.RSHOMRecepcao;
using Connect.RSHOMNFCERecepcao;
using Connect.SPPRORecepcao;
using Connect.SPPRONFCERecepcao;
using Connect.SPHOMRecepcao;
using Connect.SPHOMNFCERecepcao;
using Connect.PEPRORecepcao;
using Connect.PEHOMRecepcao;
using Connect.AMPRORecepcao;
using Connect.AMHOMRecepcao;
using Connect.GOPRORecepcao;
using Connect.GOHOMRecepcao;
using Connect.MGPRORecepcao;
using Connect.MGPRONFCERecepcao;
using Connect.MGHOMRecepcao;
using Connect.MGHOMNFCERecepcao;
using Connect.MSPRORecepcao;
using Connect.MSHOMRecepcao;
using Connect.RetEnviNFe;
using Connect.SVANPRORecepcao;
using Connect.SVANHOMRecepcao;
using Connect.SVRSPRORecepcao;
using Connect.SVRSPRONFCERecepcao;
using Connect.SVRSHOMRecepcao;
using Connect.SVRSHOMNFCERecepcao;
using Connect.SVCANPROAutorizacao;
using Connect.SVCANHOMAutorizacao;
using Connect.BAPRORecepcao;
using Connect.BAHOMRecepcao;
using Connect.MTPRORecepcao;
using Connect.MTPRONFCERecepcao;
using Connect.MTHOMRecepcao;
using Connect.MTHOMNFCERecepcao;
using Connect.CEPRORecepcao;
using Connect.CEHOMRecepcao;
using System.IO;

namespace Connect
{
    /// <summary>
    /// Supplies one ClassBase override per authorization service. All of them share the same
    /// structure: choose a client by configuration, attach the certificate, send, and return either
    /// the reply node or an error node. These methods keep no state in the instance. Everything
    /// they read comes from the static Program members, so those members must be set before any
    /// call.
    /// </summary>
    class ClassRecepcao : ClassBase
    {
        /// <summary>
        /// Sends the batch through the clients in the SVCANPROAutorizacao and SVCANHOMAutorizacao
        /// namespaces. The namespaces are named differently from the other methods' Recepcao
        /// namespaces, but the call is the same nfeAutorizacaoLote operation on an NFeAutorizacao4
        /// class.
        /// </summary>
        public override XmlNode EnviaSVCAN(XmlDocument xmlremessa)
        {
            try
            {
                // Only a first character of "1" selects the production client. Any other first
                // character, such as "2", falls through to the homologation client, so a mistyped
                // Ambiente sends to homologation without any error.
                if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                {
                    SVCANPROAutorizacao.NFeAutorizacao4 nfeAutorizacaoSVCAN = new SVCANPROAutorizacao.NFeAutorizacao4();
                    // The client is created new on each call, so the certificate has to be added
                    // to this instance before the request. Without this line the request would go
                    // out with no client certificate.
                    nfeAutorizacaoSVCAN.ClientCertificates.Add(Program.Certificado);
                    // The generated proxy's return value is cast to XmlNode. If the reply is not
                    // an XmlNode, the cast throws InvalidCastException, and the catch below turns
                    // it into an error node like any other failure.
                    return (XmlNode)nfeAutorizacaoSVCAN.nfeAutorizacaoLote(xmlremessa);
                }
                else
                {
                    SVCANHOMAutorizacao.NFeAutorizacao4 nfeAutorizacaoSVCAN = new SVCANHOMAutorizacao.NFeAutorizacao4();
                    nfeAutorizacaoSVCAN.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoSVCAN.nfeAutorizacaoLote(xmlremessa);
                }
            }
            catch (Exception Erro)
            {
                // Every exception in the try is caught here: client construction, certificate,
                // network or SOAP fault, or the cast. Because of this, callers get a node either
                // way and must read its cStat to tell a real reply from a locally built error.
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Same flow as EnviaSVCAN, using the NFeAutorizacao4 classes in the SVANPRORecepcao and
        /// SVANHOMRecepcao namespaces. The choice depends only on the environment character, not on
        /// the model.
        /// </summary>
        public override XmlNode EnviaSVAN(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                {
                    SVANPRORecepcao.NFeAutorizacao4 nfeAutorizacaoSVAN = new SVANPRORecepcao.NFeAutorizacao4();
                    nfeAutorizacaoSVAN.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoSVAN.nfeAutorizacaoLote(xmlremessa);
                }
                else
                {
                    SVANHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoSVAN = new SVANHOMRecepcao.NFeAutorizacao4();
                    nfeAutorizacaoSVAN.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoSVAN.nfeAutorizacaoLote(xmlremessa);
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Chooses among four clients: NFCE or standard, each in a production or homologation
        /// version. The model check runs first and the environment check second.
        /// </summary>
        public override XmlNode EnviaSVRS(XmlDocument xmlremessa)
        {
            try
            {
                // Only the exact string "65" routes to the NFCE namespaces. Any other model,
                // including null (string == returns false for null), uses the standard clients.
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        SVRSPRONFCERecepcao.NFeAutorizacao4 nfeAutorizacaoSVRSNFCe = new SVRSPRONFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoSVRSNFCe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoSVRSNFCe.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        SVRSHOMNFCERecepcao.NFeAutorizacao4 nfeAutorizacaoSVRSNFCe = new SVRSHOMNFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoSVRSNFCe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoSVRSNFCe.nfeAutorizacaoLote(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        SVRSPRORecepcao.NFeAutorizacao4 nfeAutorizacaoSVRS = new SVRSPRORecepcao.NFeAutorizacao4();
                        nfeAutorizacaoSVRS.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoSVRS.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        SVRSHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoSVRS = new SVRSHOMRecepcao.NFeAutorizacao4();
                        nfeAutorizacaoSVRS.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoSVRS.nfeAutorizacaoLote(xmlremessa);
                    }
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Same single environment choice as the simpler methods, but the generated class here is
        /// NfeAutorizacao4Soap, not NFeAutorizacao4. Renaming one of these types means editing
        /// every branch that names it.
        /// </summary>
        public override XmlNode EnviaAM(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                {
                    AMPRORecepcao.NfeAutorizacao4Soap nfeAutorizacaoAM = new AMPRORecepcao.NfeAutorizacao4Soap();
                    nfeAutorizacaoAM.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoAM.nfeAutorizacaoLote(xmlremessa);
                }
                else
                {
                    AMHOMRecepcao.NfeAutorizacao4Soap nfeAutorizacaoAM = new AMHOMRecepcao.NfeAutorizacao4Soap();
                    nfeAutorizacaoAM.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoAM.nfeAutorizacaoLote(xmlremessa);
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Environment-only choice between the CEPRORecepcao and CEHOMRecepcao clients. Failures
        /// come back through GeraRetornoErro.
        /// </summary>
        public override XmlNode EnviaCE(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                {
                    CEPRORecepcao.NFeAutorizacao4 nfeAutorizacaoCE = new CEPRORecepcao.NFeAutorizacao4();
                    nfeAutorizacaoCE.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoCE.nfeAutorizacaoLote(xmlremessa);
                }
                else
                {
                    CEHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoCE = new CEHOMRecepcao.NFeAutorizacao4();
                    nfeAutorizacaoCE.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoCE.nfeAutorizacaoLote(xmlremessa);
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Environment-only choice between the PEPRORecepcao and PEHOMRecepcao clients, with the
        /// same certificate and error handling as the other methods.
        /// </summary>
        public override XmlNode EnviaPE(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                {
                    PEPRORecepcao.NFeAutorizacao4 nfeAutorizacaoPE = new PEPRORecepcao.NFeAutorizacao4();
                    nfeAutorizacaoPE.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoPE.nfeAutorizacaoLote(xmlremessa);
                }
                else
                {
                    PEHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoPE = new PEHOMRecepcao.NFeAutorizacao4();
                    nfeAutorizacaoPE.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoPE.nfeAutorizacaoLote(xmlremessa);
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Environment-only choice between the BAPRORecepcao and BAHOMRecepcao clients.
        /// </summary>
        public override XmlNode EnviaBA(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                {
                    BAPRORecepcao.NFeAutorizacao4 nfeAutorizacaoBA = new BAPRORecepcao.NFeAutorizacao4();
                    nfeAutorizacaoBA.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoBA.nfeAutorizacaoLote(xmlremessa);
                }
                else
                {
                    BAHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoBA = new BAHOMRecepcao.NFeAutorizacao4();
                    nfeAutorizacaoBA.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoBA.nfeAutorizacaoLote(xmlremessa);
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Four-way choice like EnviaSVRS. For example, Modelo "65" with Ambiente "2..." takes
        /// MGHOMNFCERecepcao, while Modelo "55" with Ambiente "1..." takes MGPRORecepcao.
        /// </summary>
        public override XmlNode EnviaMG(XmlDocument xmlremessa)
        {
            try
            {
                // Model is tested before environment, so each model branch repeats the same
                // production/homologation test.
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        MGPRONFCERecepcao.NFeAutorizacao4 nfeAutorizacaoMGNFe = new MGPRONFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoMGNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoMGNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        MGHOMNFCERecepcao.NFeAutorizacao4 nfeAutorizacaoMGNFe = new MGHOMNFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoMGNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoMGNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        MGPRORecepcao.NFeAutorizacao4 nfeAutorizacaoMG = new MGPRORecepcao.NFeAutorizacao4();
                        nfeAutorizacaoMG.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoMG.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        MGHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoMG = new MGHOMRecepcao.NFeAutorizacao4();
                        nfeAutorizacaoMG.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoMG.nfeAutorizacaoLote(xmlremessa);
                    }
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Four-way choice over the SP clients. "65" selects the NFCE namespaces, and the first
        /// Ambiente character then picks PRO or HOM.
        /// </summary>
        public override XmlNode EnviaSP(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        SPPRONFCERecepcao.NFeAutorizacao4 nfeAutorizacaoSPNFe = new SPPRONFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoSPNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoSPNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        SPHOMNFCERecepcao.NFeAutorizacao4 nfeAutorizacaoSPNFe = new SPHOMNFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoSPNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoSPNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        SPPRORecepcao.NFeAutorizacao4 nfeAutorizacaoSP = new SPPRORecepcao.NFeAutorizacao4();
                        nfeAutorizacaoSP.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoSP.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        SPHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoSP = new SPHOMRecepcao.NFeAutorizacao4();
                        nfeAutorizacaoSP.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoSP.nfeAutorizacaoLote(xmlremessa);
                    }
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Four-way choice over the PR clients, following the same model-then-environment order as
        /// EnviaMG and EnviaSP.
        /// </summary>
        public override XmlNode EnviaPR(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        PRPRONFCERecepcao.NFeAutorizacao4 nfeAutorizacaoPRNFe = new PRPRONFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoPRNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoPRNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        PRHOMNFCERecepcao.NFeAutorizacao4 nfeAutorizacaoPRNFe = new PRHOMNFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoPRNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoPRNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        PRPRORecepcao.NFeAutorizacao4 nfeAutorizacaoPR = new PRPRORecepcao.NFeAutorizacao4();
                        nfeAutorizacaoPR.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoPR.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        PRHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoPR = new PRHOMRecepcao.NFeAutorizacao4();
                        nfeAutorizacaoPR.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoPR.nfeAutorizacaoLote(xmlremessa);
                    }
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Four-way choice over the RS clients, following the same model-then-environment order as
        /// the other split services.
        /// </summary>
        public override XmlNode EnviaRS(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        RSPRONFCERecepcao.NFeAutorizacao4 nfeAutorizacaoRSNFe = new RSPRONFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoRSNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoRSNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        RSHOMNFCERecepcao.NFeAutorizacao4 nfeAutorizacaoRSNFe = new RSHOMNFCERecepcao.NFeAutorizacao4();
                        nfeAutorizacaoRSNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoRSNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        RSPRORecepcao.NFeAutorizacao4 nfeAutorizacaoRS = new RSPRORecepcao.NFeAutorizacao4();
                        nfeAutorizacaoRS.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoRS.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        RSHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoRS = new RSHOMRecepcao.NFeAutorizacao4();
                        nfeAutorizacaoRS.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoRS.nfeAutorizacaoLote(xmlremessa);
                    }
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Unlike the other services, these generated clients take and return wrapper objects, not
        /// the raw node. So the document element is wrapped in a nfeResultMsg and the first node of
        /// the nfeResultMsg1 reply is unwrapped.
        /// </summary>
        public override XmlNode EnviaMS(XmlDocument xmlremessa)
        {
            try
            {
                //Monta o objeto do XML
                XmlNode retenvi;
                if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                {
                    MSPRORecepcao.nfeResultMsg nFeResult = new MSPRORecepcao.nfeResultMsg();
                    // The request wrapper's Any array has exactly one slot, which holds the
                    // batch's root element. The root element still belongs to xmlremessa's
                    // document.
                    nFeResult.Any = new XmlNode[1];
                    nFeResult.Any[0] = (XmlNode)xmlremessa.DocumentElement;
                    MSPRORecepcao.NFeAutorizacao4 nfeAutorizacaoMS = new MSPRORecepcao.NFeAutorizacao4();
                    nfeAutorizacaoMS.ClientCertificates.Add(Program.Certificado);
                    MSPRORecepcao.nfeResultMsg1 Retorno = new MSPRORecepcao.nfeResultMsg1();
                    // The result of the call replaces the nfeResultMsg1 created on the line above.
                    // What gets returned is the object the service call produced.
                    Retorno = nfeAutorizacaoMS.nfeAutorizacaoLote(nFeResult);
                    // Only the first child of the reply is returned. If Any is null or empty, the
                    // exception raised here is caught and becomes an error node.
                    return Retorno.Any[0];
                }
                else
                {
                    MSHOMRecepcao.nfeResultMsg nFeResult = new MSHOMRecepcao.nfeResultMsg();
                    nFeResult.Any = new XmlNode[1];
                    nFeResult.Any[0] = (XmlNode)xmlremessa.DocumentElement;
                    MSHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoMS = new MSHOMRecepcao.NFeAutorizacao4();
                    // Same certificate requirement as the production branch, because this
                    // homologation client is also a fresh instance.
                    nfeAutorizacaoMS.ClientCertificates.Add(Program.Certificado);
                    MSHOMRecepcao.nfeResultMsg1 Retorno = new MSHOMRecepcao.nfeResultMsg1();
                    Retorno = nfeAutorizacaoMS.nfeAutorizacaoLote(nFeResult);
                    return Retorno.Any[0];
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Four-way choice over the MT clients. Like EnviaAM, the generated class is spelled
        /// NfeAutorizacao4, so type names differ from most other services.
        /// </summary>
        public override XmlNode EnviaMT(XmlDocument xmlremessa)
        {
            try
            {
                // Same exact-match rule on "65" as the other split services. Every other model
                // uses the MTPRORecepcao or MTHOMRecepcao clients.
                if (Program.Modelo == "65")
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        MTPRONFCERecepcao.NfeAutorizacao4 nfeAutorizacaoMTNFe = new MTPRONFCERecepcao.NfeAutorizacao4();
                        nfeAutorizacaoMTNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoMTNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        MTHOMNFCERecepcao.NfeAutorizacao4 nfeAutorizacaoMTNFe = new MTHOMNFCERecepcao.NfeAutorizacao4();
                        nfeAutorizacaoMTNFe.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoMTNFe.nfeAutorizacaoLote(xmlremessa);
                    }
                }
                else
                {
                    if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                    {
                        MTPRORecepcao.NfeAutorizacao4 nfeAutorizacaoMT = new MTPRORecepcao.NfeAutorizacao4();
                        nfeAutorizacaoMT.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoMT.nfeAutorizacaoLote(xmlremessa);
                    }
                    else
                    {
                        MTHOMRecepcao.NfeAutorizacao4 nfeAutorizacaoMT = new MTHOMRecepcao.NfeAutorizacao4();
                        nfeAutorizacaoMT.ClientCertificates.Add(Program.Certificado);
                        return (XmlNode)nfeAutorizacaoMT.nfeAutorizacaoLote(xmlremessa);
                    }
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Environment-only choice between the GOPRORecepcao and GOHOMRecepcao clients, with the
        /// same certificate step and error conversion.
        /// </summary>
        public override XmlNode EnviaGO(XmlDocument xmlremessa)
        {
            try
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")//PRODUCAO
                {
                    GOPRORecepcao.NFeAutorizacao4 nfeAutorizacaoGO = new GOPRORecepcao.NFeAutorizacao4();
                    nfeAutorizacaoGO.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoGO.nfeAutorizacaoLote(xmlremessa);
                }
                else
                {
                    GOHOMRecepcao.NFeAutorizacao4 nfeAutorizacaoGO = new GOHOMRecepcao.NFeAutorizacao4();
                    nfeAutorizacaoGO.ClientCertificates.Add(Program.Certificado);
                    return (XmlNode)nfeAutorizacaoGO.nfeAutorizacaoLote(xmlremessa);
                }
            }
            catch (Exception Erro)
            {
                return GeraRetornoErro(Erro.Message);
            }
        }
        /// <summary>
        /// Builds a retEnviNFe node that reports a local failure in the same shape as a service
        /// reply, so callers can handle both the same way. It needs Program.Config.Ambiente to have
        /// at least one character and Program.Config.UF to have at least two. It also needs
        /// PastaXMLRetorno to point at a writable folder, because this method is called from catch
        /// blocks and its own exceptions are not caught here.
        /// </summary>
        private XmlNode GeraRetornoErro(String msgErro)
        {
            // Fills a TRetEnviNFe object, then uses its GeraXml method to turn it into XML, so the
            // node structure matches what that class produces.
            TRetEnviNFe retorno = new TRetEnviNFe();
            //Preenche os dados para retorno
            retorno.tpAmb = Program.Config.Ambiente.Substring(0, 1);
            // Fixed values: verAplic "1.00", cStat "404", and versao "4.00" below. Only xMotivo,
            // tpAmb, cUF and dhRecbto vary between calls.
            retorno.verAplic = "1.00";
            retorno.cStat = "404";
            // The exception message goes into xMotivo as it is.
            retorno.xMotivo = msgErro;
            // Only the first two characters of the configured UF are used. A shorter UF string
            // makes Substring throw.
            retorno.cUF = Program.Config.UF.Substring(0, 2);
            // Builds the local time as yyyy-MM-ddTHH:mm:ss plus the local offset, for example
            // 2024-03-05T14:07:09-03:00.
            retorno.dhRecbto = DateTime.Now.Year.ToString("D4") + "-" +
                DateTime.Now.Month.ToString("D2") + "-" +
                DateTime.Now.Day.ToString("D2") + "T" +
                DateTime.Now.Hour.ToString("D2") + ":" +
                DateTime.Now.Minute.ToString("D2") + ":" +
                DateTime.Now.Second.ToString("D2") +
                DateTime.Now.ToString("zzz");

            // The version attribute is set separately from verAplic above.
            retorno.versao = "4.00";

            //Pega o XML e gera o no XML do retorno
            string pastaRetorno = Program.Config.PastaXMLRetorno + "\\" + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") + DateTime.Now.Second.ToString("D2") + DateTime.Now.Millisecond.ToString("D3") + ".xml";
            // The temporary file name comes from the time of day down to the millisecond. For
            // example, 14:07:09.042 gives "140709042.xml" inside PastaXMLRetorno. The first
            // retEnviNFe element is then taken from the XML that GeraXml returns for that path.
            XmlNode retorno1 = retorno.GeraXml(pastaRetorno).GetElementsByTagName("retEnviNFe")[0];

            //Deleta o arquivo se gerado
            File.Delete(pastaRetorno);

            // The file has just been deleted, but the returned node belongs to the in-memory XML
            // from GeraXml, so it can still be read after the deletion.
            return retorno1;
        }
    }
}
