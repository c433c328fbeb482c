/*
 * TObjetoBase lets its subclasses be written to XML files, read back, checked against an XSD and
 * signed. The constructor uses the runtime class name to pick a certificate, which is cached in
 * the shared CertTemp, and an XSD path under Config.PastaSchemas. GeraXML serializes the object to
 * a file, patches some lines as text, strips the xsi/xsd declarations, reloads the file and
 * validates it unless the class is on an exclusion list. GerarObjeto deserializes a document and
 * rebuilds the date-time fields of version 2.00 notes, and AssinarRaiz appends an enveloped
 * signature. Validation results go to a message box or to the shared ValidationError, depending on
 * Config.ExibirMensagens.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using untClasseConfig;
using untClasseEnviNFe;
using untClasseProcNFe;
using static untRotinas.Units.untRotinas;

namespace untClasseBase
{
	[TUnitName("untClasseBase")]
	public partial class TObjetoBase
	{
		/// <summary>
		/// Instances of i are built from TObjetoBase's type handle and passed as Self to the static
		/// class-information methods below, which cast them to TClass.
		/// </summary>
		public class i : Elrevia.Delphi.TClass { public i() : base(typeof(TObjetoBase).TypeHandle) { } }
		/// <summary>
		/// Backing field for Certificado. The constructor fills it, and AssinarRaiz uses its
		/// private key and X509 data.
		/// </summary>
		internal X509Certificate2 fCertificado;

		/// <summary>
		/// Path of the XSD file that ValidaXML registers under the NFe namespace. It stays null for
		/// classes that the constructor's name chain does not match.
		/// </summary>
		internal string fXMLSchema;

		[XmlIgnore]
		[Browsable(false)]
		public X509Certificate2 Certificado
		{
			get
			{
				var valor = fCertificado;
				return valor;
				
			}
			set
			{
				fCertificado = value;
				
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public string XMLSchema
		{
			get
			{
				var valor = fXMLSchema;
				return valor;
				
			}
			set
			{
				fXMLSchema = value;
				
			}
		}

		/// <summary>
		/// Returns a clamped substring instead of throwing. A null text, a start at or past the
		/// end, or a length of zero or less gives ""; a negative start becomes 0. For example,
		/// Copiar("abcdef", 4, 10) trims the length to 2 and returns "ef".
		/// </summary>
		private static string Copiar(string texto, int inicio, int tamanho)
		{
			if (texto == null)
			{
				return "";
			}
			if (inicio < 0)
			{
				inicio = 0;
			}
			if (inicio >= texto.Length || tamanho <= 0)
			{
				return "";
			}
			if (tamanho > texto.Length - inicio)
			{
				tamanho = texto.Length - inicio;
			}
			return texto.Substring(inicio, tamanho);
		}

		/// <summary>
		/// XmlDocument.Validate calls this once for each schema problem. Each call loads its own
		/// TConfig to decide where the message goes.
		/// </summary>
		internal void ValidationEventHandler(object Sender, ValidationEventArgs e)
		{
			var Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();
			switch (e.Severity)
			{
				case XmlSeverityType.Error:
				{
					// Errors are skipped when the 8 characters at zero-based offset 99 of the
					// message read "pISEspec". A message too short to reach that offset gives ""
					// from Copiar and is reported.
					if (System.String.Compare(Copiar(e.Message, 99, 8), "pISEspec") != 0)
					{
						if (Config.ExibirMensagens)
						{
							MessageBox.Show("Erro: " + e.Message, "XML Inválido", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							// Each assignment replaces the previous text, so only the last error
							// or warning survives. ValidaXML clears this before it validates.
							untClasseBase.Units.untClasseBase.ValidationError = "Erro: " + e.Message;
						}
					}
					break;
				}
				case XmlSeverityType.Warning:
				{
					if (Config.ExibirMensagens)
					{
						MessageBox.Show("Aviso: " + e.Message, "XML Inválido", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						untClasseBase.Units.untClasseBase.ValidationError = "Aviso: " + e.Message;
					}
					break;
				}
			}
		}

		public TObjetoBase()
		{
			var Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();
			// Class names are compared in lowercase. TCabecMsg, TNFe and TNfeProc load no
			// certificate here; every other subclass does.
			if (TObjectHelper.ClassName(ClassType()).ToLower() != "tcabecmsg" && TObjectHelper.ClassName(ClassType()).ToLower() != "tnfe" && TObjectHelper.ClassName(ClassType()).ToLower() != "tnfeproc")
			{
				// The certificate file is read only once per run: the first instance stores it in
				// CertTemp, and later instances reuse it even if the configured file or password
				// changes.
				if (untClasseBase.Units.untClasseBase.CertTemp != null)
				{
					Certificado = untClasseBase.Units.untClasseBase.CertTemp;
				}
				else
				{
					Certificado = untClasseCertificadoDigital.Units.untClasseCertificadoDigital.ObterCertificadoRepositorio(Config.ArqCertificadoDigital, Config.SenhaCertificadoDigital);
					untClasseBase.Units.untClasseBase.CertTemp = Certificado;
				}
			}

			// Maps the lowercase class name to an XSD under PastaSchemas; TEnviNFe, for example,
			// gets PastaSchemas + "\enviNFe_v4.00.xsd". A name that matches no branch leaves
			// XMLSchema unset.
			if (TObjectHelper.ClassName(ClassType()).ToLower() == "tconsstatserv")
			{
				XMLSchema = Config.PastaSchemas + "\\consStatServ_v4.00.xsd";
			}
			else
			{
				if (TObjectHelper.ClassName(ClassType()).ToLower() == "tenvinfe")
				{
					XMLSchema = Config.PastaSchemas + "\\enviNFe_v4.00.xsd";
				}
				else
				{
					if (TObjectHelper.ClassName(ClassType()).ToLower() == "tconsrecinfe")
					{
						XMLSchema = Config.PastaSchemas + "\\consReciNFe_v4.00.xsd";
					}
					else
					{
						if (TObjectHelper.ClassName(ClassType()).ToLower() == "tinutnfe")
						{
							XMLSchema = Config.PastaSchemas + "\\inutNFe_v4.00.xsd";
						}
						else
						{
							if (TObjectHelper.ClassName(ClassType()).ToLower() == "tconssitnfe")
							{
								XMLSchema = Config.PastaSchemas + "\\consSitNFe_v4.00.xsd";
							}
							else
							{
								if (TObjectHelper.ClassName(ClassType()).ToLower() == "tconscad")
								{
									XMLSchema = Config.PastaSchemas + "\\consCad_v2.00.xsd";
								}
								else
								{
									if (TObjectHelper.ClassName(ClassType()).ToLower() == "tnfeproc")
									{
										XMLSchema = Config.PastaSchemas + "\\procNFe_v4.00.xsd";
									}
									else
									{
										if (TObjectHelper.ClassName(ClassType()).ToLower() == "tprocevento")
										{
											XMLSchema = Config.PastaSchemas + "\\procEventoCancNFe_v1.00.xsd";
										}
										else
										{
											if (TObjectHelper.ClassName(ClassType()).ToLower() == "tdownloadnfe")
											{
												XMLSchema = Config.PastaSchemas + "\\downloadNFe_v1.00.xsd";
											}
											else
											{
												if (TObjectHelper.ClassName(ClassType()).ToLower() == "distdfeint")
												{
													XMLSchema = Config.PastaSchemas + "\\distDFeInt_v1.01.xsd";
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Writes this object to the file Arquivo, which is overwritten several times, and returns
		/// the final file contents loaded as a new XmlDocument.
		/// </summary>
		public XmlDocument GeraXML(string Arquivo)
		{
			var Config = new TConfig();
			Config = (TConfig)Config.GerarObjeto();
			var textWriter = new XmlTextWriter(Arquivo, new UTF8Encoding());
			GeraLog("GeraXML - Criou TextWriter", Config);
			textWriter.Formatting = Formatting.Indented;
			XmlSerializer serializer = null;
			try
			{
				serializer = new XmlSerializer(GetType());
			}
			catch(Exception e)
			{
				Dialogs.ShowMessage(e.Message);
			}

			GeraLog("GeraXML - Criou Serializer", Config);
			serializer.Serialize(textWriter, this);
			GeraLog("GeraXML - Serializou o XML", Config);
			textWriter.Close();
			GeraLog("GeraXML - Fechou TextWriter", Config);
			var StrArq = new TStringList();
			GeraLog("GeraXML - Criou StringList", Config);
			StrArq.LoadFromFile(Arquivo);
			GeraLog("GeraXML - Carregou XML no StringList", Config);
			// Walks every line of the file. ultimaLinha is moved one past the last index so that
			// the do-while loop stops at Count, and the guard skips an empty file.
			int primeiraLinha = 0;
			int ultimaLinha = StrArq.Count - 1;
			int linha = primeiraLinha;
			if (ultimaLinha >= linha)
			{
				ultimaLinha++;
				do
				{
					// A bare <NFe> line keeps its indentation, loses its final '>' and gains the
					// NFe namespace declaration in its place.
					if (SysUtils.Trim(StrArq.get_Strings(linha)) == "<NFe>")
					{
						StrArq.set_Strings(linha, System.String.Concat(Copiar(StrArq.get_Strings(linha), 0, StrArq.get_Strings(linha).Length - 1), " xmlns=\"http://www.portalfiscal.inf.br/nfe\">"));
					}
					// Tests use the trimmed line's first 15 or 14 characters, but Replace works on
					// the untrimmed line, so the indentation is kept while the empty xmlns is
					// dropped.
					if (Copiar(SysUtils.Trim(StrArq.get_Strings(linha)), 0, 15) == "<CNPJ xmlns=\"\">")
					{
						StrArq.set_Strings(linha, StrArq.get_Strings(linha).Replace("<CNPJ xmlns=\"\">","<CNPJ>"));
					}
					if (Copiar(SysUtils.Trim(StrArq.get_Strings(linha)), 0, 14) == "<CPF xmlns=\"\">")
					{
						StrArq.set_Strings(linha, StrArq.get_Strings(linha).Replace("<CPF xmlns=\"\">", "<CPF>"));
					}
					// Replace renames every xCondUso1 on the line, so the opening and closing tags
					// both become xCondUso.
					if (Copiar(SysUtils.Trim(StrArq.get_Strings(linha)), 0, 11) == "<xCondUso1>")
					{
						StrArq.set_Strings(linha, StrArq.get_Strings(linha).Replace("xCondUso1", "xCondUso"));
					}
					linha++;
				} while (linha != ultimaLinha);
			}

			GeraLog("GeraXML - Alterou linha <NFe>", Config);
			/* begin: correcao posicao tag verAplic e nProt */
			if (Copiar(SysUtils.Trim(StrArq.Text), 40, 10) == "<envEvento")
			{
				StrArq.Text = StrArq.Text.Replace("verAplic1", "verAplic");
				StrArq.Text = StrArq.Text.Replace("nProt1", "nProt");
			}
			/* end */
			StrArq.SaveToFile(Arquivo);
			GeraLog("GeraXML - Salvou arquivo XML da StringList", Config);
			StrArq.Free();
			GeraLog("GeraXML - Liberou objeto StringList", Config);
			var xmlDocument = new XmlDocument();
			GeraLog("GeraXML - Criou XMLDocument", Config);
			xmlDocument.Load(Arquivo);
			GeraLog("GeraXML - Carregou XML no XMLDocument", Config);
			// Removes the xmlns:xsi and xmlns:xsd declarations that XmlSerializer puts on the root
			// element. The document is saved and then loaded again into Result.
			xmlDocument.DocumentElement.Attributes.RemoveNamedItem("xmlns:xsi");
			xmlDocument.DocumentElement.Attributes.RemoveNamedItem("xmlns:xsd");
			GeraLog("GeraXML - Removeu atributos xmlns:xsi e xmlns:xsd", Config);
			xmlDocument.Save(Arquivo);
			GeraLog("GeraXML - Salvou arquivo XML do XMLDocument", Config);
			TObjectHelper.Free(xmlDocument);
			GeraLog("GeraXML - Liberou objeto XMLDocument", Config);
			var Result = new XmlDocument();
			GeraLog("GeraXML - Criou objeto Result", Config);
			Result.Load(Arquivo);
			GeraLog("GeraXML - Carrega arquivo XML para Result", Config);

			// These classes skip schema validation; every other class is validated against
			// XMLSchema.
			if (TObjectHelper.ClassName(ClassType()).ToLower() != "tnfeproc" && TObjectHelper.ClassName(ClassType()).ToLower() != "tproccancnfe" && TObjectHelper.ClassName(ClassType()).ToLower() != "proceventonfe" && TObjectHelper.ClassName(ClassType()).ToLower() != "tcfe" && TObjectHelper.ClassName(ClassType()).ToLower() != "canccfe" && TObjectHelper.ClassName(ClassType()).ToLower() != "canccfecfecanc")
			{
				ValidaXML(Result);
			}
			GeraLog("GeraXML - Finalizou validação do XML", Config);
			TObjectHelper.Free(serializer);
			GeraLog("GeraXML - Libera objeto Serializer", Config);
			TObjectHelper.Free(textWriter);
			GeraLog("GeraXML - Liberou objeto TextWriter", Config);
			Config.Free();
			return Result;
		}

		/// <summary>
		/// Deserializes the document as this object's runtime type, so the caller casts the result
		/// to that type.
		/// </summary>
		public object GerarObjeto(XmlDocument XML)
		{
			object Result = null;
			XmlSerializer serializer = new XmlSerializer(GetType());
			Result = serializer.Deserialize(new StringReader(XML.InnerXml));
			// Version 2.00 notes carry dEmi, dSaiEnt and hSaiEnt in place of dhEmi and dhSaiEnt,
			// so those fields are rebuilt. dhEmi becomes dEmi + "T00:00:00" + FusoHorario(dEmi).
			// dhSaiEnt becomes dSaiEnt + "T" + hSaiEnt, or + "00:00:00" when hSaiEnt is absent,
			// followed by the offset.
			if (Result is TNFe && System.String.Compare(((TNFe)Result).infNFe.versao, "2.00") == 0)
			{
				((TNFe)Result).infNFe.ide.dhEmi = XML.DocumentElement.GetElementsByTagName("dEmi").Item(0).InnerText + "T00:00:00" + untRotinas.Units.untRotinas.FusoHorario(XML.DocumentElement.GetElementsByTagName("dEmi").Item(0).InnerText);
				if (XML.DocumentElement.GetElementsByTagName("dSaiEnt").Count > 0)
				{
					((TNFe)Result).infNFe.ide.dhSaiEnt = XML.DocumentElement.GetElementsByTagName("dSaiEnt").Item(0).InnerText + "T";
					if (XML.DocumentElement.GetElementsByTagName("hSaiEnt").Count > 0)
					{
						((TNFe)Result).infNFe.ide.dhSaiEnt = ((TNFe)Result).infNFe.ide.dhSaiEnt + XML.DocumentElement.GetElementsByTagName("hSaiEnt").Item(0).InnerText;
					}
					else
					{
						((TNFe)Result).infNFe.ide.dhSaiEnt = ((TNFe)Result).infNFe.ide.dhSaiEnt + "00:00:00";
					}
					((TNFe)Result).infNFe.ide.dhSaiEnt = ((TNFe)Result).infNFe.ide.dhSaiEnt + untRotinas.Units.untRotinas.FusoHorario(XML.DocumentElement.GetElementsByTagName("dSaiEnt").Item(0).InnerText);
				}
			}
			else
			{
				// Same rebuild as above, applied to the NFe held inside a TNfeProc.
				if (Result is TNfeProc && System.String.Compare(((TNfeProc)Result).NFe.infNFe.versao, "2.00") == 0)
				{
					((TNfeProc)Result).NFe.infNFe.ide.dhEmi = XML.DocumentElement.GetElementsByTagName("dEmi").Item(0).InnerText + "T00:00:00" + untRotinas.Units.untRotinas.FusoHorario(XML.DocumentElement.GetElementsByTagName("dEmi").Item(0).InnerText);
					if (XML.DocumentElement.GetElementsByTagName("dSaiEnt").Count > 0)
					{
						((TNfeProc)Result).NFe.infNFe.ide.dhSaiEnt = XML.DocumentElement.GetElementsByTagName("dSaiEnt").Item(0).InnerText + "T";
						if (XML.DocumentElement.GetElementsByTagName("hSaiEnt").Count > 0)
						{
							((TNfeProc)Result).NFe.infNFe.ide.dhSaiEnt = ((TNfeProc)Result).NFe.infNFe.ide.dhSaiEnt + XML.DocumentElement.GetElementsByTagName("hSaiEnt").Item(0).InnerText;
						}
						else
						{
							((TNfeProc)Result).NFe.infNFe.ide.dhSaiEnt = ((TNfeProc)Result).NFe.infNFe.ide.dhSaiEnt + "00:00:00";
						}
						((TNfeProc)Result).NFe.infNFe.ide.dhSaiEnt = ((TNfeProc)Result).NFe.infNFe.ide.dhSaiEnt + untRotinas.Units.untRotinas.FusoHorario(XML.DocumentElement.GetElementsByTagName("dSaiEnt").Item(0).InnerText);
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Signs the element whose Id equals URI, using the enveloped and C14N transforms, and
		/// appends the Signature to the document root. The input document itself is changed and
		/// returned, and Certificado must carry a private key.
		/// </summary>
		public XmlDocument AssinarRaiz(XmlDocument XML, string URI)
		{
			XmlDocument Result = null;
			XML.PreserveWhitespace = false;
			var signedXml = new System.Security.Cryptography.Xml.SignedXml(XML);
			signedXml.SigningKey = Certificado.PrivateKey;
			var reference = new System.Security.Cryptography.Xml.Reference();
			reference.Uri = "#" + URI;
			reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigEnvelopedSignatureTransform());
			reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigC14NTransform());
			signedXml.AddReference(reference);
			signedXml.KeyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(Certificado));
			signedXml.ComputeSignature();
			XML.DocumentElement.AppendChild(XML.ImportNode(signedXml.GetXml(), true));
			Result = XML;
			TObjectHelper.Free(signedXml);
			TObjectHelper.Free(reference);
			return Result;
		}

		/// <summary>
		/// Registers XMLSchema for the NFe namespace, clears ValidationError, then validates.
		/// Problems come back only through ValidationEventHandler, so callers read ValidationError
		/// or see a message box afterwards.
		/// </summary>
		public virtual void ValidaXML(XmlDocument XML)
		{
			XML.Schemas.Add("http://www.portalfiscal.inf.br/nfe", XMLSchema);
			untClasseBase.Units.untClasseBase.ValidationError = "";
			XML.Validate(ValidationEventHandler);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Each static class method takes an i as Self, casts it to TClass and forwards the call to
		/// TObjectHelper.
		/// </summary>
		[TMethod(4)]
		public static string ClassName(TObjetoBase.i Self)
		{
			return TObjectHelper.ClassName((TClass)Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(TObjetoBase.i Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((TClass)Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TObjetoBase.i Self)
		{
			return TObjectHelper.ClassParent((TClass)Self);
		}

		[TMethod(4)]
		public static Type ClassInfo(TObjetoBase.i Self)
		{
			return TObjectHelper.ClassInfo((TClass)Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(TObjetoBase.i Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom((TClass)Self, AClass);
		}

		[TMethod(4)]
		public static MemberInfo MethodAddress(TObjetoBase.i Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((TClass)Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(TObjetoBase.i Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((TClass)Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the class constructor of untClasseBase.Units.untClasseBase, which holds CertTemp
		/// and ValidationError, before any TObjetoBase member is used.
		/// </summary>
		static TObjetoBase()
		{
			RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
		}
	}
}
