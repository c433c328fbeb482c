using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Elrevia.Delphi;
using Elrevia.Vcl;
using SysUtils = Elrevia.Vcl.Units.SysUtils;


namespace untDFeConsulta
{
	[Elrevia.Delphi.TUnitNameAttribute("untDFeConsulta")]
	public class TfrmDFeConsulta : Elrevia.Vcl.TForm
	{
		/// <summary>The class reference the start and the dispatcher pass to CreateForm.</summary>
		public sealed class MetaTfrmDFeConsulta : global::Elrevia.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			public static readonly MetaTfrmDFeConsulta Instance = new MetaTfrmDFeConsulta();
			public MetaTfrmDFeConsulta() : base(typeof(TfrmDFeConsulta).TypeHandle) { }
		}
		public Elrevia.Vcl.TImage imgLogomarca;
		public Elrevia.Vcl.TLabel lblConsultando;
		public Elrevia.Vcl.TLabel lblAguarde;
		public Elrevia.Vcl.TPanel pnlWebservice;
		public Elrevia.Vcl.TPanel pnlUF;
		public Elrevia.Vcl.TPanel pnlAmbiente;
		public Elrevia.Vcl.TPanel pnlSair;
		public Elrevia.Vcl.TLabel Label3;
		public Elrevia.Vcl.TImage Image2;
		public void FormActivate(System.Object Sender)
		{
			Executa();
		}
		public void FormShow(System.Object Sender)
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			if ( ! Config.ExibirTelas )
			{
				Executa();
			}
			Config.Free();
		}
		public void FormMouseEnter(System.Object Sender)
		{
			untRotinas.Units.untRotinas.DesmarcaBotao(this);
		}
		public void pnlSairClick(System.Object Sender)
		{
			Close();
		}
		public void pnlSairMouseEnter(System.Object Sender)
		{
			untRotinas.Units.untRotinas.MarcaBotao(Sender);
		}
		internal void Executa()
		{
			untClasseConfig.TConfig Config = new untClasseConfig.TConfig();
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			if ( ! string.IsNullOrEmpty(Config.Logomarca) )
			{
				imgLogomarca.Picture.LoadFromFile(Config.Logomarca);
			}
			if ( untDFeConsulta.Units.untDFeConsulta.DFeTipoConsulta == TipoDFeConsulta.tdcDistNSU )
			{
				lblConsultando.Caption = "Consultando NSUs a partir de " + untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe;
			}
			else
			 if ( untDFeConsulta.Units.untDFeConsulta.DFeTipoConsulta == TipoDFeConsulta.tdcConsNSU )
			{
				lblConsultando.Caption = "Consultando NSU " + untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe;
			}
			else
			 if ( untDFeConsulta.Units.untDFeConsulta.DFeTipoConsulta == TipoDFeConsulta.tdcConsChNFe )
			{
				lblConsultando.Caption = "Consultando NFe " + untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe;
			}
			pnlWebservice.Caption = Config.URLNFeDownloadNF;
			pnlUF.Caption = "UF: " + Config.UF;
			pnlAmbiente.Caption = "Ambiente: " + Config.Ambiente;
			Refresh();
			untClasseRetdistDFeInt.retDistDFeInt xRetDistDFeInt;
			untClasseDistDFeInt.distDFeInt xDistDFeInt = new untClasseDistDFeInt.distDFeInt();
			untClasseResNFe.resNFe xResNFe;
			untClasseDistDFeInt.distDFeIntDistNSU distnsu = null;
			untClasseDistDFeInt.distDFeIntConsNSU consnsu;
			untClasseDistDFeInt.distDFeIntConsChNFe conschnfe;
			XmlDocument xPedSalvar;
			XmlDocument xvrl;
			Elrevia.Delphi.Text txt = null;
			System.String Texto = null;
			int i = (int)0, J = (int)0, K = (int)0, L = (int)0, M = (int)0, N = (int)0;
			System.Xml.XmlDocument xml = null;
			System.Xml.XmlDocument xmlrn = null;
			System.Xml.XmlDocument xmlce = null;
			System.Xml.XmlDocument xmlpe = null;
			untClasseResEvento.resEvento xResEvento;
			untClasseProcNFe.TNfeProc xProcNFe = null;
			untClasseProcEvento.TProcEvento xProcEvento;
			System.String Licenca = untRotinas.Units.untRotinas.ValidarCliente(xDistDFeInt.Certificado, Config, "55");
			Config = (untClasseConfig.TConfig) Config.GerarObjeto();
			System.String LicencaCe = untRotinas.Units.untRotinas.ValidarCliente(xDistDFeInt.Certificado, Config, "65");
			if ( ! string.IsNullOrEmpty(Licenca) && ! string.IsNullOrEmpty(LicencaCe) )
			{
				if ( Config.ExibirMensagens )
				{
					MessageBox.Show("EMISSÃO NFE: " + Licenca + "\r" + "\r" + "EMISSÃO NFCE: " + LicencaCe, "Validação de Licença", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				Elrevia.Delphi.Units.System.Halt();
			}
			xDistDFeInt.Free();
			Config.PastaXMLRemessa += "\\" + Elrevia.Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()), (int)1, (int)4);
			if ( ! SysUtils.DirectoryExists(Config.PastaXMLRemessa) )
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRemessa += "\\" + Elrevia.Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()), (int)6, (int)2);
			if ( ! SysUtils.DirectoryExists(Config.PastaXMLRemessa) )
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRemessa += "\\" + Elrevia.Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()), (int)9, (int)2);
			if ( ! SysUtils.DirectoryExists(Config.PastaXMLRemessa) )
			{
				SysUtils.CreateDir(Config.PastaXMLRemessa);
			}
			Config.PastaXMLRetorno += "\\" + Elrevia.Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()), (int)1, (int)4);
			if ( ! SysUtils.DirectoryExists(Config.PastaXMLRetorno) )
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno += "\\" + Elrevia.Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()), (int)6, (int)2);
			if ( ! SysUtils.DirectoryExists(Config.PastaXMLRetorno) )
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			Config.PastaXMLRetorno += "\\" + Elrevia.Delphi.Units.System.Copy(SysUtils.DateToStr(SysUtils.Now()), (int)9, (int)2);
			if ( ! SysUtils.DirectoryExists(Config.PastaXMLRetorno) )
			{
				SysUtils.CreateDir(Config.PastaXMLRetorno);
			}
			J = (int)0;
			K = (int)0;
			L = (int)0;
			N = (int)0;
			xDistDFeInt = new untClasseDistDFeInt.distDFeInt();
			xvrl = new System.Xml.XmlDocument();
			xRetDistDFeInt = new untClasseRetdistDFeInt.retDistDFeInt();
			xDistDFeInt.versao = Elrevia.Delphi.Units.System.Copy(xDistDFeInt.XMLSchema, (xDistDFeInt.XMLSchema ?? "").Length - 7, (int)4);
			xDistDFeInt.tpAmb = Elrevia.Delphi.Units.System.Copy(Config.Ambiente, (int)1, (int)1);
			xDistDFeInt.cUFAutor = Elrevia.Delphi.Units.System.Copy(Config.UF, (int)1, (int)2);
			xDistDFeInt.Item = untDFeConsulta.Units.untDFeConsulta.DFeCNPJCPF;
			if ( (untDFeConsulta.Units.untDFeConsulta.DFeCNPJCPF ?? "").Length == 14 )
			{
				xDistDFeInt.ItemElementName = untClasseBase.TipoDocumento.tdCNPJ;
			}
			else
			{
				xDistDFeInt.ItemElementName = untClasseBase.TipoDocumento.tdCPF;
			}
			if ( untDFeConsulta.Units.untDFeConsulta.DFeTipoConsulta == TipoDFeConsulta.tdcDistNSU )
			{
				distnsu = new untClasseDistDFeInt.distDFeIntDistNSU();
				distnsu.ultNSU = SysUtils.FormatFloat("000000000000000", SysUtils.StrToInt(untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe));
				xDistDFeInt.Item1 = distnsu;
				Texto = "consultaultnsu";
			}
			else
			 if ( untDFeConsulta.Units.untDFeConsulta.DFeTipoConsulta == TipoDFeConsulta.tdcConsNSU )
			{
				consnsu = new untClasseDistDFeInt.distDFeIntConsNSU();
				consnsu.NSU = SysUtils.FormatFloat("000000000000000", SysUtils.StrToInt(untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe));
				xDistDFeInt.Item1 = consnsu;
				Texto = "consultansu";
			}
			else
			 if ( untDFeConsulta.Units.untDFeConsulta.DFeTipoConsulta == TipoDFeConsulta.tdcConsChNFe )
			{
				conschnfe = new untClasseDistDFeInt.distDFeIntConsChNFe();
				conschnfe.chNFe = untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe;
				xDistDFeInt.Item1 = conschnfe;
				Texto = "consultanfe";
			}
			xPedSalvar = new System.Xml.XmlDocument();
			xPedSalvar = xDistDFeInt.GeraXML(Config.PastaXMLRemessa + "\\" + untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe + "-ped-" + Texto + ".xml");
			try
			{
				xvrl = untConnect.Units.untConnect.Connect("55", "nfedistribuicaodfe", Config.PastaXMLRemessa + "\\" + untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe + "-ped-" + Texto + ".xml", Config.PastaXMLRetorno + "\\" + untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe + "-" + Texto + ".xml");
			}
			catch ( System.Exception E )
			{
				MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + E.Message, "Falha na conexão", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfAplicacao);
			}
			xRetDistDFeInt = (untClasseRetdistDFeInt.retDistDFeInt) xRetDistDFeInt.GerarObjeto(xvrl);
			xvrl.Save(Config.PastaXMLRetorno + "\\" + untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe + "-" + Texto + ".xml");
			Elrevia.Delphi.Units.System.AssignFile(ref txt, Config.PastaTXTRetorno + "\\" + untDFeConsulta.Units.untDFeConsulta.DFeNSUNFe + "-" + Texto + ".txt");
			Elrevia.Delphi.Units.System.Rewrite(txt);
			Texto = "A|" + xRetDistDFeInt.tpAmb + "|" + xRetDistDFeInt.verAplic + "|" + xRetDistDFeInt.cStat + "|" + xRetDistDFeInt.xMotivo + "|" + xRetDistDFeInt.dhResp + "|" + xRetDistDFeInt.ultNSU + "|" + xRetDistDFeInt.maxNSU + "|";
			txt.WriteWideString(Texto, 0).WriteLn();
			if ( xRetDistDFeInt.cStat == "138" && xRetDistDFeInt.loteDistDFeInt.docZip != null )
			{
				int Primeiro = 0;
				untClasseRetdistDFeInt.retDistDFeIntLoteDistDFeIntDocZip[] Documentos = xRetDistDFeInt.loteDistDFeInt.docZip;
				int Ultimo = (Documentos != null ? Documentos.Length : 0) - 1;
				for (i = Primeiro; i <= Ultimo; i++)
				{
					if ( SysUtils.LowerCase(Elrevia.Delphi.Units.System.Copy(xRetDistDFeInt.loteDistDFeInt.docZip[i].schema, 1, (xRetDistDFeInt.loteDistDFeInt.docZip[i].schema ?? "").Length - 10)) == "resnfe" )
					{
						xmlrn = new System.Xml.XmlDocument();
						xmlrn.XmlResolver = null;
						xmlrn.LoadXml(untRotinas.Units.untRotinas.UnZip(xRetDistDFeInt.loteDistDFeInt.docZip[i].Value));
						xResNFe = new untClasseResNFe.resNFe();
						xResNFe = (untClasseResNFe.resNFe) xResNFe.GerarObjeto(xmlrn);
						xmlrn.Save(Config.PastaDownloads + "\\" + xResNFe.chNFe + "-resNFe.xml");
						Texto = "B|" + xResNFe.chNFe + "|" + xResNFe.Item + "|" + xResNFe.xNome + "|" + xResNFe.IE + "|" + xResNFe.dhEmi + "|" + xResNFe.tpNF + "|" + xResNFe.vNF + "|" + xResNFe.dhRecbto + "|" + xResNFe.nProt + "|" + xResNFe.cSitNFe + "|" + Config.PastaDownloads + "\\" + xResNFe.chNFe + "-resNFe.xml" + "|";
						txt.WriteWideString(Texto, 0).WriteLn();
						Elrevia.Delphi.TObjectHelper.Free(xmlrn);
						xResNFe.Free();
						J++;
					}
					else
					 if ( SysUtils.LowerCase(Elrevia.Delphi.Units.System.Copy(xRetDistDFeInt.loteDistDFeInt.docZip[i].schema, 1, (xRetDistDFeInt.loteDistDFeInt.docZip[i].schema ?? "").Length - 10)) == "procnfe" )
					{
						xml = new System.Xml.XmlDocument();
						xml.XmlResolver = null;
						xml.LoadXml(untRotinas.Units.untRotinas.UnZip(xRetDistDFeInt.loteDistDFeInt.docZip[i].Value));
						xProcNFe = new untClasseProcNFe.TNfeProc();
						xProcNFe = (untClasseProcNFe.TNfeProc) xProcNFe.GerarObjeto(xml);
						xml.Save(Config.PastaDownloads + "\\" + xProcNFe.protNFe.infProt.chNFe + ".xml");
						Texto = "C|" + xProcNFe.protNFe.infProt.tpAmb + "|" + xProcNFe.protNFe.infProt.chNFe + "|" + xProcNFe.protNFe.infProt.dhRecbto.ToString() + "|" + xProcNFe.protNFe.infProt.nProt + "|" + xProcNFe.protNFe.infProt.cStat + "|" + xProcNFe.protNFe.infProt.xMotivo + "|" + xProcNFe.NFe.infNFe.emit.Item + "|" + xProcNFe.NFe.infNFe.emit.xNome + "|" + xProcNFe.NFe.infNFe.total.ICMSTot.vNF + "|" + Config.PastaDownloads + "\\" + xProcNFe.protNFe.infProt.chNFe + ".xml" + "|";
						txt.WriteWideString(Texto, 0).WriteLn();
						Elrevia.Delphi.TObjectHelper.Free(xml);
						xProcNFe.Free();
						K++;
					}
					else
					 if ( SysUtils.LowerCase(Elrevia.Delphi.Units.System.Copy(xRetDistDFeInt.loteDistDFeInt.docZip[i].schema, 1, (xRetDistDFeInt.loteDistDFeInt.docZip[i].schema ?? "").Length - 10)) == "resevento" )
					{
						xmlce = new System.Xml.XmlDocument();
						xmlce.XmlResolver = null;
						xmlce.LoadXml(untRotinas.Units.untRotinas.UnZip(xRetDistDFeInt.loteDistDFeInt.docZip[i].Value));
						xResEvento = new untClasseResEvento.resEvento();
						xResEvento = (untClasseResEvento.resEvento) xResEvento.GerarObjeto(xmlce);
						xmlce.Save(Config.PastaDownloads + "\\" + xResEvento.chNFe + "-resEvento.xml");
						Texto = "D|" + xResEvento.cOrgao + "|" + xResEvento.Item + "|" + xResEvento.chNFe + "|" + xResEvento.dhEvento + "|" + xResEvento.tpEvento + "|" + xResEvento.nSeqEvento + "|" + xResEvento.xEvento + "|" + xResEvento.dhRecbto + "|" + xResEvento.nProt + "|" + Config.PastaDownloads + "\\" + xResEvento.chNFe + "-resEvento.xml" + "|";
						txt.WriteWideString(Texto, 0).WriteLn();
						Elrevia.Delphi.TObjectHelper.Free(xmlce);
						xResEvento.Free();
						L++;
					}
					else
					 if ( SysUtils.LowerCase(Elrevia.Delphi.Units.System.Copy(xRetDistDFeInt.loteDistDFeInt.docZip[i].schema, 1, (xRetDistDFeInt.loteDistDFeInt.docZip[i].schema ?? "").Length - 10)) == "proceventonfe" )
					{
						xmlpe = new System.Xml.XmlDocument();
						xmlpe.XmlResolver = null;
						xmlpe.LoadXml(untRotinas.Units.untRotinas.UnZip(xRetDistDFeInt.loteDistDFeInt.docZip[i].Value));
						xProcEvento = new untClasseProcEvento.TProcEvento();
						xProcEvento = (untClasseProcEvento.TProcEvento) xProcEvento.GerarObjeto(xmlpe);
						xmlpe.Save(Config.PastaDownloads + "\\" + xProcEvento.evento.infEvento.chNFe + "-procevento.xml");
						Texto = "E|" + xProcEvento.retEvento.infEvento.tpAmb + "|" + xProcEvento.retEvento.infEvento.cOrgao + "|" + xProcEvento.retEvento.infEvento.cStat + "|" + xProcEvento.retEvento.infEvento.xMotivo + "|" + xProcEvento.retEvento.infEvento.chNFe + "|" + xProcEvento.retEvento.infEvento.tpEvento + "|" + xProcEvento.retEvento.infEvento.xEvento + "|" + xProcEvento.retEvento.infEvento.nSeqEvento + "|" + xProcEvento.retEvento.infEvento.Item + "|" + xProcEvento.retEvento.infEvento.emailDest + "|" + xProcEvento.retEvento.infEvento.dhRegEvento + "|" + xProcEvento.retEvento.infEvento.nProt + "|" + Config.PastaDownloads + "\\" + xProcEvento.evento.infEvento.chNFe + "-procevento.xml" + "|";
						txt.WriteWideString(Texto, 0).WriteLn();
						Elrevia.Delphi.TObjectHelper.Free(xmlpe);
						xProcEvento.Free();
						M++;
					}
				}
			}
			xRetDistDFeInt.Free();
			Elrevia.Delphi.TObjectHelper.Free(xvrl);
			Elrevia.Delphi.TObjectHelper.Free(xPedSalvar);
			xDistDFeInt.Free();
			if ( distnsu != null )
			{
				distnsu.Free();
			}
			Elrevia.Delphi.Units.System.CloseFile(txt);
			if ( Config.ExibirMensagens )
			{
				FormStyle = Elrevia.Vcl.TFormStyle.fsNormal;
				MessageBox.Show("Processo finalizado em " + SysUtils.DateToStr(SysUtils.Now()) + " com " + SysUtils.IntToStr(K) + " NFe(s), " + SysUtils.IntToStr(M) + " Evento(s), " + SysUtils.IntToStr(J) + " resumo(s) de NFe(s) e " + SysUtils.IntToStr(L) + " resumo(s) de Evento(s) baixado(s) para a pasta " + Config.PastaDownloads + " e " + SysUtils.IntToStr(N) + " erro(s) encontrado(s).", "Download de NFe", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				FormStyle = Elrevia.Vcl.TFormStyle.fsStayOnTop;
			}
			Config.Free();
			untRotinas.Units.untRotinas.Fechar(this, untConsts.TipoFinalizacao.tfForm);
		}
		static TfrmDFeConsulta()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( untDFeConsulta.Units.untDFeConsulta ).TypeHandle);
		}
		public TfrmDFeConsulta(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Elrevia.Delphi.TIdentifierAttribute("CreateNew")]
		public TfrmDFeConsulta(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue((int)0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310) 0)] Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 Reservado) : base(AOwner, Dummy, Reservado)
		{
		}
	}
}


namespace untClasseResEvento
{
	[System.Serializable]
	[Elrevia.Delphi.TUnitNameAttribute("untClasseResEvento")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "http://www.portalfiscal.inf.br/nfe")]
	[XmlRoot(Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
	[DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
	public class resEvento : untClasseBase.TObjetoBase
	{
		internal System.String fcOrgao;
		internal System.String fitem;
		internal untClasseBase.TipoDocumento fitemElementName;
		internal System.String fchNFe;
		internal System.String fdhEvento;
		internal System.String ftpEvento;
		internal System.String fnSeqEvento;
		internal System.String fxEvento;
		internal System.String fdhRecbto;
		internal System.String fnProt;
		internal System.String fversao;
		[System.ComponentModel.Browsable(false)]
		public System.String cOrgao
		{
			get
			{
				return fcOrgao;
			}
			
			set
			{
				fcOrgao = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		[XmlElement("CNPJ", typeof(System.String))]
		[XmlElement("CPF", typeof(System.String))]
		[XmlChoiceIdentifier("ItemElementName")]
		public System.String Item
		{
			get
			{
				return fitem;
			}
			
			set
			{
				fitem = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore()]
		public untClasseBase.TipoDocumento ItemElementName
		{
			get
			{
				return fitemElementName;
			}
			
			set
			{
				fitemElementName = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		public System.String chNFe
		{
			get
			{
				return fchNFe;
			}
			
			set
			{
				fchNFe = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		public System.String dhEvento
		{
			get
			{
				return fdhEvento;
			}
			
			set
			{
				fdhEvento = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		public System.String tpEvento
		{
			get
			{
				return ftpEvento;
			}
			
			set
			{
				ftpEvento = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		public System.String nSeqEvento
		{
			get
			{
				return fnSeqEvento;
			}
			
			set
			{
				fnSeqEvento = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		public System.String xEvento
		{
			get
			{
				return fxEvento;
			}
			
			set
			{
				fxEvento = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		public System.String dhRecbto
		{
			get
			{
				return fdhRecbto;
			}
			
			set
			{
				fdhRecbto = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		public System.String nProt
		{
			get
			{
				return fnProt;
			}
			
			set
			{
				fnProt = value;
			}
			
		}
		[System.ComponentModel.Browsable(false)]
		[XmlAttribute]
		public System.String versao
		{
			get
			{
				return fversao;
			}
			
			set
			{
				fversao = value;
			}
			
		}
		static resEvento()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( untClasseResEvento.Units.untClasseResEvento ).TypeHandle);
		}
		public resEvento()
		{
		}
	}
}
