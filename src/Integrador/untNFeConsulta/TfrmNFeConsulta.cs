/*
 * Queries the status of one NFe at the SEFAZ web service by its access key and writes the answer
 * as one text line. Executa does the whole job: it loads the configuration and shows it on the
 * panels, checks the license for the key's model, and writes the request XML into dated Remessa
 * folders. It then sends the request through Connect, stores the reply in dated Retorno folders
 * and parses it into a TRetConsSitNFe. It writes a pipe-delimited line, optionally shows the
 * status and closes the form. The key is read from the unit-level ChaveCons, so that value must be
 * set before the form is shown.
 */
namespace untNFeConsulta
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

[Elrevia.Delphi.TUnitName("untNFeConsulta")]
public partial class TfrmNFeConsulta : Elrevia.Vcl.TForm
{
	public Elrevia.Vcl.TImage imgLogomarca;
	public Elrevia.Vcl.TLabel Label1;
	public Elrevia.Vcl.TLabel lblAguarde;
	public Elrevia.Vcl.TPanel pnlWebservice;
	public Elrevia.Vcl.TPanel pnlUF;
	public Elrevia.Vcl.TPanel pnlAmbiente;
	public Elrevia.Vcl.TPanel pnlSair;
	public Elrevia.Vcl.TLabel Label3;
	public Elrevia.Vcl.TImage Image2;

  public TfrmNFeConsulta(System.ComponentModel.Component AOwner) : base(AOwner)
  {
  }

  [Elrevia.Delphi.TIdentifier("CreateNew")]
  public TfrmNFeConsulta(System.ComponentModel.Component AOwner, int Dummy, Elrevia.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : base(AOwner, Dummy, CreateMode)
  {
  }

  /// <summary>
  /// Runs the query each time the form is activated. FormShow also starts it when screens are
  /// configured to stay hidden.
  /// </summary>
  public void FormActivate(System.Object Sender)
  {
    Executa();
  }

  public void FormShow(System.Object Sender)
  {
    // The configuration is loaded here only to read ExibirTelas and is freed right after.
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
/// Performs one complete status query for ChaveCons. It creates and frees its own configuration,
/// request and reply objects, and ends by closing the form through Fechar.
/// </summary>
internal void Executa()
{
  TConfig oConfig = new TConfig();
  oConfig = (TConfig) oConfig.GerarObjeto();
  TRetConsSitNFe RetConsSitNFe;
  TConsSitNFe ConsSitNFe = new TConsSitNFe();
  XmlTextReader xmlRead;
  XmlDocument doc;
  XmlDocument xml = new XmlDocument();
  RetConsSitNFe = new TRetConsSitNFe();

  if (!string.IsNullOrEmpty(oConfig.Logomarca))
    this.imgLogomarca.Picture.LoadFromFile(oConfig.Logomarca);

  this.pnlWebservice.Caption = oConfig.URLNFeEvvoNextocolo;
  this.pnlUF.Caption = "UF: " + oConfig.UF;
  this.pnlAmbiente.Caption = "Ambiente: " + oConfig.Ambiente;

  // Repaints so the logo and captions are visible before the blocking license check and network
  // call.
  this.Refresh();

  // In the 44-digit access key, characters 21 and 22 hold the document model, "55" or "65". It is
  // kept in the shared ModeloNota and passed to the license check and to Connect.
  untClasseConfig.Units.untClasseConfig.ModeloNota = untNFeConsulta.Units.untNFeConsulta.ChaveCons.Substring(20, 2);
  // A non-empty result is the license failure text. The program then ends through Halt without
  // writing any return file.
  string Lic = untRotinas.Units.untRotinas.ValidarCliente(ConsSitNFe.Certificado, oConfig, untClasseConfig.Units.untClasseConfig.ModeloNota);
  if (!string.IsNullOrEmpty(Lic))
  {
    if (oConfig.ExibirMensagens)
    {
      System.Windows.Forms.MessageBox.Show(Lic, "Validação de Licença", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    }
    Elrevia.Delphi.Units.System.Halt();
  }

  // Takes four characters starting eight from the end of the schema name. For a name ending
  // "_vX.YZ.xsd", the last eight are "X.YZ.xsd", so the version becomes "X.YZ".
  ConsSitNFe.versao = ConsSitNFe.XMLSchema.Substring((ConsSitNFe.XMLSchema != null ? ConsSitNFe.XMLSchema.Length : 0) - 8, 4);
  // Only the first character of the Ambiente setting is sent as tpAmb.
  ConsSitNFe.tpAmb = oConfig.Ambiente.Substring(0, 1);
  ConsSitNFe.xServ = "CONSULTAR";
  ConsSitNFe.chNFe = untNFeConsulta.Units.untNFeConsulta.ChaveCons;

  // gerar o xml de consulta para poder enviar para a Sefaz
  oConfig.PastaXMLRemessa = oConfig.PastaXMLRemessa + "\\" + SysUtils.DateToStr(SysUtils.Now()).Substring(0, 4);
  // The path is built one level at a time (year, then month, then day) because CreateDir makes
  // only the last directory. The offsets 0–3, 5–6 and 8–9 rely on DateToStr putting the year
  // first.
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

  // The reply folder gets the same year\month\day layout as the request folder.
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

  doc = new XmlDocument();
  // The request file name is the key without its first three characters plus "-ped-sit.xml".
  // Connect below must receive exactly this path.
  doc = ConsSitNFe.GeraXML(oConfig.PastaXMLRemessa + "\\" + untNFeConsulta.Units.untNFeConsulta.ChaveCons.Substring(3) + "-ped-sit.xml");

  //enviar o xml de consulta para a Sefaz e salvar o retorno
  try
  {
    // Stay-on-top is dropped during the call so that any window raised meanwhile can come above
    // this form.
    this.FormStyle = TFormStyle.fsNormal;
    // Returns the SEFAZ reply as an XmlDocument, which is then parsed and saved to the "-sit.xml"
    // path given here.
    xml = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfeconsulta", oConfig.PastaXMLRemessa + "\\" + untNFeConsulta.Units.untNFeConsulta.ChaveCons.Substring(3) + "-ped-sit.xml", oConfig.PastaXMLRetorno + "\\" + untNFeConsulta.Units.untNFeConsulta.ChaveCons + "-sit.xml");
    this.FormStyle = TFormStyle.fsStayOnTop;   
  }
  catch (Exception ex)
  {
    System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + ex.Message, "Falha na conexão", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    // A connection failure ends the application through Fechar with tfAplicacao.
    untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfAplicacao);
  }

  // ler o xml de retorno e montar uma classe de retorno
  RetConsSitNFe = (TRetConsSitNFe) RetConsSitNFe.GerarObjeto(xml);
  // salvar retorno em XML
  xml.Save(oConfig.PastaXMLRetorno + "\\" + untNFeConsulta.Units.untNFeConsulta.ChaveCons + "-sit.xml");
  // The saved reply is reopened to take digVal as raw text. ReadToFollowing stops on the element
  // and Read moves onto its text node. An empty value keeps whatever digVal the parser produced.
  xmlRead = new XmlTextReader(oConfig.PastaXMLRetorno + "\\" + untNFeConsulta.Units.untNFeConsulta.ChaveCons + "-sit.xml");
  xmlRead.ReadToFollowing("digVal");
  xmlRead.Read();
  if (!string.IsNullOrEmpty(xmlRead.Value))
  {
    RetConsSitNFe.protNFe.infProt.digVal = Elrevia.Delphi.Units.System.BytesOf(xmlRead.Value);
  }
  Elrevia.Delphi.TObjectHelper.Free(xmlRead);

  Elrevia.Delphi.Text fRetorno = default(Elrevia.Delphi.Text);
  // When bits is "16", the text file is named after the key's last eight characters plus ".txt".
  // Otherwise it uses the full key plus "-sit.txt".
  if (untVars.Units.untVars.bits == "16")
  {
    Elrevia.Delphi.Units.System.AssignFile(ref fRetorno, oConfig.PastaTXTRetorno + "\\" + untNFeConsulta.Units.untNFeConsulta.ChaveCons.Substring((untNFeConsulta.Units.untNFeConsulta.ChaveCons != null ? untNFeConsulta.Units.untNFeConsulta.ChaveCons.Length : 0) - 8, 8) + ".txt");
  }
  else
  {
    Elrevia.Delphi.Units.System.AssignFile(ref fRetorno, oConfig.PastaTXTRetorno + "\\" + untNFeConsulta.Units.untNFeConsulta.ChaveCons + "-sit.txt");
  }
  // Rewrite creates the file or empties an existing one, so a repeated query replaces the earlier
  // line.
  Elrevia.Delphi.Units.System.Rewrite(fRetorno);

  string RST;
  // Status 100 means the reply carries a protocol, so the line is filled from protNFe. All three
  // layouts contain fifteen pipes, so each field keeps the same column position.
  if (RetConsSitNFe.cStat == "100")
  {
    // desabilital tag digVal, conforme solicitação do fisco estadual, para não gerar problemas
    // na sua verificação na consulta de nota na SEFAZ
    if (oConfig.NaoGerarDigVal)
    {
      // With digVal cleared, the conditional below writes an empty field in its place.
      RetConsSitNFe.protNFe.infProt.digVal = null;
    }

    if (RetConsSitNFe.retCancNFe != null) // tem cancelamento
    {
      RST = RetConsSitNFe.versao + "|" + RetConsSitNFe.protNFe.infProt.Id + "|" + RetConsSitNFe.protNFe.infProt.tpAmb + "|" + RetConsSitNFe.protNFe.infProt.verAplic + "|" + RetConsSitNFe.protNFe.infProt.cStat + "|" + RetConsSitNFe.protNFe.infProt.xMotivo + "|" + RetConsSitNFe.cUF + "|" + RetConsSitNFe.protNFe.infProt.chNFe + "|" + SysUtils.DateTimeToStr(RetConsSitNFe.protNFe.infProt.dhRecbto) + "|" + RetConsSitNFe.protNFe.infProt.nProt + "|" + (RetConsSitNFe.protNFe.infProt.digVal != null ? System.Text.Encoding.Default.GetString(RetConsSitNFe.protNFe.infProt.digVal) : "") + "|" + RetConsSitNFe.retCancNFe.infCanc.cStat + "|" + RetConsSitNFe.retCancNFe.infCanc.xMotivo + "|" + SysUtils.DateTimeToStr(RetConsSitNFe.retCancNFe.infCanc.dhRecbto) + "|" + RetConsSitNFe.retCancNFe.infCanc.nProt + "|";
    }
    else
    {
      // Without a cancellation, "||||" leaves the four cancellation fields empty so the column
      // count stays the same.
      RST = RetConsSitNFe.versao + "|" + RetConsSitNFe.protNFe.infProt.Id + "|" + RetConsSitNFe.protNFe.infProt.tpAmb + "|" + RetConsSitNFe.protNFe.infProt.verAplic + "|" + RetConsSitNFe.protNFe.infProt.cStat + "|" + RetConsSitNFe.protNFe.infProt.xMotivo + "|" + RetConsSitNFe.cUF + "|" + RetConsSitNFe.protNFe.infProt.chNFe + "|" + SysUtils.DateTimeToStr(RetConsSitNFe.protNFe.infProt.dhRecbto) + "|" + RetConsSitNFe.protNFe.infProt.nProt + "|" + (RetConsSitNFe.protNFe.infProt.digVal != null ? System.Text.Encoding.Default.GetString(RetConsSitNFe.protNFe.infProt.digVal) : "") + "|" + "||||";
    }
  }
  else
  {
    // Rejections fill only the top-level fields. Id, receipt date, protocol, digVal and the
    // cancellation fields stay empty.
    RST = RetConsSitNFe.versao + "||" + RetConsSitNFe.tpAmb + "|" + RetConsSitNFe.verAplic + "|" + RetConsSitNFe.cStat + "|" + RetConsSitNFe.xMotivo + "|" + RetConsSitNFe.cUF + "|" + RetConsSitNFe.chNFe + "||||||||";
  }
  fRetorno.WriteWideString(RST, 0).WriteLn();

  Elrevia.Delphi.Units.System.CloseFile(fRetorno);

  if (oConfig.ExibirMensagens)
  {
    this.FormStyle = TFormStyle.fsNormal;
    // For status 100 the shown date and time are the protocol's receipt time. For any other status
    // they are the current clock.
    if (RetConsSitNFe.cStat == "100")
      System.Windows.Forms.MessageBox.Show("Status " + RetConsSitNFe.protNFe.infProt.cStat + " - " + RetConsSitNFe.protNFe.infProt.xMotivo + " em " + SysUtils.DateToStr(RetConsSitNFe.protNFe.infProt.dhRecbto) + " as " + SysUtils.TimeToStr(RetConsSitNFe.protNFe.infProt.dhRecbto) + ".", "Consulta de NFe", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    else
      System.Windows.Forms.MessageBox.Show("Status " + RetConsSitNFe.cStat + " - " + RetConsSitNFe.xMotivo + " em " + SysUtils.DateToStr(SysUtils.Now()) + " as " + SysUtils.TimeToStr(SysUtils.Now()) + ".", "Consulta de NFe", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

    this.FormStyle = TFormStyle.fsStayOnTop;
  }

  RetConsSitNFe.Free();
  Elrevia.Delphi.TObjectHelper.Free(xml);
  Elrevia.Delphi.TObjectHelper.Free(doc);
  ConsSitNFe.Free();
  oConfig.Free();

  // On success only the form is closed (tfForm). The failure path above uses tfAplicacao instead.
  untRotinas.Units.untRotinas.Fechar(this, TipoFinalizacao.tfForm);
}




}

}
