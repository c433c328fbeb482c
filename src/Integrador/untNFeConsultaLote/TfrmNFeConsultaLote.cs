/*
 * Queries the status of every NFe and NFC-e key listed in a batch text file. Each query result
 * becomes one line of a return file with the same name. Executa checks both licenses, creates the
 * dated XML folders and reads the input file line by line. Each usable key goes through the same
 * request, Connect and parse steps as a single query. A model whose license failed is skipped,
 * with a single warning. The input name comes from the unit-level ArquivoCons, and after the batch
 * the whole application ends through Halt.
 */
namespace untNFeConsultaLote
{
using System;
using System.ComponentModel;
using System.Data;

using Elrevia.Vcl;
using Elrevia.Vcl.Units;

  using System.Xml;
  using untClasseConsSitNFe;
  using untClasseRetConsSitNFe;
  using untClasseConfig;
  using untRotinas;
  using untVars;
  using untConsts;
  using untConnect;

[Elrevia.Delphi.TUnitName("untNFeConsultaLote")]
public partial class TfrmNFeConsultaLote : Elrevia.Vcl.TForm
{
	public Elrevia.Vcl.TLabel lblID;
	public Elrevia.Vcl.TImage imgLogomarca;
	public Elrevia.Vcl.TLabel Label1;
	public Elrevia.Vcl.TLabel lblAguarde;
	public Elrevia.Vcl.TPanel pnlWebservice;
	public Elrevia.Vcl.TPanel pnlUF;
	public Elrevia.Vcl.TPanel pnlAmbiente;
	public Elrevia.Vcl.TPanel pnlSair;
	public Elrevia.Vcl.TLabel Label3;
	public Elrevia.Vcl.TImage Image2;

  public TfrmNFeConsultaLote(System.ComponentModel.Component AOwner) : base(AOwner)
  {
  }

  [Elrevia.Delphi.TIdentifier("CreateNew")]
  public TfrmNFeConsultaLote(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
  {
  }

  public void FormActivate(System.Object Sender)
  {
    Executa();
  }

  /// <summary>
  /// The ID label stays blank until the first key is being queried.
  /// </summary>
  public void FormCreate(System.Object Sender)
  {
    this.lblID.Caption = "";
  }

  /// <summary>
  /// When screens are hidden, the batch runs directly from OnShow instead of waiting for
  /// activation.
  /// </summary>
  public void FormShow(System.Object Sender)
  {
    TConfig Config = new TConfig();
    Config = (TConfig) Config.GerarObjeto();
    if(!Config.ExibirTelas)
    {
      this.Executa();
    }
    Config.Free();
  }

  public void FormMouseEnter(System.Object Sender)
  {
    untRotinas.Units.untRotinas.DesmarcaBotao(this);
  }

  public void pnlSairMouseEnter(System.Object Sender)
  {
    untRotinas.Units.untRotinas.MarcaBotao(Sender);
  }

  public void pnlSairClick(System.Object Sender)
  {
    this.Close();
  }

/// <summary>
/// Processes the whole batch, then closes the return file and halts the process. A shared
/// ConsSitNFe is reused for all lines, with only chNFe changed per key.
/// </summary>
internal void Executa()
{
  TConfig oConfig = new TConfig();
  oConfig = (TConfig) oConfig.GerarObjeto();
  TRetConsSitNFe RetConsSitNFe = null;
  TConsSitNFe ConsSitNFe = new TConsSitNFe();
  XmlTextReader xmlRead;
  XmlDocument doc;
  XmlDocument xml = new XmlDocument();
  RetConsSitNFe = new TRetConsSitNFe();

  if (!string.IsNullOrEmpty(oConfig.Logomarca))
    this.imgLogomarca.Picture.LoadFromFile(oConfig.Logomarca);

  this.pnlWebservice.Caption = oConfig.URLNFeInutilizacao;
  this.pnlUF.Caption = "UF: " + oConfig.UF;
  this.pnlAmbiente.Caption = "Ambiente: " + oConfig.Ambiente;

  this.Refresh();

  string LicNFe;
  string LicNFCe;
  Elrevia.Delphi.Text fConsulta = default(Elrevia.Delphi.Text);
  Elrevia.Delphi.Text fRetorno = default(Elrevia.Delphi.Text);

  //validar licença tanto da NFe quanto da NFCe
  LicNFe = untRotinas.Units.untRotinas.ValidarCliente(ConsSitNFe.Certificado, oConfig, "55");
  // The configuration is reloaded before the NFC-e check, so that check gets a fresh object rather
  // than the one passed to the NFe check.
  oConfig = (TConfig) oConfig.GerarObjeto();
  LicNFCe = untRotinas.Units.untRotinas.ValidarCliente(ConsSitNFe.Certificado, oConfig, "65");

  // Execution stops only when both licenses fail. If just one fails, the batch continues and skips
  // the keys of that model.
  if (!string.IsNullOrEmpty(LicNFe) && !string.IsNullOrEmpty(LicNFCe))
  {
    if (oConfig.ExibirMensagens)
    {
      System.Windows.Forms.MessageBox.Show("EMISSÃO NFE: " + LicNFe + "\r" + "\r" + "EMISSÃO NFCE: " + LicNFCe, "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    }
    Elrevia.Delphi.Units.System.Halt();
  }

  // These request fields are the same for every key, so they are set once before the loop.
  ConsSitNFe.versao = ConsSitNFe.XMLSchema.Substring((ConsSitNFe.XMLSchema != null ? ConsSitNFe.XMLSchema.Length : 0) - 8, 4);
  ConsSitNFe.tpAmb = oConfig.Ambiente.Substring(0, 1);
  ConsSitNFe.xServ = "CONSULTAR";

  // gerar o xml de consulta para poder enviar para a Sefaz e gerar arquivo com retorno
  oConfig.PastaXMLRemessa = oConfig.PastaXMLRemessa + "\\" + SysUtils.DateToStr(SysUtils.Now()).Substring(0, 4);
  if (!SysUtils.DirectoryExists(oConfig.PastaXMLRemessa))
  {
    SysUtils.CreateDir(oConfig.PastaXMLRemessa);
  }

  oConfig.PastaXMLRemessa = oConfig.PastaXMLRemessa + "\\" + SysUtils.DateToStr(SysUtils.Now()).Substring(5, 2);
  if (!SysUtils.DirectoryExists(oConfig.PastaXMLRemessa))
  {
    SysUtils.CreateDir(oConfig.PastaXMLRemessa);
  }

  oConfig.PastaXMLRemessa = oConfig.PastaXMLRemessa + "\\" + SysUtils.DateToStr(SysUtils.Now()).Substring(8, 2);
  if (!SysUtils.DirectoryExists(oConfig.PastaXMLRemessa))
  {
    SysUtils.CreateDir(oConfig.PastaXMLRemessa);
  }

  oConfig.PastaXMLRetorno = oConfig.PastaXMLRetorno + "\\" + SysUtils.DateToStr(SysUtils.Now()).Substring(0, 4);
  if (!SysUtils.DirectoryExists(oConfig.PastaXMLRetorno))
  {
    SysUtils.CreateDir(oConfig.PastaXMLRetorno);
  }

  oConfig.PastaXMLRetorno = oConfig.PastaXMLRetorno + "\\" + SysUtils.DateToStr(SysUtils.Now()).Substring(5, 2);
  if (!SysUtils.DirectoryExists(oConfig.PastaXMLRetorno))
  {
    SysUtils.CreateDir(oConfig.PastaXMLRetorno);
  }

  oConfig.PastaXMLRetorno = oConfig.PastaXMLRetorno + "\\" + SysUtils.DateToStr(SysUtils.Now()).Substring(8, 2);
  if (!SysUtils.DirectoryExists(oConfig.PastaXMLRetorno))
  {
    SysUtils.CreateDir(oConfig.PastaXMLRetorno);
  }

  // The return file uses the same name as the input file, but in PastaTXTRetorno, and is emptied
  // on open.
  Elrevia.Delphi.Units.System.AssignFile(ref fRetorno, oConfig.PastaTXTRetorno + "\\" + untNFeConsultaLote.Units.untNFeConsultaLote.ArquivoCons);
  Elrevia.Delphi.Units.System.Rewrite(fRetorno);

  string LinhaW;
  string LinhaC;

  Elrevia.Delphi.Units.System.AssignFile(ref fConsulta, oConfig.PastaTXTRemessa + "\\" + untNFeConsultaLote.Units.untNFeConsultaLote.ArquivoCons);
  Elrevia.Delphi.Units.System.Reset(fConsulta);

  // Reads the input one line at a time. ReadWideString takes the text, and ReadLn moves to the
  // next line.
  while(!fConsulta.Eof())
  {
    LinhaC = fConsulta.ReadWideString();
    fConsulta.ReadLn();
    // The key is the text before the first "|". A line without "|" gives an empty key, because
    // IndexOf's -1 is raised to 0.
    LinhaW = LinhaC.Substring(0, System.Math.Max(0, LinhaC.IndexOf("|")));

    untClasseConfig.Units.untClasseConfig.ModeloNota = LinhaW.Substring(20, 2);
    // "*" marks a failed license whose warning was already shown. It stays non-empty, so later
    // keys of that model are still skipped, but the message appears only once. Example: with the
    // NFe license failing, lines of models 55, 55, 65 give one warning and one skip for the two
    // "55" lines, and only the "65" line is queried.
    if ((untClasseConfig.Units.untClasseConfig.ModeloNota == "55") && !string.IsNullOrEmpty(LicNFe))
    {
      if ((LicNFe != "*") && (oConfig.ExibirMensagens))
      {
        System.Windows.Forms.MessageBox.Show("Este lote contém uma ou mais NFes. Porém a validação da sua licença falhou com a seguinte mensagem:\r" + "\r" + LicNFe + "\r" + "\r" + "O processamento continuará porém apenas as NFCes serão processadas.", "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
      }
      LicNFe = "*";
    }
    else
    {
      if ((untClasseConfig.Units.untClasseConfig.ModeloNota == "65") && !string.IsNullOrEmpty(LicNFCe))
      {
        if ((LicNFCe != "*") && (oConfig.ExibirMensagens))
        {
          System.Windows.Forms.MessageBox.Show("Este lote contém uma ou mais NFCes. Porém a validação da sua licença falhou com a seguinte mensagem:\r" + "\r" + LicNFCe + "\r" + "\r" + "O processamento continuará porém apenas as NFes serão processadas.", "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        LicNFCe = "*";
      }
      else
      {
        // Only keys whose model license passed reach this branch. Skipped keys write no line to
        // the return file.
        ConsSitNFe.chNFe = LinhaW;
        // The caption and Refresh show which key is in progress while the blocking call runs.
        this.lblID.Caption = "Consultando ID: " + LinhaW;
        this.Refresh();

        doc = new XmlDocument();
        doc = ConsSitNFe.GeraXML(oConfig.PastaXMLRemessa + "\\" + LinhaW.Substring(3) + "-ped-sit.xml");

        //enviar o xml de consulta para a Sefaz e salvar o retorno
        try
        {
          // Request and reply files are named per key exactly as in the single query, so each key
          // in the batch gets its own XML pair.
          xml = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeconsulta", oConfig.PastaXMLRemessa + "\\" + LinhaW.Substring(3) + "-ped-sit.xml", oConfig.PastaXMLRetorno + "\\" + LinhaW + "-sit.xml");
        }
        catch (Exception ex)
        {
          System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + ex.Message, "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
          untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfAplicacao);
        }

        // ler o xml de retorno e montar uma classe de retorno
        RetConsSitNFe = (TRetConsSitNFe) RetConsSitNFe.GerarObjeto(xml);
        xmlRead = new XmlTextReader(oConfig.PastaXMLRetorno + "\\" + LinhaW + "-sit.xml");
        xmlRead.ReadToFollowing("digVal");
        xmlRead.Read();
        // Here digVal is always replaced by the text read from the saved reply, even when that
        // text is empty.
        RetConsSitNFe.protNFe.infProt.digVal = Elrevia.Delphi.Units.System.BytesOf(xmlRead.Value);
        Elrevia.Delphi.TObjectHelper.Free(xmlRead);

        if (oConfig.NaoGerarDigVal)
        {
          RetConsSitNFe.protNFe.infProt.digVal = null;
        }

        // Every processed key gets the protocol-based layout with fifteen pipes. Without a
        // cancellation, the four cancellation fields are left empty.
        string RST;
        if (RetConsSitNFe.retCancNFe != null) // tem cancelamento
        {
          RST = RetConsSitNFe.versao + "|" + RetConsSitNFe.protNFe.infProt.Id + "|" + RetConsSitNFe.protNFe.infProt.tpAmb + "|" + RetConsSitNFe.protNFe.infProt.verAplic + "|" + RetConsSitNFe.protNFe.infProt.cStat + "|" + RetConsSitNFe.protNFe.infProt.xMotivo + "|" + RetConsSitNFe.cUF + "|" + RetConsSitNFe.protNFe.infProt.chNFe + "|" + SysUtils.DateTimeToStr(RetConsSitNFe.protNFe.infProt.dhRecbto) + "|" + RetConsSitNFe.protNFe.infProt.nProt + "|" + (RetConsSitNFe.protNFe.infProt.digVal != null ? System.Text.Encoding.Default.GetString(RetConsSitNFe.protNFe.infProt.digVal) : "") + "|" + RetConsSitNFe.retCancNFe.infCanc.cStat + "|" + RetConsSitNFe.retCancNFe.infCanc.xMotivo + "|" + SysUtils.DateTimeToStr(RetConsSitNFe.retCancNFe.infCanc.dhRecbto) + "|" + RetConsSitNFe.retCancNFe.infCanc.nProt + "|";
        }
        else
        {
          RST = RetConsSitNFe.versao + "|" + RetConsSitNFe.protNFe.infProt.Id + "|" + RetConsSitNFe.protNFe.infProt.tpAmb + "|" + RetConsSitNFe.protNFe.infProt.verAplic + "|" + RetConsSitNFe.protNFe.infProt.cStat + "|" + RetConsSitNFe.protNFe.infProt.xMotivo + "|" + RetConsSitNFe.cUF + "|" + RetConsSitNFe.protNFe.infProt.chNFe + "|" + SysUtils.DateTimeToStr(RetConsSitNFe.protNFe.infProt.dhRecbto) + "|" + RetConsSitNFe.protNFe.infProt.nProt + "|" + (RetConsSitNFe.protNFe.infProt.digVal != null ? System.Text.Encoding.Default.GetString(RetConsSitNFe.protNFe.infProt.digVal) : "") + "|" + "||||";
        }
        fRetorno.WriteWideString(RST, 0).WriteLn();

        // The per-key reply and XML objects are freed here. ConsSitNFe and the configuration live
        // until the loop ends.
        RetConsSitNFe.Free();
        Elrevia.Delphi.TObjectHelper.Free(xml);
        Elrevia.Delphi.TObjectHelper.Free(doc);
      }
    }
  }

  Elrevia.Delphi.Units.System.CloseFile(fRetorno);
  ConsSitNFe.Free();
  oConfig.Free();

  // Halt ends the whole process once the batch is written, instead of just closing this form.
  Elrevia.Delphi.Units.System.Halt();
}




}

}
