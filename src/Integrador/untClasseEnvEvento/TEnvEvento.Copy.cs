/*
 * Signs each event of an envEvento document and writes the result to disk before the base
 * validation runs. ValidaXML walks the evento elements in order and passes each index with the Id
 * of the matching infEvento to AssinarEventos. AssinarEventos saves that event under a folder tree
 * below the configured PastaXMLRemessa and signs the saved copy with Certificado. It then appends
 * the Signature to the same evento in the live document and overwrites the saved file with the
 * signed event. Once every event is signed, the whole document is written to a path cut from its
 * BaseURI and handed to base.ValidaXML, while SetaOcorEvento resizes the evento array.
 */
using System.Xml.Serialization;
using System.Xml;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using Elrevia.Vcl.Units;
using untClasseBase;
using untClasseConfig;
namespace untClasseEnvEvento
{
    /// <summary>
    /// Serialized as the envEvento root in the portalfiscal NF-e namespace, so both the root name
    /// and the namespace must match what callers deserialize.
    /// </summary>
    [Elrevia.Delphi.TUnitName("untClasseEnvEvento"), System.Xml.Serialization.XmlType(Namespace="http://www.portalfiscal.inf.br/nfe"), Serializable, System.Diagnostics.DebuggerStepThrough, System.ComponentModel.DesignerCategory("code"), System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038"), XmlRoot("envEvento", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class TEnvEvento : TObjetoBase
    {
         /// <summary>
         /// Backing fields read and written directly by the properties below.
         /// </summary>
         internal string fidLote;
         internal TEvento[] fevento;
         internal string fversao;
        
        /// <summary>
        /// Resizes evento to Tam slots, keeping the first min(old length, Tam) entries in order;
        /// with 3 entries and Tam 5, slots 0-2 are kept and 3-4 are null, with Tam 2 only the first
        /// two survive.
        /// </summary>
        public void  SetaOcorEvento (int Tam)
        {
            
            // The old array must be captured before fevento is replaced below, otherwise there
            // would be nothing left to copy from.
            TEvento[] xevento = evento;
            
            
            int itam;
            // A negative size is clamped to an empty array rather than letting the array
            // allocation fail.
            if (Tam < 0)
            {
                itam = 0;
            }
            else
            {
                itam = Tam;
            }
            fevento = new TEvento[itam];
            TEvento[] Nevento = fevento;
            // Copying is skipped for an empty target or when no array existed yet.
            if (Tam > 0 && xevento != null)
            {
                int XTam;
                if (xevento.Length > Tam)
                {
                    XTam = Tam;
                }
                else
                {
                    XTam = xevento.Length;
                }
                if (XTam > 0)
                {
                    Array.Copy(xevento, Nevento, XTam);
                }
            }
            
            
        }
        
        /// <summary>
        /// Signing has to happen before the file write and the base call, so that both see the
        /// document with every Signature element appended.
        /// </summary>
        public override void  ValidaXML (XmlDocument XML)
        {
            
            int J = 0;
            // F is the last evento index; with no evento elements the loop below is skipped and
            // the document is written unsigned.
            int F = XML.GetElementsByTagName("evento").Count - 1;
            int I = J;
            XmlNodeList ofinfEvento;
            XmlElement ofeinfEvento;
            if (F >= I)
            {
                F++;
                do
                {
                    // The I-th infEvento is assumed to belong to the I-th evento, since only its
                    // Id is used to build the signature reference for that event.
                    ofinfEvento = XML.GetElementsByTagName("infEvento");
                    ofeinfEvento = (XmlElement)ofinfEvento.Item(I);
                    // AssinarEventos returns the same document it was given, so the reassignment
                    // keeps XML pointing at the now-signed tree.
                    XML = AssinarEventos(XML, ofeinfEvento.GetAttribute("Id"), I);
                    I++;
                }
                while (I != F);
            }
            XmlTextWriter XMLWr;
            // The output path is a slice of BaseURI whose start offset (9 or 6) depends on whether
            // the helper's one-character slice at 8 compares equal to "/".
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(XML.BaseURI, 8, 1), "/") == 0)
            {
                XMLWr = new XmlTextWriter(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(XML.BaseURI, 9, XML.BaseURI?.Length ?? 0), new System.Text.UTF8Encoding(false));
            }
            else
            {
                XMLWr = new XmlTextWriter(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(XML.BaseURI, 6, XML.BaseURI?.Length ?? 0), new System.Text.UTF8Encoding(false));
            }
            
            XML.WriteTo(XMLWr);
            XMLWr.Close();
            base.ValidaXML(XML);
        }
        
        /// <summary>
        /// Returns XML itself with a Signature element appended under its I-th evento, and leaves a
        /// signed copy of that event on disk.
        /// </summary>
        public XmlDocument AssinarEventos (XmlDocument XML, string Id, int I)
        {
            
            untClasseConfig.TConfig Configurador = new TConfig();
            {
                // Configurador is replaced by the object GerarObjeto returns, and PastaXMLRemessa
                // is extended on that object only; the same instance is freed before returning.
                Configurador = (TConfig)Configurador.GerarObjeto();
                TEnvEvento EnvEvento = new TEnvEvento();
                {
                    // The document is read back into a TEnvEvento so that the I-th event's
                    // dhEvento and tpEvento can be read as typed values.
                    EnvEvento = (TEnvEvento)EnvEvento.GerarObjeto(XML);
                    // Three nested folders are cut from dhEvento, slices (1,4), (6,2) and (9,2),
                    // and each is created in turn so that its parent already exists.
                    Configurador.PastaXMLRemessa = Configurador.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(EnvEvento.evento[I].infEvento.dhEvento, 1, 4);
                    if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Configurador.PastaXMLRemessa))
                    {
                        Elrevia.Vcl.Units.SysUtils.CreateDir(Configurador.PastaXMLRemessa);
                    }
                    Configurador.PastaXMLRemessa = Configurador.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(EnvEvento.evento[I].infEvento.dhEvento, 6, 2);
                    if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Configurador.PastaXMLRemessa))
                    {
                        Elrevia.Vcl.Units.SysUtils.CreateDir(Configurador.PastaXMLRemessa);
                    }
                    Configurador.PastaXMLRemessa = Configurador.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(EnvEvento.evento[I].infEvento.dhEvento, 9, 2);
                    if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Configurador.PastaXMLRemessa))
                    {
                        Elrevia.Vcl.Units.SysUtils.CreateDir(Configurador.PastaXMLRemessa);
                    }
                    SignedXml XMLSign;
                    {
                        Reference Reference;
                        {
                            XmlDocument XMLEnt;
                            {
                                XmlTextWriter XMLEWr;
                                {
                                    System.String tpEvento;
                                    // Maps tpEvento to a file-name suffix; codes 110110, 110111,
                                    // 110130, 110131 and 110150 get their own suffix and every
                                    // other value falls back to "man".
                                    if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(EnvEvento.evento[I].infEvento.tpEvento, "110110") == 0)
                                    {
                                        tpEvento = "cce";
                                    }
                                    else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(EnvEvento.evento[I].infEvento.tpEvento, "110111") == 0)
                                    {
                                        tpEvento = "can";
                                    }
                                    else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(EnvEvento.evento[I].infEvento.tpEvento, "110130") == 0)
                                    {
                                        tpEvento = "cen";
                                    }
                                    else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(EnvEvento.evento[I].infEvento.tpEvento, "110131") == 0)
                                    {
                                        tpEvento = "ccn";
                                    }
                                    else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(EnvEvento.evento[I].infEvento.tpEvento, "110150") == 0)
                                    {
                                        tpEvento = "ait";
                                    }
                                    else
                                    {
                                        tpEvento = "man";
                                    }
                                    Reference = new Reference();
                                    {
                                        // Id must equal the Id attribute of the element to be
                                        // signed, since the reference resolves "#" plus that value
                                        // within the loaded event.
                                        Reference.Uri = "#" + Id;
                                        // The enveloped transform leaves the Signature element
                                        // itself out of the digest, and C14N canonicalizes the
                                        // event before hashing.
                                        Reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                                        Reference.AddTransform(new XmlDsigC14NTransform());
                                        // The file name is a slice of Id from position 3 onward,
                                        // plus "-", the suffix and ".xml"; the same path is
                                        // written, loaded and then overwritten.
                                        XMLEWr = new XmlTextWriter(Configurador.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Id, 3, Id?.Length ?? 0) + "-" + tpEvento + ".xml", new System.Text.UTF8Encoding(false));
                                        XML.DocumentElement.GetElementsByTagName("evento").Item(I).WriteTo(XMLEWr);
                                        XMLEWr.Close();
                                        XMLEnt = new XmlDocument();
                                        {
                                            XMLEnt.Load(Configurador.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Id, 3, Id?.Length ?? 0) + "-" + tpEvento + ".xml");
                                            // The signature is computed over the standalone copy
                                            // loaded from disk, not over the node inside the batch
                                            // document.
                                            XMLSign = new SignedXml(XMLEnt);
                                            {
                                                XMLSign.SigningKey = Certificado.PrivateKey;
                                                XMLSign.AddReference(Reference);
                                                XMLSign.ComputeSignature();
                                                // KeyInfo is added after ComputeSignature; it still
                                                // appears in GetXml because KeyInfo is not part of
                                                // the signed digest.
                                                XMLSign.KeyInfo.AddClause(new KeyInfoX509Data(Certificado));
                                                // ImportNode is required because the Signature
                                                // belongs to XMLEnt and cannot be appended to a node
                                                // of XML directly.
                                                XML.DocumentElement.GetElementsByTagName("evento").Item(I).AppendChild(XML.ImportNode(XMLSign.GetXml(), true));
                                                XMLEnt = XML;
                                                // Rewriting the same path replaces the unsigned copy
                                                // on disk with the event that now carries its
                                                // Signature.
                                                XMLEWr = new XmlTextWriter(Configurador.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Id, 3, Id?.Length ?? 0) + "-" + tpEvento + ".xml", new System.Text.UTF8Encoding(false));
                                                XML.DocumentElement.GetElementsByTagName("evento").Item(I).WriteTo(XMLEWr);
                                                XMLEWr.Close();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    Elrevia.Delphi.TObjectHelper.Free(XMLSign);
                    Elrevia.Delphi.TObjectHelper.Free(Reference);

                    XmlDocument result = XMLEnt;
                    Configurador.Free();
                    return result;
                }
            }
        }
        
        static TEnvEvento()
        {
            // Runs the type initializer of the unit class
            // untClasseEnvEvento.Units.untClasseEnvEvento before TEnvEvento is first used.
            RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
        }
        
        public TEnvEvento()
        {
        }
        
        /// <summary>
        /// Each array item is serialized as its own evento element with no wrapper element around
        /// them.
        /// </summary>
        [XmlElement("evento"), Browsable(false)]
        public TEvento[] evento
        {
            
            get
            {
                TEvento[] Result = this.fevento;
                return Result;
            }
            
            set
            {
                this.fevento = value;
            }
        }
        
        /// <summary>
        /// versao is serialized as an attribute of the root, not as a child element.
        /// </summary>
        [Browsable(false), XmlAttribute()]
        public string versao
        {
            
            get
            {
                string Result = this.fversao;
                return Result;
            }
            
            set
            {
                this.fversao = value;
            }
        }
        
        /// <summary>
        /// With no XML attribute, idLote is serialized as an idLote child element.
        /// </summary>
        [Browsable(false)]
        public string idLote
        {
            
            get
            {
                string Result = this.fidLote;
                return Result;
            }
            
            set
            {
                this.fidLote = value;
            }
        }
    }
    
}
