namespace untClasseEnviNFe {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
    [System.Xml.Serialization.XmlRootAttribute("enviNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public class TEnviNFe : untClasseBase.TObjetoBase {

        internal string fidLote;

        internal string findSinc;

        internal TNFe[] fnFe;

        internal string fversao;

        internal System.Xml.XmlDocument RecriaXML(string Arquivo)
        {
            Elrevia.Vcl.TStringList XMLCorrigido;
            int I;
            int maxI;
            System.Xml.XmlDocument XMLCorrigido2;
            System.Xml.XmlDocument RetXML;

            System.Xml.XmlTextWriter XMLDoCte = new System.Xml.XmlTextWriter(Arquivo, (new System.Text.UTF8Encoding()));

            XMLDoCte.Formatting = System.Xml.Formatting.Indented;

            System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            Serializer.Serialize(XMLDoCte, this);
            XMLDoCte.Close();

            XMLCorrigido = new Elrevia.Vcl.TStringList();
            XMLCorrigido.LoadFromFile(Arquivo);

            for (I = 0, maxI = XMLCorrigido.Count - 1; I <= maxI; I++)
            {
                if (Elrevia.Vcl.Units.SysUtils.Trim(XMLCorrigido[I]) == "<NFe>")
                {
                    XMLCorrigido[I] = (XMLCorrigido[I].Substring(0, ((XMLCorrigido[I]?.Length ?? 0) - 1))) + " xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                };
            };
            XMLCorrigido.SaveToFile(Arquivo);
            XMLCorrigido.Free();

            XMLCorrigido2 = new System.Xml.XmlDocument();
            XMLCorrigido2.Load(Arquivo);
            XMLCorrigido2.DocumentElement.Attributes.RemoveNamedItem("xmlns:xsi");
            XMLCorrigido2.DocumentElement.Attributes.RemoveNamedItem("xmlns:xsd");
            XMLCorrigido2.Save(Arquivo);
            Elrevia.Delphi.TObjectHelper.Free(XMLCorrigido2);

            RetXML = new System.Xml.XmlDocument();
            RetXML.Load(Arquivo);
            Elrevia.Delphi.TObjectHelper.Free(Serializer);
            Elrevia.Delphi.TObjectHelper.Free(XMLDoCte);

            return RetXML;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
        public string idLote
        {
            get
            {
                return this.fidLote;
            }
            set
            {
                this.fidLote = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
        public string indSinc
        {
            get
            {
                return this.findSinc;
            }
            set
            {
                this.findSinc = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NFe"), System.ComponentModel.Browsable(false)]
        public TNFe[] NFe
        {
            get
            {
                return this.fnFe;
            }
            set
            {
                this.fnFe = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token"), System.ComponentModel.Browsable(false)]
        public string versao
        {
            get
            {
                return this.fversao;
            }
            set
            {
                this.fversao = value;
            }
        }

        public void SetaOcorNFe (int Tam)
        {
            TNFe[] aOcorO = this.fnFe;

            int TamNovo = Tam;
            if (Tam < 0)
            {
                TamNovo = 0;
            };
            TNFe[] aOcorN = new TNFe[TamNovo];

            if ((Tam > 0) && (aOcorO != null))
            {
                int QtdCopia = aOcorO.Length;
                if (QtdCopia > Tam)
                {
                    QtdCopia = Tam;
                };
                if (QtdCopia > 0)
                {
                    System.Array.Copy(aOcorO, aOcorN, QtdCopia);
                };
            };
            this.fnFe = aOcorN;

            for (int I = 0; I <= Tam - 1; I++)
            {
                NFe[I] = NFe[I] ?? new TNFe();
            };
        }

        public override void ValidaXML(System.Xml.XmlDocument XML)
        {
            int I;
            int maxI;
            System.Xml.XmlNodeList V;
            System.Xml.XmlElement E;

            System.Xml.XmlTextWriter XMLDoCte;

            for (I = 0, maxI = XML.GetElementsByTagName("NFe").Count - 1; I <= maxI; I++)
            {
                V = XML.GetElementsByTagName("infNFe");

                E = ((System.Xml.XmlElement)(V.Item(I)));

                XML = this.AssinarNotas(XML, E.GetAttribute("Id"), I);
            };

            if (XML.BaseURI.Substring(7, 1) == "/")
            {
                XMLDoCte = new System.Xml.XmlTextWriter(new System.Uri(XML.BaseURI).LocalPath, (new System.Text.UTF8Encoding()));
            }
            else
            {
                XMLDoCte = new System.Xml.XmlTextWriter(XML.BaseURI.Substring(5), (new System.Text.UTF8Encoding()));
            };
            XML.WriteTo(XMLDoCte);
            XMLDoCte.Close();

            base.ValidaXML(XML);
        }

        public System.Xml.XmlDocument AssinarNotas(System.Xml.XmlDocument XML, string cNF, int I)
        {
            untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
            Config = ((untClasseConfig.TConfig)(Config.GerarObjeto()));

            TEnviNFe ClasseEnviaNfe = new TEnviNFe();


            ClasseEnviaNfe = ((TEnviNFe)(ClasseEnviaNfe.GerarObjeto(XML)));

            if (Config.GetTipoEmissao().Substring(0, 1) == "2")
            {
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/contingencia";

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/nfe";

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
            }
            else if (Config.GetTipoEmissao().Substring(0, 1) == "9")
            {
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/contingencia";

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/nfce";

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
            }
            else if (Config.GetTipoEmissao().Substring(0, 1) == "4")
            {
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/contingencia";

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/epec";

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
            }
            else
            {
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/" + ClasseEnviaNfe.NFe[I].infNFe.ide.dhEmi.Substring(0, 4);

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/" + ClasseEnviaNfe.NFe[I].infNFe.ide.dhEmi.Substring(5, 2);

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "/" + ClasseEnviaNfe.NFe[I].infNFe.ide.dhEmi.Substring(8, 2);

                if (Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa) == false)
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
            };

            System.Security.Cryptography.Xml.Reference Reference = new System.Security.Cryptography.Xml.Reference();

            Reference.Uri = "#" + cNF;

            Reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigEnvelopedSignatureTransform());
            Reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigC14NTransform());

            System.Xml.XmlTextWriter XMLDoCte = new System.Xml.XmlTextWriter(Config.PastaXMLRemessa + "/" + cNF.Substring(3) + "-nfe.xml", (new System.Text.UTF8Encoding()));

            XML.DocumentElement.GetElementsByTagName("NFe").Item(I).WriteTo(XMLDoCte);

            XMLDoCte.Close();

            System.Xml.XmlDocument XML2 = new System.Xml.XmlDocument();


            XML2.Load(Config.PastaXMLRemessa + "/" + cNF.Substring(3) + "-nfe.xml");

            System.Security.Cryptography.Xml.SignedXml SignedXml = new System.Security.Cryptography.Xml.SignedXml(XML2);

            System.Xml.XmlTextReader XmlTextReader;

            System.String MinEcoQrCode;


            System.Security.Cryptography.Xml.KeyInfo KeyInfo = new System.Security.Cryptography.Xml.KeyInfo();

            KeyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(((System.Security.Cryptography.X509Certificates.X509Certificate)(Certificado))));

            SignedXml.SigningKey = Certificado.PrivateKey;

            SignedXml.AddReference(Reference);

            SignedXml.ComputeSignature();

            SignedXml.KeyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(((System.Security.Cryptography.X509Certificates.X509Certificate)(Certificado))));

            if (ClasseEnviaNfe.NFe[I].infNFe.ide.modelo == "65")
            {
                XML2 = new System.Xml.XmlDocument();
                XML2.LoadXml(SignedXml.GetXml().OuterXml);

                XML2.Save(Config.PastaXMLRemessa + "/tmpqr.xml");

                XmlTextReader = new System.Xml.XmlTextReader(Config.PastaXMLRemessa + "/tmpqr.xml");

                XmlTextReader.ReadToFollowing("DigestValue");
                XmlTextReader.Read();

                if (ClasseEnviaNfe.NFe[I].infNFe.dest != null)
                {
                    MinEcoQrCode = untQRCode.Units.untQRCode.GeraLinkQRCode(ClasseEnviaNfe.NFe[I].infNFe.Id, ClasseEnviaNfe.NFe[I].infNFe.ide.tpAmb, ClasseEnviaNfe.NFe[I].infNFe.dest.ItemElementName, ClasseEnviaNfe.NFe[I].infNFe.dest.Item, ClasseEnviaNfe.NFe[I].infNFe.ide.dhEmi, ClasseEnviaNfe.NFe[I].infNFe.total.ICMSTot.vNF, ClasseEnviaNfe.NFe[I].infNFe.total.ICMSTot.vICMS, System.Text.Encoding.UTF8.GetBytes(((System.String)(XmlTextReader.Value))));
                }
                else
                {
                    MinEcoQrCode = untQRCode.Units.untQRCode.GeraLinkQRCode(ClasseEnviaNfe.NFe[I].infNFe.Id, ClasseEnviaNfe.NFe[I].infNFe.ide.tpAmb, untClasseBase.TipoDocumento.tdNaoIdentificado, "", ClasseEnviaNfe.NFe[I].infNFe.ide.dhEmi, ClasseEnviaNfe.NFe[I].infNFe.total.ICMSTot.vNF, ClasseEnviaNfe.NFe[I].infNFe.total.ICMSTot.vICMS, System.Text.Encoding.UTF8.GetBytes(((System.String)(XmlTextReader.Value))));
                };
                Elrevia.Delphi.TObjectHelper.Free(XmlTextReader);
                Elrevia.Delphi.TObjectHelper.Free(XML2);

                Elrevia.Vcl.Units.SysUtils.DeleteFile(Config.PastaXMLRemessa + "/tmpqr.xml");

                ClasseEnviaNfe.NFe[I].infNFeSupl = new TNFeInfNFeSupl();
                ClasseEnviaNfe.NFe[I].infNFeSupl.qrCode = new TqrCodeCDATA();
                ClasseEnviaNfe.NFe[I].infNFeSupl.qrCode.Url = MinEcoQrCode;
                ClasseEnviaNfe.NFe[I].infNFeSupl.urlChave = Config.URLNFCeConsultaPublica;
                // The classes keep no Signature: the notes signed before this one get theirs back after RecriaXML.
                System.Xml.XmlNode[] Assinaturas = new System.Xml.XmlNode[I];
                for (int J = 0; J < I; J++)
                {
                    Assinaturas[J] = ((System.Xml.XmlElement)(XML.DocumentElement.GetElementsByTagName("NFe").Item(J)))["Signature", "http://www.w3.org/2000/09/xmldsig#"];
                };
                ClasseEnviaNfe.RecriaXML(new System.Uri(XML.BaseURI).LocalPath);
                XML.Load(new System.Uri(XML.BaseURI).LocalPath);
                for (int J = 0; J < I; J++)
                {
                    XML.DocumentElement.GetElementsByTagName("NFe").Item(J).AppendChild(XML.ImportNode(Assinaturas[J], true));
                };
            };

            XML.DocumentElement.GetElementsByTagName("NFe").Item(I).AppendChild(XML.ImportNode(SignedXml.GetXml(), true));

            Elrevia.Delphi.TObjectHelper.Free(XML2);


            System.Xml.XmlDocument Result = XML;

            XMLDoCte = new System.Xml.XmlTextWriter(Config.PastaXMLRemessa + "/" + cNF.Substring(3) + "-nfe.xml", (new System.Text.UTF8Encoding()));

            XML.DocumentElement.GetElementsByTagName("NFe").Item(I).WriteTo(XMLDoCte);

            XMLDoCte.Close();

            ClasseEnviaNfe.Free();
            Elrevia.Delphi.TObjectHelper.Free(SignedXml);
            Elrevia.Delphi.TObjectHelper.Free(Reference);
            Config.Free();

            return Result;
        }

        public System.Security.Cryptography.RSACryptoServiceProvider LerDispositivo (System.Security.Cryptography.RSACryptoServiceProvider key, string PIN)
        {
            var cspParams = new System.Security.Cryptography.CspParameters(key.CspKeyContainerInfo.ProviderType, key.CspKeyContainerInfo.ProviderName);


            var passwdSecure = new System.Security.SecureString();

            for (int I = 1; I <= (PIN?.Length ?? 0); I++)
            {
                passwdSecure.AppendChar(PIN[I - 1]);
            };

            cspParams.ProviderName = key.CspKeyContainerInfo.ProviderName;

            cspParams.ProviderType = key.CspKeyContainerInfo.ProviderType;

            if (key.CspKeyContainerInfo.KeyNumber == System.Security.Cryptography.KeyNumber.Exchange)
            {
                cspParams.KeyNumber = 1;
            }
            else
            {
                cspParams.KeyNumber = 2;
            };

            cspParams.KeyContainerName = key.CspKeyContainerInfo.KeyContainerName;

            cspParams.KeyPassword = passwdSecure;

            cspParams.Flags = System.Security.Cryptography.CspProviderFlags.NoPrompt;


            System.Security.Cryptography.RSACryptoServiceProvider AsymmetricProvider;

            AsymmetricProvider = new System.Security.Cryptography.RSACryptoServiceProvider(cspParams);

            return AsymmetricProvider;
        }
    }
}
