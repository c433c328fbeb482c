/*
 * Sends a prepared batch-result query, given as an XmlDocument, to a generated SOAP proxy and
 * hands back the reply node without reading it. Each override fixes one group of proxies. Several
 * then split on Program.Modelo, and every path splits on the first character of
 * Program.Config.Ambiente, so each call reaches exactly one proxy. Program.Config, Program.Modelo
 * and Program.Certificado are read at call time, so they must be set before any override runs, and
 * a change takes effect on the next call. Nothing here catches exceptions, so faults raised by a
 * proxy reach the caller unchanged.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Connect
{
    /// <summary>
    /// Each override sends an already-built batch-result query to one state's or shared service and
    /// returns the reply node; the environment and model checks are repeated in every method.
    /// </summary>
    class ClassRetRecepcao : ClassBase
    {
        /// <summary>
        /// Ambiente is read by its first character only; "1" selects the production proxy and any
        /// other leading character falls to the test proxy, so a value such as "12" still counts as
        /// production.
        /// </summary>
        public override XmlNode EnviaSVCAN(XmlDocument xmlremessa)
        {
            // Substring(0, 1) throws if Ambiente is empty, so the setting must hold at least one
            // character before any query is sent.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                // Typed as XmlNode to match the override's return type; the proxy's result is
                // assigned to it as is.
                XmlNode retorno;
                // Each branch names its own proxy type, so the create, attach and call steps are
                // written out separately for every target; the proxy lives only for this call.
                SVCANPRORetAutorizacao.NFeRetAutorizacao4 VerWS = new SVCANPRORetAutorizacao.NFeRetAutorizacao4();
                // Every proxy is created fresh per call and needs the company certificate attached
                // before the request, since the service authenticates the client by that
                // certificate.
                VerWS.ClientCertificates.Add(Program.Certificado);

                // The call blocks until the service replies or the proxy throws, and the document
                // is passed whole rather than wrapped as in the MS override.
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                // No status inside the reply is checked here, so a rejection from the service
                // still returns normally and the caller must read the result.
                return retorno;
            }
            else
            {
                XmlNode retorno;
                // Any Ambiente whose first character is not "1" lands on this test proxy, so "2"
                // and "0" are treated the same.
                SVCANHOMRetAutorizacao.NFeRetAutorizacao4 VerWS = new SVCANHOMRetAutorizacao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);
                // The document goes out exactly as in the production branch; only the proxy type
                // differs.
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                return retorno;
            }
        }

        /// <summary>
        /// No Program.Modelo check is made here, so model "65" and every other model reach the same
        /// two proxies, picked only by Ambiente.
        /// </summary>
        public override XmlNode EnviaSVAN(XmlDocument xmlremessa)
        {
            // A null Ambiente throws NullReferenceException here and an empty one throws
            // ArgumentOutOfRangeException, both before any proxy is created.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                XmlNode retorno;
                // This namespace ends in RetRecepcao where the SVCAN one ends in RetAutorizacao,
                // but both expose an NFeRetAutorizacao4 class with the same nfeRetAutorizacaoLote
                // call.
                SVANPRORetRecepcao.NFeRetAutorizacao4 VerWS = new SVANPRORetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);

                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                return retorno;
            }
            else
            {
                XmlNode retorno;
                // Test counterpart of the proxy above, reached when Ambiente starts with anything
                // other than "1".
                SVANHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new SVANHOMRetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                return retorno;
            }
        }

        /// <summary>
        /// For this service and for MG, SP, PR, RS and MT, model "65" goes to a separate set of
        /// proxies; any other model value, including null, uses the default set.
        /// </summary>
        public override XmlNode EnviaSVRS(XmlDocument xmlremessa)
        {
            // The comparison is exact ordinal string equality, so "65 " with a trailing space, or
            // a null Modelo, falls to the default proxies in the else branch.
            if (Program.Modelo == "65")
            {
                // The Ambiente check sits inside each model branch, giving four possible proxies;
                // for example Modelo "65" with Ambiente "2" reaches SVRSHOMNFCERetRecepcao.
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    SVRSPRONFCERetRecepcao.NFeRetAutorizacao4 VerWS = new SVRSPRONFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    SVRSHOMNFCERetRecepcao.NFeRetAutorizacao4 VerWS = new SVRSHOMNFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
            else
            {
                // Default-model branch: with Modelo "55" and Ambiente "1", say, the query goes to
                // SVRSPRORetRecepcao.
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    SVRSPRORetRecepcao.NFeRetAutorizacao4 VerWS = new SVRSPRORetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    SVRSHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new SVRSHOMRetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
        }

        /// <summary>
        /// The AM proxies are the Soap-suffixed class, unlike the other states, so the type name
        /// differs even though the call shape is the same.
        /// </summary>
        public override XmlNode EnviaAM(XmlDocument xmlremessa)
        {
            // AM has no model split, so only Ambiente chooses between the two Soap-suffixed
            // proxies.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                XmlNode retorno;
                AMPRORetRecepcao.NfeRetAutorizacao4Soap VerWS = new AMPRORetRecepcao.NfeRetAutorizacao4Soap();
                VerWS.ClientCertificates.Add(Program.Certificado);

                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                return retorno;
            }
            else
            {
                XmlNode retorno;
                AMHOMRetRecepcao.NfeRetAutorizacao4Soap VerWS = new AMHOMRetRecepcao.NfeRetAutorizacao4Soap();
                VerWS.ClientCertificates.Add(Program.Certificado);
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                return retorno;
            }
        }

        /// <summary>
        /// CE has no model split. Its production proxy comes from a namespace ending in
        /// RetAutorizacao while the test one ends in RetRecepcao, so the two branches differ by
        /// more than the PRO and HOM part of the name.
        /// </summary>
        public override XmlNode EnviaCE(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                XmlNode retorno;
                CEPRORetAutorizacao.NFeRetAutorizacao4 VerWS = new CEPRORetAutorizacao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);

                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                return retorno;
            }
            else
            {
                XmlNode retorno;
                CEHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new CEHOMRetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                return retorno;
            }
        }

        /// <summary>
        /// PE, like BA, GO, CE, AM, SVAN and SVCAN, ignores Program.Modelo and switches only on
        /// Ambiente.
        /// </summary>
        public override XmlNode EnviaPE(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                XmlNode retorno;
                PEPRORetRecepcao.NFeRetAutorizacao4 VerWS = new PEPRORetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);

                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                return retorno;
            }
            else
            {
                XmlNode retorno;
                PEHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new PEHOMRetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                return retorno;
            }
        }

        /// <summary>
        /// BA follows the same two-way pattern as PE: the first character of Ambiente picks the
        /// proxy, the document is sent unchanged and the reply node is returned.
        /// </summary>
        public override XmlNode EnviaBA(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                XmlNode retorno;
                BAPRORetRecepcao.NFeRetAutorizacao4 VerWS = new BAPRORetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);

                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                return retorno;
            }
            else
            {
                XmlNode retorno;
                BAHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new BAHOMRetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                return retorno;
            }
        }

        /// <summary>
        /// MG picks among four proxies: model "65" selects the NFCE-named pair and Ambiente then
        /// picks within it, so Modelo "65" with Ambiente "1" reaches MGPRONFCERetRecepcao.
        /// </summary>
        public override XmlNode EnviaMG(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    MGPRONFCERetRecepcao.NFeRetAutorizacao4 VerWS = new MGPRONFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    MGHOMNFCERetRecepcao.NFeRetAutorizacao4 VerWS = new MGHOMNFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
            else
            {
                // Any model other than exactly "65" reaches this branch, so this pair serves every
                // remaining model value.
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    MGPRORetRecepcao.NFeRetAutorizacao4 VerWS = new MGPRORetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    MGHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new MGHOMRetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
        }

        /// <summary>
        /// SP repeats the MG shape, model first and then Ambiente, four proxies in all, with the
        /// reply node returned unread on every path.
        /// </summary>
        public override XmlNode EnviaSP(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    SPPRONFCERetRecepcao.NFeRetAutorizacao4 VerWS = new SPPRONFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    SPHOMNFCERetRecepcao.NFeRetAutorizacao4 VerWS = new SPHOMNFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
            else
            {
                // For example, Modelo "55" with Ambiente "2" reaches SPHOMRetRecepcao in this
                // branch.
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    SPPRORetRecepcao.NFeRetAutorizacao4 VerWS = new SPPRORetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    SPHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new SPHOMRetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
        }

        /// <summary>
        /// PR has the same four-way split, but the test proxy for model "65" lives in a namespace
        /// ending in RetAutorizacao, unlike the other three PR proxies.
        /// </summary>
        public override XmlNode EnviaPR(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    PRPRONFCERetRecepcao.NFeRetAutorizacao4 VerWS = new PRPRONFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    // Because this namespace ends in RetAutorizacao, a text search for the PR
                    // RetRecepcao proxies misses this one.
                    PRHOMNFCERetAutorizacao.NFeRetAutorizacao4 VerWS = new PRHOMNFCERetAutorizacao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
            else
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    PRPRORetRecepcao.NFeRetAutorizacao4 VerWS = new PRPRORetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    PRHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new PRHOMRetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
        }

        /// <summary>
        /// RS uses the same four-way split as MG, SP and PR: Program.Modelo is read once, then
        /// Ambiente is read once inside the chosen branch.
        /// </summary>
        public override XmlNode EnviaRS(XmlDocument xmlremessa)
        {
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    RSPRONFCERetRecepcao.NFeRetAutorizacao4 VerWS = new RSPRONFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    RSHOMNFCERetRecepcao.NFeRetAutorizacao4 VerWS = new RSHOMNFCERetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
            else
            {
                // Default-model branch for RS; the test proxy below is reached for, say, Ambiente
                // "2" with any model other than "65".
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    RSPRORetRecepcao.NFeRetAutorizacao4 VerWS = new RSPRORetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    RSHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new RSHOMRetRecepcao.NFeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
        }

        /// <summary>
        /// MS wraps the request in an nfeDadosMsg whose Any array carries the root element, and
        /// unwraps the reply the same way, instead of passing the XmlDocument directly.
        /// </summary>
        public override XmlNode EnviaMS(XmlDocument xmlremessa)
        {
            // MS has no model split; only Ambiente picks between the two wrapped-message proxies.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                // The message wrapper is built first because the proxy call takes this object, not
                // the XmlDocument.
                MSPRORetRecepcao.nfeDadosMsg vdadosmsg = new MSPRORetRecepcao.nfeDadosMsg();
                // Any is given exactly one slot because the service takes a single root element
                // per message.
                vdadosmsg.Any = new XmlNode[1];
                // The root element itself is placed in the slot; if the document has no root,
                // DocumentElement is null and the slot holds null.
                vdadosmsg.Any[0] = xmlremessa.DocumentElement;

                MSPRORetRecepcao.NFeRetAutorizacao4 VerWS = new MSPRORetRecepcao.NFeRetAutorizacao4();
                // The certificate is attached after the wrapper is built. Their relative order
                // does not matter, only that both come before the call.
                VerWS.ClientCertificates.Add(Program.Certificado);

                MSPRORetRecepcao.nfeResultMsg retorno = new MSPRORetRecepcao.nfeResultMsg();
                // The reply comes back as an nfeResultMsg rather than an XmlNode, which is why its
                // Any array is unwrapped before returning.
                retorno = VerWS.nfeRetAutorizacaoLote(vdadosmsg);
                // Only the first element of the reply's Any array is returned; the call throws if
                // the reply has no elements.
                return (retorno.Any[0]);

            }
            else
            {
                MSHOMRetRecepcao.nfeDadosMsg vdadosmsg = new MSHOMRetRecepcao.nfeDadosMsg();
                vdadosmsg.Any = new XmlNode[1];
                // The test branch builds the same one-slot wrapper from its own namespace's
                // nfeDadosMsg; the two wrapper types are distinct, so one cannot be passed to the
                // other proxy.
                vdadosmsg.Any[0] = xmlremessa.DocumentElement;

                MSHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new MSHOMRetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);

                MSHOMRetRecepcao.nfeResultMsg retorno = new MSHOMRetRecepcao.nfeResultMsg();
                retorno = VerWS.nfeRetAutorizacaoLote(vdadosmsg);
                // A reply whose Any is null throws NullReferenceException here instead of
                // returning.
                return (retorno.Any[0]);

            }
        }

        /// <summary>
        /// MT proxies use the NfeRetAutorizacao4 spelling with a capital N and lowercase f, so this
        /// casing must be kept when editing these lines.
        /// </summary>
        public override XmlNode EnviaMT(XmlDocument xmlremessa)
        {
            // For MT, Modelo is again compared exactly with "65", so the four proxies here follow
            // the same routing as MG.
            if (Program.Modelo == "65")
            {
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    MTPRONFCERetRecepcao.NfeRetAutorizacao4 VerWS = new MTPRONFCERetRecepcao.NfeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    MTHOMNFCERetRecepcao.NfeRetAutorizacao4 VerWS = new MTHOMNFCERetRecepcao.NfeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
            else
            {
                // Every model other than "65" goes to the pair below; for example, Ambiente "1"
                // reaches MTPRORetRecepcao.
                if (Program.Config.Ambiente.Substring(0, 1) == "1")
                {
                    XmlNode retorno;
                    MTPRORetRecepcao.NfeRetAutorizacao4 VerWS = new MTPRORetRecepcao.NfeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);

                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                    return retorno;
                }
                else
                {
                    XmlNode retorno;
                    MTHOMRetRecepcao.NfeRetAutorizacao4 VerWS = new MTHOMRetRecepcao.NfeRetAutorizacao4();
                    VerWS.ClientCertificates.Add(Program.Certificado);
                    retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                    return retorno;
                }
            }
        }

        /// <summary>
        /// GO ends the list with the plain two-way pattern: no model split, only the first
        /// character of Ambiente, and the document sent as is.
        /// </summary>
        public override XmlNode EnviaGO(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                XmlNode retorno;
                GOPRORetRecepcao.NFeRetAutorizacao4 VerWS = new GOPRORetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);

                // Nothing is retried: if the proxy throws, the exception leaves this method and no
                // other proxy is tried.
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);

                return retorno;
            }
            else
            {
                XmlNode retorno;
                GOHOMRetRecepcao.NFeRetAutorizacao4 VerWS = new GOHOMRetRecepcao.NFeRetAutorizacao4();
                VerWS.ClientCertificates.Add(Program.Certificado);
                retorno = VerWS.nfeRetAutorizacaoLote(xmlremessa);
                return retorno;
            }
        }
    }
}
