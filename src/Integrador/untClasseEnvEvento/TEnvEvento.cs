namespace untClasseEnvEvento
{
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlRootAttribute("envEvento", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.portalfiscal.inf.br/nfe")]
public class TEnvEvento : untClasseBase.TObjetoBase {
	
	internal string fidLote;
	
	internal TEvento[] fevento;
	
	internal string fversao;
	
	[System.ComponentModel.Browsable(false)]
	public string idLote {
		get {
			return this.fidLote;
		}
		set {
			this.fidLote = value;
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	[System.Xml.Serialization.XmlElementAttribute("evento")]
	public TEvento[] evento {
		get {
			return this.fevento;
		}
		set {
			this.fevento = value;
		}
	}
	
	[System.Xml.Serialization.XmlAttributeAttribute()]
	[System.ComponentModel.Browsable(false)]
	public string versao {
		get {
			return this.fversao;
		}
		set {
			this.fversao = value;
		}
	}
	
	public void SetaOcorEvento(int Tam) {
        TEvento[] TempArrayOfEvento = this.fevento;
        int ArrayLen0 = (Tam < 0) ? 0 : Tam;
        TEvento[] NewArrayOfEvento = new TEvento[ArrayLen0 - 1 + 1];
        TEvento[] DestArrayOfEvento = NewArrayOfEvento;
        if ((Tam > 0) && (TempArrayOfEvento != null))
        {
            int SaveLen0 = TempArrayOfEvento.Length;
            if (SaveLen0 > Tam)
                SaveLen0 = Tam;
            if (SaveLen0 > 0)
                System.Array.Copy((System.Array)TempArrayOfEvento, (System.Array)DestArrayOfEvento, SaveLen0);
        }
        this.fevento = NewArrayOfEvento;
    }

	private static string CopiaTexto(string S, int Index, int Count)
	{
		if (S == null)
		{
			return "";
		}
		if (Index < 1)
		{
			Index = 1;
		}
		if ((Index > S.Length) || (Count <= 0))
		{
			return "";
		}
		if (Count > S.Length - Index + 1)
		{
			Count = S.Length - Index + 1;
		}
		return S.Substring(Index - 1, Count);
	}

	public override void ValidaXML(System.Xml.XmlDocument XML)
	{
		int I = 0;
		int TempForVar0 = XML.GetElementsByTagName("evento").Count - 1;
		for (I = ((I) - (0)); I <= TempForVar0; I++)
		{
			System.Xml.XmlNodeList Txml1 = XML.GetElementsByTagName("infEvento");
			System.Xml.XmlElement InfEvento = ((System.Xml.XmlElement) (Txml1.Item(I)));
		  	XML = AssinarEventos(XML,InfEvento.GetAttribute("Id"),I);
		}
		
		System.Xml.XmlTextWriter writer;
		if (CopiaTexto(XML.BaseURI,8,1) == "/")
		{
			writer = new System.Xml.XmlTextWriter(new System.Uri(XML.BaseURI).LocalPath,new System.Text.UTF8Encoding(false));
		}else
		{
			writer = new System.Xml.XmlTextWriter(CopiaTexto(XML.BaseURI,6,XML.BaseURI.Length),new System.Text.UTF8Encoding(false));
		}
		
		XML.WriteTo(writer);
		writer.Close();
		base.ValidaXML(XML);
	}
	
	public System.Xml.XmlDocument AssinarEventos(System.Xml.XmlDocument XML, string Id, int I)
	{
		 System.Xml.XmlDocument result = default(System.Xml.XmlDocument);
		 untClasseConfig.TConfig CfgObj = new untClasseConfig.TConfig();
		 System.Security.Cryptography.Xml.SignedXml signedXml;
		 System.Security.Cryptography.Xml.Reference reference;
		 string Sufixo = default(string);
			CfgObj = ((untClasseConfig.TConfig) (CfgObj.GerarObjeto()));
			untClasseEnvEvento.TEnvEvento EnvEventoObj = new untClasseEnvEvento.TEnvEvento();
			EnvEventoObj = ((untClasseEnvEvento.TEnvEvento) (EnvEventoObj.GerarObjeto(XML)));
			CfgObj.PastaXMLRemessa = string.Concat(CfgObj.PastaXMLRemessa,"/",CopiaTexto((EnvEventoObj.evento[I]).infEvento.dhEvento,1,4));
			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(CfgObj.PastaXMLRemessa))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(CfgObj.PastaXMLRemessa);
			}
			
			CfgObj.PastaXMLRemessa = string.Concat(CfgObj.PastaXMLRemessa,"/",CopiaTexto((EnvEventoObj.evento[I]).infEvento.dhEvento,6,2));
			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(CfgObj.PastaXMLRemessa))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(CfgObj.PastaXMLRemessa);
			}
			
			CfgObj.PastaXMLRemessa = string.Concat(CfgObj.PastaXMLRemessa,"/",CopiaTexto((EnvEventoObj.evento[I]).infEvento.dhEvento,9,2));
			if (!Elrevia.Vcl.Units.SysUtils.DirectoryExists(CfgObj.PastaXMLRemessa))
			{
				Elrevia.Vcl.Units.SysUtils.CreateDir(CfgObj.PastaXMLRemessa);
			}
			
			if ((EnvEventoObj.evento[I]).infEvento.tpEvento == "110110")
			{
				Sufixo = "cce";
			}else
			{
				if ((EnvEventoObj.evento[I]).infEvento.tpEvento == "110111")
				{
					Sufixo = "can";
				}else
				{
					if ((EnvEventoObj.evento[I]).infEvento.tpEvento == "110130")
					{
						Sufixo = "cen";
					}else
					{
						if ((EnvEventoObj.evento[I]).infEvento.tpEvento == "110131")
						{
							Sufixo = "ccn";
						}else
						{
							if ((EnvEventoObj.evento[I]).infEvento.tpEvento == "110150")
							{
								Sufixo = "ait";
							}else
							{
								Sufixo = "man";
							}
						}
					}
				}
			}
			
			reference = new System.Security.Cryptography.Xml.Reference();
			reference.Uri = string.Concat("#",Id);
			reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigEnvelopedSignatureTransform());
			reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigC14NTransform());
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(string.Concat(CfgObj.PastaXMLRemessa,"/",string.Concat(CopiaTexto(Id,3,(Id == null) ? 0 : Id.Length),"-",Sufixo,".xml")),new System.Text.UTF8Encoding(false));
			XML.DocumentElement.GetElementsByTagName("evento").Item(I).WriteTo(writer);
			writer.Close();
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.Load(string.Concat(CfgObj.PastaXMLRemessa,"/",string.Concat(CopiaTexto(Id,3,(Id == null) ? 0 : Id.Length),"-",Sufixo,".xml")));
			signedXml = new System.Security.Cryptography.Xml.SignedXml(xmlDoc);
			signedXml.SigningKey = Certificado.PrivateKey;
			signedXml.AddReference(reference);
			signedXml.ComputeSignature();
			
			signedXml.KeyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(Certificado));
			XML.DocumentElement.GetElementsByTagName("evento").Item(I).AppendChild(XML.ImportNode(signedXml.GetXml(),true));
			result = XML;
			writer = new System.Xml.XmlTextWriter(string.Concat(CfgObj.PastaXMLRemessa,"/",string.Concat(CopiaTexto(Id,3,(Id == null) ? 0 : Id.Length),"-",Sufixo,".xml")),new System.Text.UTF8Encoding(false));
			XML.DocumentElement.GetElementsByTagName("evento").Item(I).WriteTo(writer);
			writer.Close();
			Elrevia.Delphi.TObjectHelper.Free(signedXml);
			Elrevia.Delphi.TObjectHelper.Free(reference);
			CfgObj.Free();
			return result;
	}
	
	public TEnvEvento() {
	}
}
}
