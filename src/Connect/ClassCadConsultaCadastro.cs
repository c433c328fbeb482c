/*
 * Implements ClassBase's routes for a registry lookup, passing the whole request document to a
 * CadConsultaCadastro4 proxy's consultaCadastro. Because this class is not ClassConsulta, Enviar
 * picks the route from the configured UF rather than from the request. Each available method
 * builds a new proxy per call and attaches Program.Certificado. It picks the PRO or HOM proxy by
 * whether the first character of Program.Config.Ambiente is "1". Routes with no proxy return null,
 * which Enviar reports as false.
 */
using System.Security.Authentication;
using System.Xml;

namespace Connect
{
    class ClassCadConsultaCadastro : ClassBase
    {
        /// <summary>
        /// SVAN and SVCAN have no service here, so tipoemissao "6" or a configured state code of 21
        /// always makes Enviar return false.
        /// </summary>
        public override XmlNode EnviaSVAN(XmlDocument xmlremessa)
        {
            return null;
        }

        public override XmlNode EnviaSVCAN(XmlDocument xmlremessa)
        {
            return null;
        }

        /// <summary>
        /// Only the PRO proxy exists for SVRS, so when Ambiente does not start with "1" the method
        /// returns null. Most state codes reach this through Enviar, and PE and BA also do when
        /// Program.Modelo is not "55".
        /// </summary>
        public override XmlNode EnviaSVRS(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                SVRSPROCadConsultaCadastro.CadConsultaCadastro4 ws = new SVRSPROCadConsultaCadastro.CadConsultaCadastro4();
                // The certificate is attached to this freshly created proxy right before the call;
                // no proxy is kept between calls.
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
            else
                return null;
        }

        /// <summary>
        /// AM, PE and MG have no service here; PE is reached only when Program.Modelo is "55", so
        /// other models for PE still get an answer through EnviaSVRS.
        /// </summary>
        public override XmlNode EnviaAM(XmlDocument xmlremessa)
        {
            return null;
        }
        
        public override XmlNode EnviaCE(XmlDocument xmlremessa)
        {
            // CE, like SVRS and RS, has only a PRO proxy, so any Ambiente not starting with "1"
            // returns null.
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                CEPROCadConsultaCadastro.CadConsultaCadastro4 ws = new CEPROCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
            else
                return null;
        }
        
        public override XmlNode EnviaPE(XmlDocument xmlremessa)
        {
            return null;
        }

        /// <summary>
        /// BA is reached only when Program.Modelo is "55"; other models go through EnviaSVRS
        /// instead, which has no HOM proxy.
        /// </summary>
        public override XmlNode EnviaBA(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                BAPROCadConsultaCadastro.CadConsultaCadastro4 ws = new BAPROCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
            else
            {
                BAHOMCadConsultaCadastro.CadConsultaCadastro4 ws = new BAHOMCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
        }
        
        public override XmlNode EnviaMG(XmlDocument xmlremessa)
        {
            return null;
        }

        /// <summary>
        /// SP, PR, MS, MT and GO have both proxies: Ambiente starting with "1" picks the PRO one,
        /// and anything else, "2" for example, picks the HOM one.
        /// </summary>
        public override XmlNode EnviaSP(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                SPPROCadConsultaCadastro.CadConsultaCadastro4 ws = new SPPROCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
            else
            {
                SPHOMCadConsultaCadastro.CadConsultaCadastro4 ws = new SPHOMCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
        }
                
        public override XmlNode EnviaPR(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                PRPROCadConsultaCadastro.CadConsultaCadastro4 ws = new PRPROCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);

                return ws.consultaCadastro(xmlremessa);
            }
            else
            {
                PRHOMCadConsultaCadastro.CadConsultaCadastro4 ws = new PRHOMCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
        }

        /// <summary>
        /// RS has only the PRO proxy; outside Ambiente "1" the result is null and Enviar returns
        /// false.
        /// </summary>
        public override XmlNode EnviaRS(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                RSPROCadConsultaCadastro.CadConsultaCadastro4 ws = new RSPROCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
            else
                return null;
        }

        public override XmlNode EnviaMS(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                MSPROCadConsultaCadastro.CadConsultaCadastro4 ws = new MSPROCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
            else
            {
                MSHOMCadConsultaCadastro.CadConsultaCadastro4 ws = new MSHOMCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
        }

        public override XmlNode EnviaMT(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                MTPROCadConsultaCadastro.CadConsultaCadastro4 ws = new MTPROCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
            else
            {
                MTHOMCadConsultaCadastro.CadConsultaCadastro4 ws = new MTHOMCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
        }

        /// <summary>
        /// GO follows the same two-proxy pattern as SP. Ambiente must hold at least one character,
        /// since Substring(0, 1) throws on an empty string.
        /// </summary>
        public override XmlNode EnviaGO(XmlDocument xmlremessa)
        {
            if (Program.Config.Ambiente.Substring(0, 1) == "1")
            {
                GOPROCadConsultaCadastro.CadConsultaCadastro4 ws = new GOPROCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
            else
            {
                GOHOMCadConsultaCadastro.CadConsultaCadastro4 ws = new GOHOMCadConsultaCadastro.CadConsultaCadastro4();
                ws.ClientCertificates.Add(Program.Certificado);
                return ws.consultaCadastro(xmlremessa);
            }
        }
    }
}
