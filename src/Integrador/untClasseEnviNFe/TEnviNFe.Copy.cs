using System;
using System.Xml.Serialization;
using System.Xml;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using untClasseBase;
using untClasseConfig;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace untClasseEnviNFe
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [Elrevia.Delphi.TUnitName("untClasseEnviNFe")]
    [XmlTypeAttribute(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRootAttribute("enviNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TEnviNFe : TObjetoBase
    {
        internal string fidLote;
        internal string findSinc;
        internal TNFe[] fnFe;
        internal string fversao;

        internal XmlDocument RecriaXML(string Arquivo)
        {
            TStringList ListaArquivo;
            XmlDocument docn;

            XmlTextWriter textWriter = new XmlTextWriter(@Arquivo, new System.Text.UTF8Encoding());
            textWriter.Formatting = Formatting.Indented;


            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(textWriter, this);
            textWriter.Close();

            ListaArquivo = new TStringList();
            ListaArquivo.LoadFromFile(Arquivo);

            for (int I = 0; I <= ListaArquivo.Count - 1; I++)
            {
                if ( Elrevia.Vcl.Units.SysUtils.Trim( ListaArquivo.get_Strings(I) ) == "<NFe>" )
                {
                    ListaArquivo.set_Strings(I, Elrevia.Delphi.Units.System.Copy(ListaArquivo.get_Strings(I), 0, ListaArquivo.get_Strings(I).Length - 1) + " xmlns=" + "\"http://www.portalfiscal.inf.br/nfe\"" + ">");
                }
            }

            ListaArquivo.SaveToFile(Arquivo);
            ListaArquivo.Free();
            XmlDocument docn1 = new XmlDocument();
            docn1.Load(Arquivo);
            docn1.DocumentElement.Attributes.RemoveNamedItem("xmlns:xsi");
            docn1.DocumentElement.Attributes.RemoveNamedItem("xmlns:xsd");
            docn1.Save(Arquivo);
            Elrevia.Delphi.TObjectHelper.Free(docn1);

            docn = new XmlDocument();
            docn.Load(Arquivo);
            Elrevia.Delphi.TObjectHelper.Free(serializer);
            Elrevia.Delphi.TObjectHelper.Free(textWriter);

            return docn;
        }

        [XmlElementAttribute(DataType = "token")]
        [System.ComponentModel.Browsable(false)]
        public string idLote
        {
            get
            {
                string result = this.fidLote;
                return result;
            }
            set
            {
                this.fidLote = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [XmlElementAttribute(DataType = "token")]
        public string indSinc
        {
            get
            {
                string result = this.findSinc;
                return result;
            }
            set
            {
                this.findSinc = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [XmlElementAttribute("NFe")]
        public TNFe[] NFe
        {
            get
            {
                TNFe[] result = this.fnFe;
                return result;
            }
            set
            {
                this.fnFe = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [XmlAttributeAttribute(DataType = "token")]
        public string versao
        {
            get
            {
                string result = this.fversao;
                return result;
            }
            set
            {
                this.fversao = value;
            }
        }

        public void SetaOcorNFe(int Tam)
        {
            TNFe[] NovasNotas = new TNFe[Tam < 0 ? 0 : Tam];
            if (Tam > 0 && this.fnFe != null)
            {
                int Quantidade = Math.Min(this.fnFe.Length, Tam);
                if (Quantidade > 0)
                {
                    Array.Copy(this.fnFe, NovasNotas, Quantidade);
                }
            }
            this.fnFe = NovasNotas;

            for (int I = 0; I <= Tam - 1; I++)
            {
                this.NFe[I] = this.NFe[I] ?? new TNFe();
            }
        }

        public override void ValidaXML(XmlDocument XML)
        {
            int TotalNotas = XML.GetElementsByTagName("NFe").Count;
            for (int I = 0; I <= TotalNotas - 1; I++)
            {
                XmlElement InfNFe = (XmlElement)XML.GetElementsByTagName("infNFe").Item(I);
                XML = this.AssinarNotas(XML, InfNFe.GetAttribute("Id"), I);
            }

            string CaminhoArquivo;
            if (Elrevia.Delphi.Units.System.Copy(XML.BaseURI, 8, 1) == "/")
            {
                CaminhoArquivo = Elrevia.Delphi.Units.System.Copy(XML.BaseURI, 9, int.MaxValue);
            }
            else
            {
                CaminhoArquivo = Elrevia.Delphi.Units.System.Copy(XML.BaseURI, 6, int.MaxValue);
            }

            XmlTextWriter textWriter = new XmlTextWriter(CaminhoArquivo, new System.Text.UTF8Encoding());
            XML.WriteTo(textWriter);
            textWriter.Close();
            base.ValidaXML(XML);
        }

        public XmlDocument AssinarNotas(XmlDocument XML, string cNF, int I)
        {
            TConfig Config = new TConfig();
            Config = (TConfig)Config.GerarObjeto();
            TEnviNFe EnviNFe = new TEnviNFe();
            EnviNFe = (TEnviNFe)EnviNFe.GerarObjeto(XML);

            string TipoEmissao = Elrevia.Delphi.Units.System.Copy(Config.GetTipoEmissao(), 1, 1);
            string[] SubPastas;
            if (TipoEmissao == "2")
            {
                SubPastas = new string[] { "contingencia", "nfe" };
            }
            else if (TipoEmissao == "9")
            {
                SubPastas = new string[] { "contingencia", "nfce" };
            }
            else if (TipoEmissao == "4")
            {
                SubPastas = new string[] { "contingencia", "epec" };
            }
            else
            {
                string DataEmissao = EnviNFe.NFe[I].infNFe.ide.dhEmi;
                SubPastas = new string[]
                {
                    Elrevia.Delphi.Units.System.Copy(DataEmissao, 1, 4),
                    Elrevia.Delphi.Units.System.Copy(DataEmissao, 6, 2),
                    Elrevia.Delphi.Units.System.Copy(DataEmissao, 9, 2)
                };
            }

            foreach (string SubPasta in SubPastas)
            {
                Config.PastaXMLRemessa = Config.PastaXMLRemessa + "\\" + SubPasta;
                if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(Config.PastaXMLRemessa))
                {
                    Elrevia.Vcl.Units.SysUtils.CreateDir(Config.PastaXMLRemessa);
                }
            }

            Reference Referencia = new Reference();
            Referencia.Uri = "#" + cNF;
            Referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            Referencia.AddTransform(new XmlDsigC14NTransform());

            string ArquivoNota = Config.PastaXMLRemessa + "\\" + Elrevia.Delphi.Units.System.Copy(cNF, 4, int.MaxValue) + "-nfe.xml";

            XmlTextWriter textWriter = new XmlTextWriter(ArquivoNota, new System.Text.UTF8Encoding());
            XML.DocumentElement.GetElementsByTagName("NFe").Item(I).WriteTo(textWriter);
            textWriter.Close();

            XmlDocument Nota = new XmlDocument();
            Nota.Load(ArquivoNota);

            SignedXml Assinatura = new SignedXml(Nota);
            Assinatura.SigningKey = Certificado.PrivateKey;
            Assinatura.AddReference(Referencia);
            Assinatura.ComputeSignature();
            Assinatura.KeyInfo.AddClause(new KeyInfoX509Data(Certificado));

            if (EnviNFe.NFe[I].infNFe.ide.modelo == "65")
            {
                string ArquivoQRCode = Config.PastaXMLRemessa + "\\tmpqr.xml";
                Nota = new XmlDocument();
                Nota.LoadXml(Assinatura.GetXml().OuterXml);
                Nota.Save(ArquivoQRCode);

                XmlTextReader Leitor = new XmlTextReader(ArquivoQRCode);
                Leitor.ReadToFollowing("DigestValue");
                Leitor.Read();

                TNFe NotaAtual = EnviNFe.NFe[I];
                string LinkQRCode;
                if (NotaAtual.infNFe.dest != null)
                {
                    LinkQRCode = untQRCode.Units.untQRCode.GeraLinkQRCode(NotaAtual.infNFe.Id, NotaAtual.infNFe.ide.tpAmb, NotaAtual.infNFe.dest.ItemElementName, NotaAtual.infNFe.dest.Item, NotaAtual.infNFe.ide.dhEmi, NotaAtual.infNFe.total.ICMSTot.vNF, NotaAtual.infNFe.total.ICMSTot.vICMS, Elrevia.Delphi.Units.System.BytesOf(Leitor.Value));
                }
                else
                {
                    LinkQRCode = untQRCode.Units.untQRCode.GeraLinkQRCode(NotaAtual.infNFe.Id, NotaAtual.infNFe.ide.tpAmb, TipoDocumento.tdNaoIdentificado, "", NotaAtual.infNFe.ide.dhEmi, NotaAtual.infNFe.total.ICMSTot.vNF, NotaAtual.infNFe.total.ICMSTot.vICMS, Elrevia.Delphi.Units.System.BytesOf(Leitor.Value));
                }

                Elrevia.Delphi.TObjectHelper.Free(Leitor);
                Elrevia.Vcl.Units.SysUtils.DeleteFile(ArquivoQRCode);

                NotaAtual.infNFeSupl = new TNFeInfNFeSupl();
                NotaAtual.infNFeSupl.qrCode = new TqrCodeCDATA();
                NotaAtual.infNFeSupl.qrCode.Url = LinkQRCode;
                NotaAtual.infNFeSupl.urlChave = Config.URLNFCeConsultaPublica;

                string ArquivoLote = Elrevia.Delphi.Units.System.Copy(XML.BaseURI, 9, int.MaxValue);
                EnviNFe.RecriaXML(ArquivoLote);
                XML.Load(ArquivoLote);
            }

            XML.DocumentElement.GetElementsByTagName("NFe").Item(I).AppendChild(XML.ImportNode(Assinatura.GetXml(), true));

            textWriter = new XmlTextWriter(ArquivoNota, new System.Text.UTF8Encoding());
            XML.DocumentElement.GetElementsByTagName("NFe").Item(I).WriteTo(textWriter);
            textWriter.Close();

            EnviNFe.Free();
            Config.Free();
            return XML;
        }

        public RSACryptoServiceProvider LerDispositivo(RSACryptoServiceProvider key, string PIN)
        {
            CspParameters Parametros = new CspParameters(key.CspKeyContainerInfo.ProviderType, key.CspKeyContainerInfo.ProviderName);

            SecureString Senha = new SecureString();
            if (PIN != null)
            {
                foreach (char Caractere in PIN)
                {
                    Senha.AppendChar(Caractere);
                }
            }

            Parametros.ProviderName = key.CspKeyContainerInfo.ProviderName;
            Parametros.ProviderType = key.CspKeyContainerInfo.ProviderType;
            if (key.CspKeyContainerInfo.KeyNumber == KeyNumber.Exchange)
            {
                Parametros.KeyNumber = 1;
            }
            else
            {
                Parametros.KeyNumber = 2;
            }
            Parametros.KeyContainerName = key.CspKeyContainerInfo.KeyContainerName;
            Parametros.KeyPassword = Senha;
            Parametros.Flags = CspProviderFlags.NoPrompt;

            return new RSACryptoServiceProvider(Parametros);
        }

    }

}
