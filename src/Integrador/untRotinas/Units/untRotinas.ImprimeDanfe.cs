/*
 * Loads the note XML files listed in ListaDanfe into the in-memory datasets of the DMDanfe data
 * module, then configures and runs a report that prints it, previews it or writes it to PDF. For
 * each entry it reads the note XML and appends one cdsNFe record. The XML is either a bare note
 * whose receipt data is carried in the list entry, or a processed note with its protocol inside.
 * Helpers such as GeraDet, GeraDup and GeraPag fill the child datasets. State is shared through
 * statics: the SysUtils separators and date format, untClasseConfig.ModeloNota,
 * untVars.ImprimirEmPDF and the DM data module. Printer, copies, logo and border settings come
 * from the first note with an ide group, while contingency, environment, CRT and billing flags
 * come from the last note read.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using System.Windows.Forms;

using System.Xml;

using System.Drawing.Printing;
using Taldara.Rave;
using DMDanfe.Units;
using Taldara.Rave.Units;

namespace untRotinas.Units
{
  public sealed partial class untRotinas
  {
    /// <summary>
    /// In the "N" layout, each ListaDanfe entry is a '|'-separated string whose first piece is the
    /// XML file path, and the entries are rewritten in place while being parsed, so the caller's
    /// list no longer holds the original strings. NumeroCopias overrides the configured copy count
    /// when not blank. Impressora picks the printer. Visualizar equal to "V" forces a preview.
    /// Fonte selects the entry layout. Consultar enables the online status query when the
    /// configuration also allows it.
    /// </summary>
    public static void ImprimeDanfe(TStringList ListaDanfe, string NumeroCopias, string Impressora, string Visualizar, string Fonte, bool Consultar)
    {
      // Holds the note being loaded in the current iteration; it is replaced by each entry and
      // freed at the end of that iteration.
      untClasseEnviNFe.TNFe NFe = null;
      // Output file for PDF mode, read from the list entry in the "N" layout; only the value left
      // by the last entry reaches the report output setting.
      string PDFPath = "";
      // Name of the report inside the project file, built after the loop from the template code in
      // the configuration and then suffixed when the template needs it.
      string xstrNomeDANFE = null;
      // CRT, tpAmb and tpEmis keep the values of the last note that carried them. After the loop
      // they drive page-wide choices such as the CST/CSOSN column title, the environment message
      // and the contingency boxes.
      string CRT = null;
      string tpAmb = null;
      string tpEmis = null;
      // Set per note when its invoice group has a net value. The value left by the last note
      // decides how the dtnFat field is printed.
      bool MostrarFatura = false;
      // Copy count as text. It is taken from the configuration for the first note's model,
      // replaced by NumeroCopias when that argument is not blank, and finally parsed with
      // StrToInt.
      string NumCopias = null;
      // True sends output straight to the printer unless Visualizar asks for a preview; it is read
      // from the configuration set of the first note's model.
      bool Direct = false;
      string xmlFileName;
      // Pixel border width applied to the rectangles and non-dotted lines of the report pages once
      // the template is open.
      double LarguraB = 0;
      // Marker text in the additional-information fields that is replaced by a carriage return
      // before printing.
      string HTelNovaLinha = null;
      // Path of the logo image loaded into the report's logo components, chosen per model from the
      // configuration.
      string Logomarca = null;
      // Receipt date-time as text with 'T' replaced by a space; converted into the two receipt
      // fields only when it passes the checks at the record.
      string DataRecebimento = null;
      string Protocolo = null;
      // Situation piece from the list entry; "C" in any case stamps the printed note as cancelled
      // regardless of the online query.
      string Situacao = null;
      // Parsed result of the online status query. It stays null when no query is made, and the
      // later denial test checks Consultar and ConsultaImpressao before touching it.
      untClasseRetConsSitNFe.TRetConsSitNFe RetConsSitNFe = null;
      // Raw answer document of the status query, mapped into RetConsSitNFe right after the
      // connection.
      System.Xml.XmlDocument RetornoConsulta = null;

      TClientDataSet cdsNFe;
      int i;
      // Configuration object built once for the whole call. Every note in the batch reads the same
      // settings from it.
      untClasseConfig.TConfig ZConfig = (untClasseConfig.TConfig)(new untClasseConfig.TConfig()).GerarObjeto();
      // XML numbers use '.' as the decimal point, so the separators are set to that form while the
      // notes are parsed. They switch to the printed form (',' decimals) only right before the
      // report runs.
      Elrevia.Vcl.Units.SysUtils.ThousandSeparator = ",";
      Elrevia.Vcl.Units.SysUtils.DecimalSeparator = ".";

      // Each dataset is created fresh in memory before the loop. GeraDet, GeraDup, GeraPag and the
      // other helpers append child records into them, so creation must come before any note is
      // read.
      DMDanfe.Units.DMDanfe.DM.cdsNFe.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsReboque.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsVol.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsLacres.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsDup.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsObsCont.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsObsFisco.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsObsDup.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsProcRef.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsDet.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsDet2.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsProdDI.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsProdDIAdi.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsProdArma.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsProdComb.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsProdMed.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsProdVeicProd.CreateDataSet();
      DMDanfe.Units.DMDanfe.DM.cdsPag.CreateDataSet();

      // Opening after creation makes the datasets ready for Append. They stay open through the
      // report run and are closed at the end of the method.
      DMDanfe.Units.DMDanfe.DM.cdsNFe.Open();
      DMDanfe.Units.DMDanfe.DM.cdsReboque.Open();
      DMDanfe.Units.DMDanfe.DM.cdsVol.Open();
      DMDanfe.Units.DMDanfe.DM.cdsLacres.Open();
      DMDanfe.Units.DMDanfe.DM.cdsDup.Open();
      DMDanfe.Units.DMDanfe.DM.cdsObsCont.Open();
      DMDanfe.Units.DMDanfe.DM.cdsObsFisco.Open();
      DMDanfe.Units.DMDanfe.DM.cdsObsDup.Open();
      DMDanfe.Units.DMDanfe.DM.cdsProcRef.Open();
      DMDanfe.Units.DMDanfe.DM.cdsDet.Open();
      DMDanfe.Units.DMDanfe.DM.cdsDet2.Open();
      DMDanfe.Units.DMDanfe.DM.cdsProdDI.Open();
      DMDanfe.Units.DMDanfe.DM.cdsProdDIAdi.Open();
      DMDanfe.Units.DMDanfe.DM.cdsProdArma.Open();
      DMDanfe.Units.DMDanfe.DM.cdsProdComb.Open();
      DMDanfe.Units.DMDanfe.DM.cdsProdMed.Open();
      DMDanfe.Units.DMDanfe.DM.cdsProdVeicProd.Open();
      DMDanfe.Units.DMDanfe.DM.cdsPag.Open(); 
      
      // Cleared so that the first note with an ide group decides the model for the whole batch.
      // Later notes do not change it, and the template, printer and model-specific branches after
      // the loop all read this value.
      untClasseConfig.Units.untClasseConfig.ModeloNota = "";
      // Local alias for the master dataset; each iteration appends and posts one record to it.
      cdsNFe = DMDanfe.Units.DMDanfe.DM.cdsNFe;
      // Entries are processed in list order. A note's XML file must be readable, because
      // XmlDocument.Load throws on a missing or malformed file and nothing in the loop catches it.
      for (i = 0; i <= ListaDanfe.Count - 1; i++)
      {
        System.Xml.XmlDocument XMLDocument;
        //  Carrgegando o array de NFe
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Fonte, "N") == 0)
        {
          // In the "N" layout, an entry reads file|receipt|protocol|situation, with a PDF path
          // after the situation in PDF mode. The file path is the text before the first '|'; for
          // example, "a.xml|R|P|C" yields "a.xml".
          xmlFileName = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(), 1,
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) - 1);
          // The consumed piece and its separator are dropped by overwriting the entry with the
          // text after the first '|', so the next read again takes the leading piece. This
          // peel-then-read order must be kept for every field.
          ListaDanfe.set_Strings(i, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(),
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) + 1, ListaDanfe.get_Strings(i).ToString().Length));
          // The receipt piece has 'T' turned into a space, for example "…T10:05:00" becomes "…
          // 10:05:00", so the later StrToDateTime call can read it.
          DataRecebimento = Elrevia.Vcl.Units.StrUtils.ReplaceStr(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(), 1,
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) - 1), "T", " ");
          ListaDanfe.set_Strings(i, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(),
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) + 1, ListaDanfe.get_Strings(i).ToString().Length));
          // The receipt time of the batch result carries its UTC offset ("...T10:05:00-03:00"), no part of a date-time.
          DataRecebimento = System.Text.RegularExpressions.Regex.Replace(DataRecebimento, @"(\d\d:\d\d:\d\d)[+-]\d\d:\d\d$", "$1");
          // The third piece is the protocol number, stored as text in the Protocolo field of the
          // record.
          Protocolo = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(), 1,
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) - 1);
          ListaDanfe.set_Strings(i, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(),
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) + 1, ListaDanfe.get_Strings(i).ToString().Length));
          // The fourth piece is the situation flag. Outside PDF mode the entry is not peeled
          // again, so anything after the situation is ignored.
          Situacao = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(), 1,
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) - 1);
          // In PDF mode one more piece follows the situation: the output path for the PDF. The
          // path read from the last entry is the one used when the report is written.
          if (untVars.Units.untVars.ImprimirEmPDF)
          {
            ListaDanfe.set_Strings(i, Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(),
              Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) + 1, ListaDanfe.get_Strings(i).ToString().Length));
            PDFPath = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(), 1,
              Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) - 1);
          }

          // Setting XmlResolver to null stops the loader from fetching external DTDs or entities
          // referenced by the file.
          XMLDocument = new System.Xml.XmlDocument();
          XMLDocument.XmlResolver = null;
          XMLDocument.Load(xmlFileName);
          // GerarObjeto builds the typed note from the loaded document. The freshly created
          // instance only serves to call it, and its result replaces the variable.
          NFe = new untClasseEnviNFe.TNFe();
          NFe = (untClasseEnviNFe.TNFe)NFe.GerarObjeto(XMLDocument);
          // The signature chain is built empty and only DigestValue is filled in. That digest is
          // later passed to GeraLinkQRCode for the NFC-e QR code.
          NFe.signature = new untClasseAssinaturaDigital.SignatureType () ;
          NFe.signature.SignedInfo = new untClasseAssinaturaDigital.SignedInfoType () ;
          NFe.signature.SignedInfo.Reference = new untClasseAssinaturaDigital.ReferenceType () ;
          // A second, forward-only read of the same file moves to the first DigestValue element.
          // Read then steps onto its text node, so reader.Value is the digest text that BytesOf
          // turns into bytes. With no such element, Value ends up empty.
          XmlTextReader reader = new System.Xml.XmlTextReader(xmlFileName);
          reader.XmlResolver = null;
          reader.ReadToFollowing("DigestValue");
          reader.Read();
          NFe.signature.SignedInfo.Reference.DigestValue = Elrevia.Delphi.Units.System.BytesOf(reader.Value);
          Elrevia.Delphi.TObjectHelper.Free(reader);
        }
        else // Modelo novo
        {
          // In the other layout, the entry's first piece is a processed-note file whose protocol
          // part supplies receipt time and number. No receipt, protocol, situation or PDF pieces
          // are read from the entry, and the entry is left as it is.
          XMLDocument = new System.Xml.XmlDocument();
          XMLDocument.XmlResolver = null;
          XMLDocument.Load(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(), 1,
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) - 1));
          // The processed note is parsed from the same document; only its NFe part and the
          // protocol info are used below.
          untClasseProcNFe.TNfeProc nfeproc = new untClasseProcNFe.TNfeProc();
          nfeproc = (untClasseProcNFe.TNfeProc)nfeproc.GerarObjeto(XMLDocument);
          NFe = nfeproc.NFe;
          // dhRecbto is converted to text with the current date settings before 'T' is replaced.
          // The result then goes through the same checks and StrToDateTime call as the other
          // layout.
          DataRecebimento = Elrevia.Vcl.Units.StrUtils.ReplaceStr(Elrevia.Vcl.Units.SysUtils.DateTimeToStr(nfeproc.protNFe.infProt.dhRecbto), "T", " ");
          Protocolo = nfeproc.protNFe.infProt.nProt;
          NFe.signature = new untClasseAssinaturaDigital.SignatureType();
          NFe.signature.SignedInfo = new untClasseAssinaturaDigital.SignedInfoType();
          NFe.signature.SignedInfo.Reference = new untClasseAssinaturaDigital.ReferenceType();
          // This is the same digest lookup as above, opened on the file named by the entry's first
          // piece.
          XmlTextReader reader = new System.Xml.XmlTextReader(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ListaDanfe.get_Strings(i).ToString(), 1,
            Elrevia.Delphi.Units.System.Pos("|", ListaDanfe.get_Strings(i).ToString()) - 1));
          reader.XmlResolver = null;
          reader.ReadToFollowing("DigestValue");
          reader.Read();
          NFe.signature.SignedInfo.Reference.DigestValue = Elrevia.Delphi.Units.System.BytesOf(reader.Value);
          Elrevia.Delphi.TObjectHelper.Free(reader);
        }

        // Armazenando os dados no dataset
        cdsNFe.Append();

        // A new master record is in insert state after Append. Each FieldByName assignment below
        // writes into it until Post at the end of the iteration.
        cdsNFe.FieldByName("Versao").Text = NFe.infNFe.versao;
        // Substring(3) drops the three characters ahead of the key digits in the Id attribute,
        // leaving the 44-character key that the query and QR code also use.
        cdsNFe.FieldByName("Id").Text = NFe.infNFe.Id.Substring(3);
        // The printable key joins eleven four-character groups, taken at positions 1, 5, 9 … 41,
        // with single spaces, for 44 characters in all, e.g. "1234 5678 …".
        cdsNFe.FieldByName("IdImpressao").Text = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 1, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 5, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 9, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 13, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 17, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 21, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 25, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 29, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 33, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 37, 4) + " " +
          Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("Id").Text, 41, 4);
        // Protocol number as read for this note; in the "N" layout it is whatever the list entry
        // carried, which may be empty.
        cdsNFe.FieldByName("Protocolo").Text = Protocolo;

        // Both receipt fields are set only when the text is not empty, not a single space and not
        // exactly the minimum-date text. Otherwise both stay null in this record.
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DataRecebimento, "") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DataRecebimento, " ") != 0 &&
          Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DataRecebimento, "0001-01-01") != 0) {
          // The same parsed value feeds the date and the time field, and the layout decides which
          // part each shows. Parsing follows the current date settings, so the text has to match
          // them.
          cdsNFe.FieldByName("DataRecbto").AsDateTime = Elrevia.Vcl.Units.SysUtils.StrToDateTime(DataRecebimento);
          cdsNFe.FieldByName("HoraRecbto").AsDateTime = Elrevia.Vcl.Units.SysUtils.StrToDateTime(DataRecebimento);
        }

        //ide
        if (NFe.infNFe.ide != null)
        {
          // The ide values are copied as text. A note without an ide group gets none of them, and
          // also skips the model choice and the contingency data below.
          cdsNFe.FieldByName("ide_cUF").Text = NFe.infNFe.ide.cUF;
          cdsNFe.FieldByName("ide_cNF").Text = NFe.infNFe.ide.cNF;
          cdsNFe.FieldByName("ide_natOP").Text = NFe.infNFe.ide.natOp;
          cdsNFe.FieldByName("ide_mod").Text = NFe.infNFe.ide.modelo;
          // Model-dependent settings are loaded only for the first note that reaches here. A batch
          // mixing models is therefore printed with the first note's printer, copies, border
          // width, logo and line-break marker.
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untClasseConfig.Units.untClasseConfig.ModeloNota, "") == 0)
          {
          untClasseConfig.Units.untClasseConfig.ModeloNota = NFe.infNFe.ide.modelo;
            // Model "65" reads the NFC-e set of configuration values; any other model takes the
            // DANFE set in the branch further down.
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untClasseConfig.Units.untClasseConfig.ModeloNota, "65") == 0)
            {
              LarguraB = ZConfig.LarguraBordaNFCe;
              NumCopias = ZConfig.NumeroCopiasDANFENFCe;
              Direct = ZConfig.ImprimirDiretoNFCe;
              
              // An Impressora argument that is blank after trimming takes the configured NFC-e
              // printer.
              if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(Impressora), "") == 0)
              {
                Impressora = ZConfig.ImpressoraNFCe;
              }
              else
              {
                // A single letter selects an alternative printer: B, C, D or E in any case. Any
                // other single character falls back to the default NFC-e printer. Longer values
                // are kept as a printer name and checked before printing.
                if (Elrevia.Vcl.Units.SysUtils.Trim(Impressora).Length == 1)
                {
                  if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.Trim(Impressora)), "B") == 0)
                  {
                    Impressora = ZConfig.ImpressoraNFCeB;
                  }
                  else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.Trim(Impressora)), "C") == 0)
                  {
                    Impressora = ZConfig.ImpressoraNFCeC;
                  }
                  else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.Trim(Impressora)), "D") == 0)
                  {
                    Impressora = ZConfig.ImpressoraNFCeD;
                  }
                  else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.Trim(Impressora)), "E") == 0)
                  {
                    Impressora = ZConfig.ImpressoraNFCeE;
                  }
                  else
                  {
                    Impressora = ZConfig.ImpressoraNFCe;
                  }
                }
              }
              // The line-break marker and logo path are taken once here and reused for every note
              // in the batch.
              HTelNovaLinha = ZConfig.QuebraLinhaNFCe;
              Logomarca = ZConfig.LogomarcaDANFENFCe;
            }
            else
            {
              // Non-"65" notes read the DANFE settings. The printer letter rules are the same as
              // in the NFC-e branch, mapped to the DANFE printer entries.
              LarguraB = ZConfig.LarguraBorda;
              NumCopias = ZConfig.NumeroCopiasDANFE;
              Direct = ZConfig.ImprimirDireto;

              if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(Impressora), "") == 0)
              {
                Impressora = ZConfig.Impressora;
              }
              else
              {
                if (Elrevia.Vcl.Units.SysUtils.Trim(Impressora).Length == 1)
                {
                  if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.Trim(Impressora)), "B") == 0)
                  {
                    Impressora = ZConfig.ImpressoraB;
                  }
                  else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.Trim(Impressora)), "C") == 0)
                  {
                    Impressora = ZConfig.ImpressoraC;
                  }
                  else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.Trim(Impressora)), "D") == 0)
                  {
                    Impressora = ZConfig.ImpressoraD;
                  }
                  else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Elrevia.Vcl.Units.SysUtils.Trim(Impressora)), "E") == 0)
                  {
                    Impressora = ZConfig.ImpressoraE;
                  }
                  else
                  {
                    Impressora = ZConfig.Impressora;
                  }
                }
              }
              HTelNovaLinha = ZConfig.QuebraLinha;
              Logomarca = ZConfig.LogomarcaDANFE;
            }
          }
          cdsNFe.FieldByName("ide_serie").Text = NFe.infNFe.ide.serie;
          cdsNFe.FieldByName("ide_nNF").Text = NFe.infNFe.ide.nNF;
          // The date-time field takes the first 19 characters of dhEmi; its UTC offset is no part of a date.
          cdsNFe.FieldByName("ide_dEmi").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.ide.dhEmi, 1, 19), "T", " ");

          // When the first ten characters of dhSaiEnt are blank, both exit date and exit time are
          // set to null instead of empty text.
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.ide.dhSaiEnt, 1, 10)), "") == 0)
          {
            cdsNFe.FieldByName("ide_dSaiEnt").AsString = null; 
            cdsNFe.FieldByName("ide_hSaiEnt").AsString = null; 
          }
          else
          {
            // The exit date is the first ten characters, the date portion of the ISO date-time
            // text.
            cdsNFe.FieldByName("ide_dSaiEnt").AsString = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.ide.dhSaiEnt, 1, 10);
            // The exit time is printed only when the configuration asks for it. Characters 12 to
            // 16 hold hh:mm, so "…T14:30:00-03:00" gives "14:30". A midnight value "00:00" is
            // treated as no time and stored as null.
            if (ZConfig.ImprimirHoraDANFE)
            {
              if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.ide.dhSaiEnt, 12, 5), "00:00") == 0)
              {
                cdsNFe.FieldByName("ide_hSaiEnt").AsString = null; 
              }
              else
              {
                cdsNFe.FieldByName("ide_hSaiEnt").AsString = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.ide.dhSaiEnt, 12, 5);
              }
            }
          }
          cdsNFe.FieldByName("ide_tpNF").Text = NFe.infNFe.ide.tpNF;
          cdsNFe.FieldByName("ide_cMunFG").Text = NFe.infNFe.ide.cMunFG;
          cdsNFe.FieldByName("ide_tpImp").Text = NFe.infNFe.ide.tpImp;
          cdsNFe.FieldByName("ide_tpEmis").Text = NFe.infNFe.ide.tpEmis;
          // tpEmis and tpAmb are also copied into locals, and after the loop the last note's
          // values decide the contingency markings and the environment message.
          tpEmis = NFe.infNFe.ide.tpEmis;
          cdsNFe.FieldByName("ide_cDV").Text = NFe.infNFe.ide.cDV;
          cdsNFe.FieldByName("ide_tpAmb").Text = NFe.infNFe.ide.tpAmb;
          tpAmb = NFe.infNFe.ide.tpAmb;
          cdsNFe.FieldByName("ide_finNFe").Text = NFe.infNFe.ide.finNFe;
          cdsNFe.FieldByName("ide_procEmi").Text = NFe.infNFe.ide.procEmi;
          cdsNFe.FieldByName("ide_verProc").Text = NFe.infNFe.ide.verProc;

          // Only for tpEmis "2" or "4" is a DadosNFe string built. It joins cUF, tpEmis, the
          // emitter document padded to 14 digits, the whole part of vNF padded to 12, two cents
          // digits, the ICMS flag, the ST flag, the emission day and a trailing digit. With a
          // two-digit cUF that makes 36 characters.
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.ide.tpEmis, "2") == 0 || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.ide.tpEmis, "4") == 0) {
            // vNF is split at its '.': the text up to and including the dot is read as the whole
            // part, and the two characters after it are the cents. For example, "150.75" gives
            // "000000000150" and "75". The value must contain a '.' for the split to work.
            cdsNFe.FieldByName("DadosNFe").Text = NFe.infNFe.ide.cUF +
              NFe.infNFe.ide.tpEmis +
              Elrevia.Vcl.Units.SysUtils.FormatFloat("00000000000000", Elrevia.Vcl.Units.SysUtils.StrToFloat(NFe.infNFe.emit.Item)) +
              Elrevia.Vcl.Units.SysUtils.FormatFloat("000000000000", Elrevia.Vcl.Units.SysUtils.StrToFloat(
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.total.ICMSTot.vNF, 1, Elrevia.Delphi.Units.System.Pos(".", NFe.infNFe.total.ICMSTot.vNF)))) +
              Elrevia.Vcl.Units.SysUtils.FormatFloat("00", Elrevia.Vcl.Units.SysUtils.StrToFloat( Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.total.ICMSTot.vNF,
                Elrevia.Delphi.Units.System.Pos(".", NFe.infNFe.total.ICMSTot.vNF) + 1, 2)));

            // Each flag compares the trimmed text with "0.00". Exactly "0.00" appends "2"; any
            // other text, including "0" or an empty string, appends "1".
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.total.ICMSTot.vICMS), "0.00") != 0) {
              cdsNFe.FieldByName("DadosNFe").Text = cdsNFe.FieldByName("DadosNFe").Text + "1";
            }
            else
            {
              cdsNFe.FieldByName("DadosNFe").Text = cdsNFe.FieldByName("DadosNFe").Text + "2";
            }
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.total.ICMSTot.vST), "0.00") != 0) {
              cdsNFe.FieldByName("DadosNFe").Text = cdsNFe.FieldByName("DadosNFe").Text + "1";
            }
            else
            {
              cdsNFe.FieldByName("DadosNFe").Text = cdsNFe.FieldByName("DadosNFe").Text + "2";
            }
            // Characters 9 and 10 of dhEmi are the day of the month in the ISO date-time text.
            cdsNFe.FieldByName("DadosNFe").Text = cdsNFe.FieldByName("DadosNFe").Text + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.ide.dhEmi, 9, 2);
            // The result of CalculaDV over the 35 characters built so far is appended as the last
            // character. It must run after every other piece so that all of them are covered.
            cdsNFe.FieldByName("DadosNFe").Text = cdsNFe.FieldByName("DadosNFe").Text + 
              CalculaDV(cdsNFe.FieldByName("DadosNFe").Text);

            // The printed copy splits the 36 characters into nine space-separated groups of four,
            // starting at positions 1, 5 … 33.
            cdsNFe.FieldByName("DadosNFeImpressao").Text = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 1, 4) + " " +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 5, 4) + " " +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 9, 4) + " " +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 13, 4) + " " +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 17, 4) + " " +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 21, 4) + " " +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 25, 4) + " " +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 29, 4) + " " +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(cdsNFe.FieldByName("DadosNFe").Text, 33, 4);
          }
          else
          {
            // For other emission types both fields are set to empty text rather than left null.
            cdsNFe.FieldByName("DadosNFe").Text = "";
            cdsNFe.FieldByName("DadosNFeImpressao").Text = "";
          }
        }

        //emit
        if (NFe.infNFe.emit != null)
        {
          // Item holds either document type, and ItemElementName selects the mask. A 14-digit CNPJ
          // is cut 2.3.3/4-2, so "AABBBCCCDDDDEE" prints as "AA.BBB.CCC/DDDD-EE".
          if (NFe.infNFe.emit.ItemElementName == untClasseBase.TipoDocumento.tdCNPJ)
          {
            cdsNFe.FieldByName("emit_CPFCNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 1, 2) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 3, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 6, 3) + "/" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 9, 4) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 13, 2);
          }
          else
          {
            // Any other document type is masked as a CPF, cut 3.3.3-2, so eleven digits
            // "AAABBBCCCDD" print as "AAA.BBB.CCC-DD".
            cdsNFe.FieldByName("emit_CPFCNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 1, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 4, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 7, 3) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.Item, 10, 2);
          }


          cdsNFe.FieldByName("emit_xNome").Text = NFe.infNFe.emit.xNome;
          // The trade name is printed only when the configuration allows it; otherwise the field
          // is set to empty text.
          if (ZConfig.ImprimirNomeFantasia)
          {
            cdsNFe.FieldByName("emit_xFant").Text = NFe.infNFe.emit.xFant;
          }
          else
          {
            cdsNFe.FieldByName("emit_xFant").Text = "";
          }
          cdsNFe.FieldByName("emit_xLgr").Text = NFe.infNFe.emit.enderEmit.xLgr;
          cdsNFe.FieldByName("emit_nro").Text = NFe.infNFe.emit.enderEmit.nro;
          cdsNFe.FieldByName("emit_xCpl").Text = NFe.infNFe.emit.enderEmit.xCpl;
          cdsNFe.FieldByName("emit_xBairro").Text = NFe.infNFe.emit.enderEmit.xBairro;
          cdsNFe.FieldByName("emit_cMun").Text = NFe.infNFe.emit.enderEmit.cMun;
          cdsNFe.FieldByName("emit_xMun").Text = NFe.infNFe.emit.enderEmit.xMun;
          cdsNFe.FieldByName("emit_uf").Text = NFe.infNFe.emit.enderEmit.UF;
          // The emitter CEP is masked 2.3-3, so eight digits "ABCDEFGH" become "AB.CDE-FGH".
          cdsNFe.FieldByName("emit_CEP").Text =
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.CEP, 1, 2) + "." +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.CEP, 3, 3) + "-" +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.CEP, 6, 3);
          cdsNFe.FieldByName("emit_cPais").Text = NFe.infNFe.emit.enderEmit.cPais;
          cdsNFe.FieldByName("emit_xPais").Text = NFe.infNFe.emit.enderEmit.xPais;
          // The trimmed phone gives the length used to choose the mask; a null phone counts as
          // length 0 and takes the shorter mask.
          string FoneEmitente = Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.emit.enderEmit.fone);
          int TamanhoFone;
          if (FoneEmitente == null)
          {
            TamanhoFone = 0;
          }
          else
            TamanhoFone = FoneEmitente.Length;
          // More than ten digits splits 2+5+4, so eleven digits print as "(AA) BBBBB-CCCC". Ten or
          // fewer split 2+4+4, giving "(AA) BBBB-CCCC" for ten digits.
          if (TamanhoFone > 10)
          {
            cdsNFe.FieldByName("emit_fone").Text = "(" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.fone, 1, 2) + ")" + " " +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.fone, 3, 5) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.fone, 8, 4);
          }
          else
          {
            cdsNFe.FieldByName("emit_fone").Text = "(" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.fone, 1, 2) + ")" + " " +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.fone, 3, 4) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.emit.enderEmit.fone, 7, 4);
          }
          // An extra configured phone is appended after " / " to whichever mask was chosen, for
          // every note in the batch.
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(ZConfig.EmitTelefoneAdicional), "") != 0)
          {
            cdsNFe.FieldByName("emit_fone").Text = cdsNFe.FieldByName("emit_fone").Text + " / " + ZConfig.EmitTelefoneAdicional;
          }
          cdsNFe.FieldByName("emit_IE").Text = NFe.infNFe.emit.IE;
          cdsNFe.FieldByName("emit_IEST").Text = NFe.infNFe.emit.IEST;
          cdsNFe.FieldByName("emit_IM").Text = NFe.infNFe.emit.IM;
          cdsNFe.FieldByName("emit_CNAE").Text = NFe.infNFe.emit.CNAE;
          // CRT is trimmed and mapped to its printed description for values 1 to 4. Any other
          // value, including empty, prints "CRT INVÁLIDO".
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.emit.CRT), "1") == 0)
          {
            cdsNFe.FieldByName("emit_CRT").Text = "1 – Simples Nacional";
          }
          else if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.emit.CRT), "2") == 0))
          {
            cdsNFe.FieldByName("emit_CRT").Text = "2 – Simples Nacional – excesso de sublimite de receita bruta";
          }
          else if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.emit.CRT), "3") == 0))
          {
            cdsNFe.FieldByName("emit_CRT").Text = "3 – Regime Normal";
          }
          else if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.emit.CRT), "4") == 0))
          {
            cdsNFe.FieldByName("emit_CRT").Text = "4 – Simples Nacional – Microempreendedor Individual (MEI)";
          }
          else
          {
            cdsNFe.FieldByName("emit_CRT").Text = "CRT INVÁLIDO";
          }
          // Site, e-mail and the conferencing note come from the configuration, not the XML, so
          // every note in the batch shows the same values.
          cdsNFe.FieldByName("emit_site").Text = ZConfig.EmitSite;
          cdsNFe.FieldByName("emit_email").Text = ZConfig.EmitEmail;
          cdsNFe.FieldByName("conf_obs").Text = ZConfig.ObsConferencia;
          // The raw CRT is kept for the column title after the loop: "3" prints CST and any other
          // value prints CSOSN.
          CRT = NFe.infNFe.emit.CRT;
        }


        //avulsa
        if (NFe.infNFe.avulsa != null)
        {
          // The issuing agency's CNPJ uses the same 2.3.3/4-2 mask as the emitter. Its two date
          // values are written with ToString() of their typed values.
          cdsNFe.FieldByName("avulsa_CNPJ").Text =
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.avulsa.CNPJ, 1, 2) + "." +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.avulsa.CNPJ, 3, 3) + "." +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.avulsa.CNPJ, 6, 3) + "/" +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.avulsa.CNPJ, 9, 4) + "-" +
            Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.avulsa.CNPJ, 13, 2);
          cdsNFe.FieldByName("avulsa_xOrgao").Text = NFe.infNFe.avulsa.xOrgao;
          cdsNFe.FieldByName("avulsa_Matr").Text = NFe.infNFe.avulsa.matr;
          cdsNFe.FieldByName("avulsa_xAgente").Text = NFe.infNFe.avulsa.xAgente;
          cdsNFe.FieldByName("avulsa_fone").Text = NFe.infNFe.avulsa.fone;
          cdsNFe.FieldByName("avulsa_uf").Text = NFe.infNFe.avulsa.UF;
          cdsNFe.FieldByName("avulsa_nDAR").Text = NFe.infNFe.avulsa.nDAR;
          cdsNFe.FieldByName("avulsa_dEmi").Text = NFe.infNFe.avulsa.dEmi.ToString();
          cdsNFe.FieldByName("avulsa_vDAR").Text = NFe.infNFe.avulsa.vDAR;
          cdsNFe.FieldByName("avulsa_repEmi").Text = NFe.infNFe.avulsa.repEmi;
          cdsNFe.FieldByName("avulsa_dPag").Text = NFe.infNFe.avulsa.dPag.ToString();
        }
        

        //dest
        if (NFe.infNFe.dest != null)
        {
          // dest_consumidor is the buyer label on the receipt. It joins the document type prefix,
          // the masked number, two spaces and the name.
          if (NFe.infNFe.dest.ItemElementName == untClasseBase.TipoDocumento.tdCNPJ)
          {
            cdsNFe.FieldByName("dest_CPFCNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 1, 2) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 3, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 6, 3) + "/" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 9, 4) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 13, 2);
            cdsNFe.FieldByName("dest_consumidor").Text = "CNPJ: " + cdsNFe.FieldByName("dest_CPFCNPJ").Text;
          }
          else if (NFe.infNFe.dest.ItemElementName == untClasseBase.TipoDocumento.tdCPF)
          {
            cdsNFe.FieldByName("dest_CPFCNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 1, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 4, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 7, 3) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 10, 2);
            cdsNFe.FieldByName("dest_consumidor").Text = "CPF: " + cdsNFe.FieldByName("dest_CPFCNPJ").Text;
          }
          else
          {
            // A foreign id is copied unmasked and prefixed with "Id. Estrangeiro: ".
            cdsNFe.FieldByName("dest_CPFCNPJ").Text = NFe.infNFe.dest.Item;
            cdsNFe.FieldByName("dest_consumidor").Text = "Id. Estrangeiro: " + cdsNFe.FieldByName("dest_CPFCNPJ").Text;
          }
          cdsNFe.FieldByName("dest_xNome").Text = NFe.infNFe.dest.xNome;
          // The name is appended after the document, e.g. "CPF: AAA.BBB.CCC-DD  NAME".
          cdsNFe.FieldByName("dest_consumidor").Text = cdsNFe.FieldByName("dest_consumidor").Text + "  " + cdsNFe.FieldByName("dest_xNome").Text;
          // Address fields, IE and ISUF are filled only when enderDest exists. Without it they
          // stay null and dest_endconsumidor is not set.
          if (NFe.infNFe.dest.enderDest != null)
          {
            cdsNFe.FieldByName("dest_xLgr").Text = NFe.infNFe.dest.enderDest.xLgr;
            cdsNFe.FieldByName("dest_nro").Text = NFe.infNFe.dest.enderDest.nro;
            // A non-blank complement is stored with a leading " - " so it prints right after the
            // number. A blank one becomes empty text.
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim( NFe.infNFe.dest.enderDest.xCpl), "")!=0)
            {
              cdsNFe.FieldByName("dest_xCpl").Text = " - " + NFe.infNFe.dest.enderDest.xCpl;
            }
            else
            {
              cdsNFe.FieldByName("dest_xCpl").Text = "";
            }
            cdsNFe.FieldByName("dest_xBairro").Text = NFe.infNFe.dest.enderDest.xBairro;
            cdsNFe.FieldByName("dest_cMun").Text = NFe.infNFe.dest.enderDest.cMun;
            cdsNFe.FieldByName("dest_xMun").Text = NFe.infNFe.dest.enderDest.xMun;
            cdsNFe.FieldByName("dest_UF").Text = NFe.infNFe.dest.enderDest.UF;
            // The buyer CEP uses a 5-3 mask without the dot used for the emitter, so "ABCDEFGH"
            // becomes "ABCDE-FGH".
            cdsNFe.FieldByName("dest_CEP").Text = 
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.enderDest.CEP, 1, 5) + "-" +
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.enderDest.CEP, 6, 3);
            cdsNFe.FieldByName("dest_cPais").Text = NFe.infNFe.dest.enderDest.cPais;
            cdsNFe.FieldByName("dest_xPais").Text = NFe.infNFe.dest.enderDest.xPais;
            cdsNFe.FieldByName("dest_fone").Text = NFe.infNFe.dest.enderDest.fone;
            cdsNFe.FieldByName("dest_IE").Text = NFe.infNFe.dest.IE;
            cdsNFe.FieldByName("dest_ISUF").Text = NFe.infNFe.dest.ISUF;
            // This is a single-line buyer address for the consumer receipt, joined as "street, nro
            // district city - UF" from trimmed field texts.
            cdsNFe.FieldByName("dest_endconsumidor").Text = Elrevia.Vcl.Units.SysUtils.Trim(cdsNFe.FieldByName("dest_xLgr").Text) + ", " +
              Elrevia.Vcl.Units.SysUtils.Trim(cdsNFe.FieldByName("dest_nro").Text) + " " + Elrevia.Vcl.Units.SysUtils.Trim(cdsNFe.FieldByName("dest_xBairro").Text) + 
              " " + Elrevia.Vcl.Units.SysUtils.Trim(cdsNFe.FieldByName("dest_xMun").Text) + " - " + Elrevia.Vcl.Units.SysUtils.Trim(cdsNFe.FieldByName("dest_uf").Text);
          }
        }
        else
        {
          // A note with no dest group prints "NÃO IDENTIFICADO" as the buyer, with an empty
          // address line.
          cdsNFe.FieldByName("dest_consumidor").Text = "NÃO IDENTIFICADO";
          cdsNFe.FieldByName("dest_endconsumidor").Text = "";
        }

        //retirada
        if (NFe.infNFe.retirada != null)
        {
          // For the pickup location, a CNPJ takes the 2.3.3/4-2 mask and any other type the CPF
          // mask; the address parts are copied as text.
          if (NFe.infNFe.retirada.ItemElementName == untClasseBase.TipoDocumento.tdCNPJ)
          {
            cdsNFe.FieldByName("retirada_CNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 1, 2) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 3, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 6, 3) + "/" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 9, 4) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 13, 2);
          }
          else
          {
            cdsNFe.FieldByName("retirada_CNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 1, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 4, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 7, 3) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.retirada.item, 10, 2);
          }
          cdsNFe.FieldByName("retirada_xLgr").Text = NFe.infNFe.retirada.xLgr;
          cdsNFe.FieldByName("retirada_nro").Text = NFe.infNFe.retirada.nro;
          cdsNFe.FieldByName("retirada_xCpl").Text = NFe.infNFe.retirada.xCpl;
          cdsNFe.FieldByName("retirada_xBairro").Text = NFe.infNFe.retirada.xBairro;
          cdsNFe.FieldByName("retirada_cMun").Text = NFe.infNFe.retirada.cMun;
          cdsNFe.FieldByName("retirada_xMun").Text = NFe.infNFe.retirada.xMun;
          cdsNFe.FieldByName("retirada_UF").Text = NFe.infNFe.retirada.UF;
        }

        //entrega
        if (NFe.infNFe.entrega != null)
        {
          // The delivery location is taken from the entrega group when present, with its CEP
          // copied unmasked.
          if (NFe.infNFe.entrega.ItemElementName == untClasseBase.TipoDocumento.tdCNPJ)
          {
            cdsNFe.FieldByName("entrega_CNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 1, 2) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 3, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 6, 3) + "/" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 9, 4) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 13, 2);
          }
          else
          {
            cdsNFe.FieldByName("entrega_CNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 1, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 4, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 7, 3) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.entrega.item, 10, 2);
          }
          cdsNFe.FieldByName("entrega_xNome").Text = NFe.infNFe.entrega.xNome;
          cdsNFe.FieldByName("entrega_IE").Text = NFe.infNFe.entrega.IE;
          cdsNFe.FieldByName("entrega_xLgr").Text = NFe.infNFe.entrega.xLgr;
          cdsNFe.FieldByName("entrega_nro").Text = NFe.infNFe.entrega.nro;
          cdsNFe.FieldByName("entrega_xCpl").Text = NFe.infNFe.entrega.xCpl;
          cdsNFe.FieldByName("entrega_xBairro").Text = NFe.infNFe.entrega.xBairro;
          cdsNFe.FieldByName("entrega_cMun").Text = NFe.infNFe.entrega.cMun;
          cdsNFe.FieldByName("entrega_xMun").Text = NFe.infNFe.entrega.xMun;
          cdsNFe.FieldByName("entrega_CEP").Text = NFe.infNFe.entrega.CEP;
          cdsNFe.FieldByName("entrega_UF").Text = NFe.infNFe.entrega.UF;
          cdsNFe.FieldByName("entrega_fone").Text = NFe.infNFe.entrega.fone;
        }
        else
        {
          // Without an entrega group, the delivery block is filled from the buyer data, so it is
          // populated whenever a dest group exists. The log message records that this fallback was
          // taken.
          GeraLog("ImprimeDanfe - Alimenta entrega - destinatario", ZConfig);
          // Here any non-CNPJ document, foreign ids included, is cut with the CPF mask. The CEP is
          // copied unmasked, unlike in the dest block above.
          if (NFe.infNFe.dest != null)
          {
            if (NFe.infNFe.dest.ItemElementName == untClasseBase.TipoDocumento.tdCNPJ)
            {
              cdsNFe.FieldByName("entrega_CNPJ").Text =
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 1, 2) + "." +
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 3, 3) + "." +
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 6, 3) + "/" +
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 9, 4) + "-" +
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 13, 2);
            }
            else
            {
              cdsNFe.FieldByName("entrega_CNPJ").Text =
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 1, 3) + "." +
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 4, 3) + "." +
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 7, 3) + "-" +
                Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.dest.Item, 10, 2);
            }
            cdsNFe.FieldByName("entrega_xNome").Text = NFe.infNFe.dest.xNome;
            cdsNFe.FieldByName("entrega_IE").Text = NFe.infNFe.dest.IE;
            if (NFe.infNFe.dest.enderDest != null)
            {
              cdsNFe.FieldByName("entrega_xLgr").Text = NFe.infNFe.dest.enderDest.xLgr;
              cdsNFe.FieldByName("entrega_nro").Text = NFe.infNFe.dest.enderDest.nro;
              cdsNFe.FieldByName("entrega_xCpl").Text = NFe.infNFe.dest.enderDest.xCpl;
              cdsNFe.FieldByName("entrega_xBairro").Text = NFe.infNFe.dest.enderDest.xBairro;
              cdsNFe.FieldByName("entrega_cMun").Text = NFe.infNFe.dest.enderDest.cMun;
              cdsNFe.FieldByName("entrega_xMun").Text = NFe.infNFe.dest.enderDest.xMun;
              cdsNFe.FieldByName("entrega_CEP").Text = NFe.infNFe.dest.enderDest.CEP;
              cdsNFe.FieldByName("entrega_UF").Text = NFe.infNFe.dest.enderDest.UF;
              cdsNFe.FieldByName("entrega_fone").Text = NFe.infNFe.dest.enderDest.fone;
            }
          }
        }

        //det
        GeraDet(NFe);
        
        // GeraDet runs for every note, while the second item dataset is filled only when the batch
        // model is "65".
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untClasseConfig.Units.untClasseConfig.ModeloNota, "65") == 0)
        {
          GeraDet2(NFe);  
        }
        //7.9 total
        //totalICMS
        if (NFe.infNFe.total.ICMSTot != null)
        {
          // Totals are stored as floats through ConverteStrToFloat while the separators are still
          // in the XML form set at the start.
          cdsNFe.FieldByName("totalICMS_vBC").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vBC);
          cdsNFe.FieldByName("totalICMS_vICMS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vICMS);
          cdsNFe.FieldByName("totalICMS_vICMSDeson").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vICMSDeson);
          cdsNFe.FieldByName("totalICMS_vBCST").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vBCST);
          cdsNFe.FieldByName("totalICMS_vST").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vST);
          cdsNFe.FieldByName("totalICMS_vProd").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vProd);
          cdsNFe.FieldByName("totalICMS_vFrete").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vFrete);
          cdsNFe.FieldByName("totalICMS_vSeg").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vSeg);
          cdsNFe.FieldByName("totalICMS_vDesc").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vDesc);
          cdsNFe.FieldByName("totalICMS_vII").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vII);
          cdsNFe.FieldByName("totalICMS_vIPI").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vIPI);
          cdsNFe.FieldByName("totalICMS_vIPIDevol").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vIPIDevol);
          cdsNFe.FieldByName("totalICMS_vPIS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vPIS);
          cdsNFe.FieldByName("totalICMS_vCOFINS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vCOFINS);
          cdsNFe.FieldByName("totalICMS_vOutro").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vOutro);
          cdsNFe.FieldByName("totalICMS_vNF").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vNF);
          cdsNFe.FieldByName("totalICMS_vFCP").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vFCP);
          cdsNFe.FieldByName("totalICMS_vFCPSTRet").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vFCPSTRet);
          cdsNFe.FieldByName("totalICMS_vFCPUFDest").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vFCPUFDest);
          cdsNFe.FieldByName("totalICMS_qBCMono").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.qBCMono);
          cdsNFe.FieldByName("totalICMS_vICMSMono").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vICMSMono);
          cdsNFe.FieldByName("totalICMS_qBCMonoReten").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.qBCMonoReten);
          cdsNFe.FieldByName("totalICMS_vICMSMonoReten").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vICMSMonoReten);
          // When vTotTrib is zero or less, TotalImpostos is the sum vICMS + vST + vII + vIPI +
          // vPIS + vCOFINS, read back from the fields just written. For example, 18 + 0 + 0 + 5 +
          // 1.65 + 7.6 gives 32.25.
          if (ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vTotTrib) > 0)
          {
            cdsNFe.FieldByName("totalICMS_TotalImpostos").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ICMSTot.vTotTrib);
          }
          else
          {
            cdsNFe.FieldByName("totalICMS_TotalImpostos").AsFloat = checked(cdsNFe.FieldByName("totalICMS_vICMS").AsFloat + cdsNFe.FieldByName("totalICMS_vST").AsFloat + cdsNFe.FieldByName("totalICMS_vII").AsFloat + cdsNFe.FieldByName("totalICMS_vIPI").AsFloat + cdsNFe.FieldByName("totalICMS_vPIS").AsFloat + cdsNFe.FieldByName("totalICMS_vCOFINS").AsFloat);
          }
        }

        //totalIBSCBS
        if (NFe.infNFe.total.IBSCBSTot != null) {
          //IBS
          if (NFe.infNFe.total.IBSCBSTot.gIBS != null) {
            // The IBS and CBS groups are optional; a missing group or subgroup writes 0, so the
            // report shows zero rather than blank.
            cdsNFe.FieldByName("totalIBSCBS_vIBS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.IBSCBSTot.gIBS.vIBS);
            // IBSUF
            if (NFe.infNFe.total.IBSCBSTot.gIBS.gIBSUF != null)
            {
              cdsNFe.FieldByName("totalIBSCBS_vIBSUF").AsFloat = ConverteStrToFloat(NFe.infNFe.total.IBSCBSTot.gIBS.gIBSUF.vIBSUF);
            }
            else
            {
              cdsNFe.FieldByName("totalIBSCBS_vIBSUF").AsFloat = 0;
            }
            // IBSMun 
            if (NFe.infNFe.total.IBSCBSTot.gIBS.gIBSMun != null)
            {
              cdsNFe.FieldByName("totalIBSCBS_vIBSMun").AsFloat = ConverteStrToFloat(NFe.infNFe.total.IBSCBSTot.gIBS.gIBSMun.vIBSMun);
            }
            else
            {
              cdsNFe.FieldByName("totalIBSCBS_vIBSMun").AsFloat = 0;
            }
          }
          else
          {
            cdsNFe.FieldByName("totalIBSCBS_vIBS").AsFloat = 0;
          }
          //CBS
          if (NFe.infNFe.total.IBSCBSTot.gCBS != null)
          {
            cdsNFe.FieldByName("totalIBSCBS_vCBS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.IBSCBSTot.gCBS.vCBS);
          }
          else
          {
            cdsNFe.FieldByName("totalIBSCBS_vCBS").AsFloat = 0;
          }
          // Total Monofásica
          if (NFe.infNFe.total.IBSCBSTot.gMono != null)
          {
            cdsNFe.FieldByName("totalIBSCBS_vIBSMono").AsFloat = ConverteStrToFloat(NFe.infNFe.total.IBSCBSTot.gMono.vIBSMono);
            cdsNFe.FieldByName("totalIBSCBS_vCBSMono").AsFloat = ConverteStrToFloat(NFe.infNFe.total.IBSCBSTot.gMono.vCBSMono);
            cdsNFe.FieldByName("totalIBSCBS_vIBSMonoReten").AsFloat = ConverteStrToFloat(NFe.infNFe.total.IBSCBSTot.gMono.vIBSMonoReten);
            cdsNFe.FieldByName("totalIBSCBS_vCBSMonoReten").AsFloat = ConverteStrToFloat(NFe.infNFe.total.IBSCBSTot.gMono.vCBSMonoReten);
          }
          else
          {
            cdsNFe.FieldByName("totalIBSCBS_vIBSMono").AsFloat = 0;
            cdsNFe.FieldByName("totalIBSCBS_vCBSMono").AsFloat = 0;
            cdsNFe.FieldByName("totalIBSCBS_vIBSMonoReten").AsFloat = 0;
            cdsNFe.FieldByName("totalIBSCBS_vCBSMonoReten").AsFloat = 0;
          }
        }
        else
        {
          // With no IBSCBSTot group, every IBS/CBS total starts at 0, vIS included. vIS is then
          // overwritten when an ISTot group exists.
          cdsNFe.FieldByName("totalIBSCBS_vIBS").AsFloat = 0;
          cdsNFe.FieldByName("totalIBSCBS_vIBSUF").AsFloat = 0;
          cdsNFe.FieldByName("totalIBSCBS_vIBSMun").AsFloat = 0;
          cdsNFe.FieldByName("totalIBSCBS_vCBS").AsFloat = 0;
          cdsNFe.FieldByName("totalIBSCBS_vIS").AsFloat = 0;
          cdsNFe.FieldByName("totalIBSCBS_vIBSMono").AsFloat = 0;
          cdsNFe.FieldByName("totalIBSCBS_vCBSMono").AsFloat = 0;
          cdsNFe.FieldByName("totalIBSCBS_vIBSMonoReten").AsFloat = 0;
          cdsNFe.FieldByName("totalIBSCBS_vCBSMonoReten").AsFloat = 0;
        }
        //totalIBSCBS - Imposto Seletivo
        if (NFe.infNFe.total.ISTot != null) {
          // vIS comes from its own ISTot group, independent of whether IBSCBSTot is present.
          cdsNFe.FieldByName("totalIBSCBS_vIS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ISTot.vIS);
        }
        else
        {
          cdsNFe.FieldByName("totalIBSCBS_vIS").AsFloat = 0;
        }

        //totalISSQN
        if (NFe.infNFe.total.ISSQNtot != null)
        {
          // The ISSQN totals default to 0 when the group is absent, so the service block always
          // has numbers.
          cdsNFe.FieldByName("totalISSQN_vServ").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ISSQNtot.vServ);
          cdsNFe.FieldByName("totalISSQN_vBC").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ISSQNtot.vBC);
          cdsNFe.FieldByName("totalISSQN_vISS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ISSQNtot.vISS);
          cdsNFe.FieldByName("totalISSQN_vPIS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ISSQNtot.vPIS);
          cdsNFe.FieldByName("totalISSQN_vCOFINS").AsFloat = ConverteStrToFloat(NFe.infNFe.total.ISSQNtot.vCOFINS);
        }
        else
        {
          cdsNFe.FieldByName("totalISSQN_vServ").AsFloat = 0;
          cdsNFe.FieldByName("totalISSQN_vBC").AsFloat = 0;
          cdsNFe.FieldByName("totalISSQN_vISS").AsFloat = 0;
          cdsNFe.FieldByName("totalISSQN_vPIS").AsFloat = 0;
          cdsNFe.FieldByName("totalISSQN_vCOFINS").AsFloat = 0;
        }

        //retTrib
        if (NFe.infNFe.total.retTrib != null)
        {
          // Retained taxes are copied as text and left null when the group is absent.
          cdsNFe.FieldByName("totalRetTrib_vRetPIS").Text = NFe.infNFe.total.retTrib.vRetPIS;
          cdsNFe.FieldByName("totalRetTrib_vRetCOFINS").Text = NFe.infNFe.total.retTrib.vRetCOFINS;
          cdsNFe.FieldByName("totalRetTrib_vRetCSLL").Text = NFe.infNFe.total.retTrib.vRetCSLL;
          cdsNFe.FieldByName("totalRetTrib_vBCIRRF").Text = NFe.infNFe.total.retTrib.vBCIRRF;
          cdsNFe.FieldByName("totalRetTrib_vIRRF").Text = NFe.infNFe.total.retTrib.vIRRF;
          cdsNFe.FieldByName("totalRetTrib_vBCRetPrev").Text = NFe.infNFe.total.retTrib.vBCRetPrev;
          cdsNFe.FieldByName("totalRetTrib_vRetPrev").Text = NFe.infNFe.total.retTrib.vRetPrev;
        }

        //transp
        if (NFe.infNFe.transp != null)
        {
          // modFrete codes 0 to 4 and 9 map to printed labels; any other value, including empty,
          // prints "X-NÃO INFORMADO".
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.transp.modFrete, "0") == 0)
          {
            cdsNFe.FieldByName("transp_modFrete").Text = "0-REMETENTE";
          }
          else if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.transp.modFrete, "1") == 0))
          {
            cdsNFe.FieldByName("transp_modFrete").Text = "1-DESTINATARIO";
          }
          else if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.transp.modFrete, "2") == 0))
          {
            cdsNFe.FieldByName("transp_modFrete").Text = "2-TERCEIRO";
          }
          else if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.transp.modFrete, "3") == 0))
          {
            cdsNFe.FieldByName("transp_modFrete").Text = "3-PRÓPRIO REM.";
          }
          else if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.transp.modFrete, "4") == 0))
          {
            cdsNFe.FieldByName("transp_modFrete").Text = "4-PRÓPRIO DEST.";
          }
          else if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.transp.modFrete, "9") == 0))
          {
            cdsNFe.FieldByName("transp_modFrete").Text = "9-SEM OCORRÊNCIA";
          }
          else
          {
            cdsNFe.FieldByName("transp_modFrete").Text = "X-NÃO INFORMADO";
          }
          
          // Trailer and volume rows are generated only when a transp group exists.
          GeraReboque(NFe);
          GeraVol(NFe);
        }

        //transportadora
        if (NFe.infNFe.transp.transporta != null)
        {
          // The carrier document takes the CNPJ mask for a CNPJ and the CPF mask for any other
          // type.
          if (NFe.infNFe.transp.transporta.ItemElementName == untClasseBase.TipoDocumento.tdCNPJ)
          {
            cdsNFe.FieldByName("transp_transporta_CPFCNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 1, 2) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 3, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 6, 3) + "/" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 9, 4) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 13, 2);
          }
          else
          {
            cdsNFe.FieldByName("transp_transporta_CPFCNPJ").Text =
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 1, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 4, 3) + "." +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 7, 3) + "-" +
              Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(NFe.infNFe.transp.transporta.Item, 10, 2);
          }
          cdsNFe.FieldByName("transp_transporta_xNome").Text = NFe.infNFe.transp.transporta.xNome;
          cdsNFe.FieldByName("transp_transporta_ie").Text = NFe.infNFe.transp.transporta.IE;
          cdsNFe.FieldByName("transp_transporta_xEnder").Text = NFe.infNFe.transp.transporta.xEnder;
          cdsNFe.FieldByName("transp_transporta_xMun").Text = NFe.infNFe.transp.transporta.xMun;
          cdsNFe.FieldByName("transp_transporta_uf").Text = NFe.infNFe.transp.transporta.UF;
        }

        //retTransp
        if (NFe.infNFe.transp.retTransp != null)
        {
          cdsNFe.FieldByName("transp_retTransp_vServ").Text = NFe.infNFe.transp.retTransp.vServ;
          cdsNFe.FieldByName("transp_retTransp_vBCRet").Text = NFe.infNFe.transp.retTransp.vBCRet;
          cdsNFe.FieldByName("transp_retTransp_pICMSRet").Text = NFe.infNFe.transp.retTransp.pICMSRet;
          cdsNFe.FieldByName("transp_retTransp_vICMSRet").Text = NFe.infNFe.transp.retTransp.vICMSRet;
          cdsNFe.FieldByName("transp_retTransp_CFOP").Text = NFe.infNFe.transp.retTransp.CFOP;
          cdsNFe.FieldByName("transp_retTransp_cMunFG").Text = NFe.infNFe.transp.retTransp.cMunFG;
        }

        //veicTransp
        if (NFe.infNFe.transp.Items != null)
        {
          // Items and ItemsElementName are parallel arrays. Only entries tagged as a vehicle are
          // copied, and if several are, the last one's placa, UF and RNTC remain.
          for (int j = 0; j <= NFe.infNFe.transp.Items.Length - 1; j++)
          {
            if (NFe.infNFe.transp.ItemsElementName[j] == untClasseEnviNFe.TipoVeiculoTransp.tvtVeicTransp)
            {
              cdsNFe.FieldByName("transp_veicTransp_placa").Text = ((untClasseEnviNFe.TVeiculo)NFe.infNFe.transp.Items[j]).placa;
              cdsNFe.FieldByName("transp_veicTransp_uf").Text = ((untClasseEnviNFe.TVeiculo)NFe.infNFe.transp.Items[j]).UF;
              cdsNFe.FieldByName("transp_veicTransp_RNTC").Text = ((untClasseEnviNFe.TVeiculo)NFe.infNFe.transp.Items[j]).RNTC;
            }
          }
        }

        //cobr
        MostrarFatura = false;
        if (NFe.infNFe.cobr != null)
        {
          if (NFe.infNFe.cobr.fat != null)
          {
            // impCobr is true only when an invoice group exists. With no cobr group at all the
            // field stays null.
            cdsNFe.FieldByName("impCobr").AsBoolean = true;
            cdsNFe.FieldByName("cobr_fat_nFat").Text = NFe.infNFe.cobr.fat.nFat;
            cdsNFe.FieldByName("cobr_fat_vOrig").Text = NFe.infNFe.cobr.fat.vOrig;
            cdsNFe.FieldByName("cobr_fat_vDesc").Text = NFe.infNFe.cobr.fat.vDesc;
            cdsNFe.FieldByName("cobr_fat_vLiq").Text = NFe.infNFe.cobr.fat.vLiq;
            // GeraDup runs only for notes with an invoice group.
            GeraDup(NFe);
            // MostrarFatura turns on only when vLiq is not blank after trimming.
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.cobr.fat.vLiq), "") != 0)
            {
              MostrarFatura = true;
            }
          }
          else
          {
            cdsNFe.FieldByName("impCobr").AsBoolean = false;
          }
        }

        //infAdic
        if (NFe.infNFe.infAdic != null)
        {
          // The configured line-break marker inside the fisco and complementary texts is replaced
          // by carriage returns so the report breaks lines there.
          cdsNFe.FieldByName("infAdic_infAdFisco").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(NFe.infNFe.infAdic.infAdFisco, HTelNovaLinha, "\r");
          cdsNFe.FieldByName("infAdic_infCpl").Text = Elrevia.Vcl.Units.StrUtils.ReplaceStr(NFe.infNFe.infAdic.infCpl, HTelNovaLinha, "\r");
          // The observation and referenced-process datasets are generated only when infAdic
          // exists.
          GeraObsCont(NFe);
          GeraObsFisco(NFe);
          GeraProcRef(NFe);
        }

        //compra
        if (NFe.infNFe.compra != null)
        {
          cdsNFe.FieldByName("compra_xNEmp").Text = NFe.infNFe.compra.xNEmp;
          cdsNFe.FieldByName("compra_xPed").Text = NFe.infNFe.compra.xPed;
          cdsNFe.FieldByName("compra_xCont").Text = NFe.infNFe.compra.xCont;
        }

        //PAG
        if (NFe.infNFe.pag != null)
        {
          // A blank vTroco is stored as 0; otherwise StrToFloat reads it with the '.' decimal
          // separator set at the start.
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NFe.infNFe.pag.vTroco), "") == 0)
          {
            cdsNFe.FieldByName("pag_troco").AsFloat = 0;
          }
          else
          {
            cdsNFe.FieldByName("pag_troco").AsFloat = Elrevia.Vcl.Units.SysUtils.StrToFloat(NFe.infNFe.pag.vTroco);
          }
          // Payment rows go into cdsPag through GeraPag only when a pag group exists.
          GeraPag(NFe);
        }

        //2.7 QRCode
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untClasseConfig.Units.untClasseConfig.ModeloNota, "65") == 0)
        {
          // Only for model "65": the public-query URL from the configuration and a QR code image
          // are stored for each note.
          cdsNFe.FieldByName("URLNFCeConsultaPublica").Text = ZConfig.URLNFCeConsultaPublica;

          if (NFe.infNFe.dest != null)
          {
            // The QR link is built from the key, environment, buyer document, emission time,
            // totals and the digest captured earlier. The bitmap is written next to the
            // executable, to a file named after the key.
            Quricol.Barcode.QRCode.GenerateBitmap(Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + NFe.infNFe.Id.Substring(3) + "-qrcode.bmp",
              untQRCode.Units.untQRCode.GeraLinkQRCode(NFe.infNFe.Id, NFe.infNFe.ide.tpAmb, NFe.infNFe.dest.ItemElementName, NFe.infNFe.dest.Item, NFe.infNFe.ide.dhEmi,
                NFe.infNFe.total.ICMSTot.vNF, NFe.infNFe.total.ICMSTot.vICMS, NFe.signature.SignedInfo.Reference.DigestValue),
                0, 4, Quricol.Barcode.ErrorCorrectionLevel.M);
          }
          else
          {
            // With no buyer, the link gets the not-identified document type and an empty document
            // number.
            Quricol.Barcode.QRCode.GenerateBitmap(Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + NFe.infNFe.Id.Substring(3) + "-qrcode.bmp",
              untQRCode.Units.untQRCode.GeraLinkQRCode(NFe.infNFe.Id, NFe.infNFe.ide.tpAmb, untClasseBase.TipoDocumento.tdNaoIdentificado, "", NFe.infNFe.ide.dhEmi,
                NFe.infNFe.total.ICMSTot.vNF, NFe.infNFe.total.ICMSTot.vICMS, NFe.signature.SignedInfo.Reference.DigestValue),
                0, 4, Quricol.Barcode.ErrorCorrectionLevel.M);
          }

          // The bitmap is loaded from disk before the file is deleted, then copied into the QRCode
          // blob field and freed. This order matters: deleting first would leave nothing to load,
          // and no file stays behind for the next note.
          Elrevia.Vcl.TBitmap QRCodeBitmap = new Elrevia.Vcl.TBitmap();
          QRCodeBitmap.LoadFromFile(Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + NFe.infNFe.Id.Substring(3) + "-qrcode.bmp");
          Elrevia.Vcl.Units.SysUtils.DeleteFile(Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + NFe.infNFe.Id.Substring(3) + "-qrcode.bmp");
          cdsNFe.FieldByName("QRCode").Assign(QRCodeBitmap);
          QRCodeBitmap.Free();
        }

        // The online status query runs only when both the argument and the configuration allow it,
        // and then once per note inside the loop.
        if (Consultar && ZConfig.ConsultaImpressao)
        {
          TURLWebServices URLWebServices = new TURLWebServices(cdsNFe.FieldByName("ide_cUF").Text, cdsNFe.FieldByName("ide_tpAmb").Text, cdsNFe.FieldByName("ide_tpEmis").Text);
          untClasseConsSitNFe.TConsSitNFe ConsSitNFe = new untClasseConsSitNFe.TConsSitNFe();
          RetConsSitNFe = new untClasseRetConsSitNFe.TRetConsSitNFe();

          // versao is cut from the tail of the request class's schema name; tpAmb and chNFe come
          // from the record just filled.
          ConsSitNFe.versao = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ConsSitNFe.XMLSchema, ConsSitNFe.XMLSchema.Length - 7, 4);
          ConsSitNFe.tpAmb = cdsNFe.FieldByName("ide_tpAmb").Text;
          ConsSitNFe.xServ = "CONSULTAR";
          // The query key is the 44-character key stored in Id.
          ConsSitNFe.chNFe = cdsNFe.FieldByName("Id").Text;
          GeraLog("ImprimeDanfe - gera arquivo consulta nota", ZConfig);
          XmlDocument ConsSitNFeOld = new XmlDocument();
          // GeraXML writes the request to consulta.xml next to the executable. That path and the
          // path of retconsulta.xml are both handed to Connect.
          ConsSitNFeOld = ConsSitNFe.GeraXML(Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + "consulta.xml");
          GeraLog("ImprimeDanfe - arquivo gerado - " + Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + "consulta.xml", ZConfig);

          try
          {
            GeraLog("ImprimeDanfe - Connect para fazer consulta", ZConfig);
            RetornoConsulta = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota,
              "nfeconsulta", Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + "consulta.xml",
              Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + "retconsulta.xml");
          }
          catch (Exception E)
          {
            // A connection failure is reported only when ExibirMensagens is on; the print is then
            // aborted, so the parsing below never runs without a query response.
            Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
            if (ZConfig.ExibirMensagens) {
              System.Windows.Forms.MessageBox.Show("Falha ao tentar conexão com a SEFAZ com a seguinte mensagem: \r\r" + E.Message, "Falha na conexão",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            Elrevia.Delphi.Units.System.__n5880a6bf6dee6806f5c21eb9();
            Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
          }

          // The answer document is mapped into RetConsSitNFe, whose status fields decide the stamp
          // below.
          RetConsSitNFe = (untClasseRetConsSitNFe.TRetConsSitNFe)RetConsSitNFe.GerarObjeto(RetornoConsulta);

          GeraLog("ImprimeDanfe - consulta finalizada", ZConfig);
          // Both exchange files are deleted after each query, so the fixed file names can be
          // reused for the next note.
          Elrevia.Vcl.Units.SysUtils.DeleteFile(Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + "consulta.xml");
          Elrevia.Vcl.Units.SysUtils.DeleteFile(Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + "retconsulta.xml");
          GeraLog("ImprimeDanfe - arquivos excluidos", ZConfig);

          // The checks run in order and the first match wins. A protocol with cStat 110, 205, 301,
          // 302 or 303 stamps "D E N E G A D A"; otherwise a cancellation return stamps "C A N C E
          // L A D A"; otherwise the event list is scanned.
          if (RetConsSitNFe.protNFe != null &&
            (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RetConsSitNFe.cStat, "110") == 0 ||
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RetConsSitNFe.cStat, "205") == 0 ||
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RetConsSitNFe.cStat, "301") == 0 ||
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RetConsSitNFe.cStat, "302") == 0 ||
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RetConsSitNFe.cStat, "303") == 0))
          {
            cdsNFe.FieldByName("MsgCancelado").Text = "D E N E G A D A";
          }
          else if (RetConsSitNFe.retCancNFe != null)
          {
              cdsNFe.FieldByName("MsgCancelado").Text = "C A N C E L A D A";
          }
          else if (RetConsSitNFe.procEventoNFe != null)
          {
            // Every event is scanned; any one of type "110111" sets the cancelled stamp, and other
            // types leave the field as it was.
            for (int j = 0; j <= RetConsSitNFe.procEventoNFe.Length - 1; j++)
            {
              if ( Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RetConsSitNFe.procEventoNFe[j].retEvento.infEvento.tpEvento, "110111") == 0)
              {
                cdsNFe.FieldByName("MsgCancelado").Text = "C A N C E L A D A";
              }
            }
          }
        }

        // The situation piece from the list overrides the query: "C" or "c" stamps the note as
        // cancelled even when the query found nothing.
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Situacao), "C") == 0)
        {
          cdsNFe.FieldByName("MsgCancelado").Text = "C A N C E L A D A";
        }

        // Post stores the master record; the Gera* helpers already filled the child datasets
        // during this iteration.
        cdsNFe.Post();

        // The note object and its XML document are freed before the next entry; each reader was
        // freed right after its digest was read.
        NFe.Free();
        Elrevia.Delphi.TObjectHelper.Free(XMLDocument);
      }

      // All datasets are rewound so the report starts each one at its first record.
      DMDanfe.Units.DMDanfe.DM.cdsNFe.First();
      DMDanfe.Units.DMDanfe.DM.cdsReboque.First();
      DMDanfe.Units.DMDanfe.DM.cdsVol.First();
      DMDanfe.Units.DMDanfe.DM.cdsLacres.First();
      DMDanfe.Units.DMDanfe.DM.cdsDup.First();
      DMDanfe.Units.DMDanfe.DM.cdsObsCont.First();
      DMDanfe.Units.DMDanfe.DM.cdsObsFisco.First();
      DMDanfe.Units.DMDanfe.DM.cdsObsDup.First();
      DMDanfe.Units.DMDanfe.DM.cdsProcRef.First();
      DMDanfe.Units.DMDanfe.DM.cdsDet.First();
      DMDanfe.Units.DMDanfe.DM.cdsDet2.First();
      DMDanfe.Units.DMDanfe.DM.cdsProdDI.First();
      DMDanfe.Units.DMDanfe.DM.cdsProdDIAdi.First();
      DMDanfe.Units.DMDanfe.DM.cdsProdArma.First();
      DMDanfe.Units.DMDanfe.DM.cdsProdComb.First();
      DMDanfe.Units.DMDanfe.DM.cdsProdMed.First();
      DMDanfe.Units.DMDanfe.DM.cdsProdVeicProd.First();
      DMDanfe.Units.DMDanfe.DM.cdsPag.First();
      
      // The numbered GeraLog messages mark successive steps of the report setup, from opening the
      // project to running the report.
      GeraLog("ImprimeDanfe - 1", ZConfig);

      // The report project is loaded from a Report folder beside the executable and must be open
      // before any page component is looked up.
      DMDanfe.Units.DMDanfe.DM.RvProject1.ProjectFile = Elrevia.Vcl.Units.SysUtils.ExtractFilePath(Application.ExecutablePath) + "Report\\Integrador.rav";
      DMDanfe.Units.DMDanfe.DM.RvProject1.Open();

      // For model "55", the first two characters of ModeloDANFEEmail (PDF mode) or ModeloDANFE
      // pick one of sixteen templates. Unknown codes fall back to rptDanfeRetrato.
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untClasseConfig.Units.untClasseConfig.ModeloNota, "55") == 0)
      {
        //Modelo 55
        if (untVars.Units.untVars.ImprimirEmPDF)
        {
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "01") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetrato";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "02") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoItemMultiline";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "03") == 0)
          {
            xstrNomeDANFE = "rptDanfePaisagem";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "04") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoImpostosMLSR";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "05") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoImpostoSemPisCofinsMLSR";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "06") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoSemPisCofins";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "07") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoCabec25";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "08") == 0)
          {
            xstrNomeDANFE = "rptDanfeSimplificadaSemItens";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "09") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoC";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "10") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoItemMultilineC";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "11") == 0)
          {
            xstrNomeDANFE = "rptDanfeSimplificadaSemItensNegrito";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "12") == 0)
          {
            xstrNomeDANFE = "rptDanfeSimplificadaComItensNegrito";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "13") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoEntrega";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "14") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoLinhasItensCR";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "15") == 0)
          {
            xstrNomeDANFE = "rptDanfeRTCRetrato";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "16") == 0)
          {
            xstrNomeDANFE = "rptDanfeRTCPaisagem";
          }
          else
          {
            xstrNomeDANFE = "rptDanfeRetrato";
          }
          // Codes 04, 05, 08, 11, 12 and 14 keep the name as chosen. Every other code gets "CR"
          // when the footer is enabled or "SR" otherwise, so code "03" with the footer gives
          // "rptDanfePaisagemCR".
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "04") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "05") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "08") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "11") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "12") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "14") != 0) 
          {
            if (ZConfig.ImprimirRodape)
            {
              xstrNomeDANFE = xstrNomeDANFE + "CR";
            }
            else
            {
              xstrNomeDANFE = xstrNomeDANFE + "SR";
            }
          }
        }
        else
        {
          // Printing and preview use the same table and suffix rule as PDF mode but read
          // ModeloDANFE.
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "01") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetrato";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "02") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoItemMultiline";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "03") == 0)
          {
            xstrNomeDANFE = "rptDanfePaisagem";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "04") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoImpostosMLSR";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "05") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoImpostoSemPisCofinsMLSR";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "06") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoSemPisCofins";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "07") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoCabec25";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "08") == 0)
          {
            xstrNomeDANFE = "rptDanfeSimplificadaSemItens";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "09") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoC";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "10") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoItemMultilineC";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "11") == 0)
          {
            xstrNomeDANFE = "rptDanfeSimplificadaSemItensNegrito";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "12") == 0)
          {
            xstrNomeDANFE = "rptDanfeSimplificadaComItensNegrito";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "13") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoEntrega";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "14") == 0)
          {
            xstrNomeDANFE = "rptDanfeRetratoLinhasItensCR";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "15") == 0)
          {
            xstrNomeDANFE = "rptDanfeRTCRetrato";
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "16") == 0)
          {
            xstrNomeDANFE = "rptDanfeRTCPaisagem";
          }
          else
          {
            xstrNomeDANFE = "rptDanfeRetrato";
          }
          // The same six codes skip the footer suffix here, e.g. "14" stays
          // "rptDanfeRetratoLinhasItensCR".
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "04") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "05") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "08") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "11") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "12") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "14") != 0) 
          {
            if (ZConfig.ImprimirRodape)
            {
              xstrNomeDANFE = xstrNomeDANFE + "CR";
            }
            else
            {
              xstrNomeDANFE = xstrNomeDANFE + "SR";
            }
          }
        }
      }
      else
      {
        //Modelo 65
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFENFCe, 1, 2), "01") == 0)
        {
          // Any model other than "55" uses the NFC-e table, where codes 01 to 04 pick one of four
          // receipt layouts from ModeloDANFENFCe.
          xstrNomeDANFE = "rptDanfceA4Half";
        }
        else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFENFCe, 1, 2), "02") == 0)
        {
          xstrNomeDANFE = "rptDanfceA4Full";
        }
        else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFENFCe, 1, 2), "03") == 0)
        {
          xstrNomeDANFE = "rptDanfce80";
        }
        else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFENFCe, 1, 2), "04") == 0)
        {
          xstrNomeDANFE = "rptDanfceA4Half1Via";
        }
      }

      GeraLog("ImprimeDanfe - 2", ZConfig);

      // Page1 is the fixed page and PageSections the section page, both qualified with the chosen
      // template name; PS is null when the template has no section page.
      Taldara.Rave.TRavePage PP = (Taldara.Rave.TRavePage)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent(xstrNomeDANFE + ".Page1", (Taldara.Rave.TRaveComponent)null));
      Taldara.Rave.TRavePage PS = (Taldara.Rave.TRavePage)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent(xstrNomeDANFE + ".PageSections", (Taldara.Rave.TRaveComponent)null));

      // Components are looked up by name on Page1, and a template without a given component yields
      // null. That is why most blocks below test for null before use.
      Taldara.Rave.TRaveBitmap im1 = (Taldara.Rave.TRaveBitmap)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("imgLogomarca", (Taldara.Rave.TRaveComponent)PP));
      if (im1 != null)
      {
        im1.Image.LoadFromFile(Logomarca);
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untClasseConfig.Units.untClasseConfig.ModeloNota, "55") == 0)
        {
          // For model "55" templates other than ModeloDANFE code "12", the logo is fitted by width
          // and sized and placed from configuration values in hundredths. TamanhoLogomarca 250
          // sets Width to 2.5; zero or negative values keep the template's own size and position.
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2), "12") != 0)
          {
            im1.MatchSide = Taldara.Rave.TMatchSide.msWidth;
            if (ZConfig.TamanhoLogomarca > 0)
            {
              im1.Width = ZConfig.TamanhoLogomarca / 100.0;
            }
            if (ZConfig.PosicaoLogomarca > 0)
            {
              im1.Left = ZConfig.PosicaoLogomarca / 100.0;
            }
          }
        }
      }

      GeraLog("ImprimeDanfe - 3", ZConfig);

      // The second logo slot loads the same image and, for model "55", is resized the same way,
      // without the code "12" exception.
      Taldara.Rave.TRaveBitmap im2 = (Taldara.Rave.TRaveBitmap)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("imgLogomarca2", (Taldara.Rave.TRaveComponent)PP));
      if (im2 != null)
      {
        im2.Image.LoadFromFile(Logomarca);
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untClasseConfig.Units.untClasseConfig.ModeloNota, "55") == 0)
        {
          im2.MatchSide = Taldara.Rave.TMatchSide.msWidth;
          if (ZConfig.TamanhoLogomarca > 0)
          {
            im2.Width = ZConfig.TamanhoLogomarca / 100.0;
          }
          if (ZConfig.PosicaoLogomarca > 0)
          {
            im2.Left = ZConfig.PosicaoLogomarca / 100.0;
          }
        }
      }

      // The tax-situation column titles follow the last note's CRT: "3" prints CST and any other
      // value prints CSOSN. Each heading is updated only when present.
      Taldara.Rave.TRaveText titcst = (Taldara.Rave.TRaveText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtCST1", (Taldara.Rave.TRaveComponent)PP));
      if (titcst != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CRT, "3") == 0)
        {
          titcst.Text = "CST";
        }
        else
        {
          titcst.Text = "CSOSN";
        }
      }
      titcst = (Taldara.Rave.TRaveText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtCST2", (Taldara.Rave.TRaveComponent)PP));
      if (titcst != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CRT, "3") == 0)
        {
          titcst.Text = "CST";
        }
        else
        {
          titcst.Text = "CSOSN";
        }
      }

      // The environment messages are cleared when the last note's tpAmb is "1"; for other values
      // the template text is kept.
      Taldara.Rave.TRaveMemo TMensagem1 = (Taldara.Rave.TRaveMemo)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("mmMensagem", (Taldara.Rave.TRaveComponent)PP));
      if (TMensagem1 != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpAmb, "1") == 0)
        {
          TMensagem1.Text = "";
        }
      }
      Taldara.Rave.TRaveMemo TMensagem2 = (Taldara.Rave.TRaveMemo)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("mmMensagem2", (Taldara.Rave.TRaveComponent)PP));
      if (TMensagem2 != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpAmb, "1") == 0)
        {
          TMensagem2.Text = "";
        }
      }
      // The contingency text is cleared unless the last note's tpEmis is 2, 4, 5, 6, 7 or 9; in
      // those modes the template text stays.
      Taldara.Rave.TRaveMemo TContingencia1 = (Taldara.Rave.TRaveMemo)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("mmContingencia", (Taldara.Rave.TRaveComponent)PP));
      if (TContingencia1 != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "2") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "4") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "5") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "6") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "7") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "9") != 0)
        {
          TContingencia1.Text = "";
        }
      }
      Taldara.Rave.TRaveMemo TContingencia2 = (Taldara.Rave.TRaveMemo)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("mmContingencia2", (Taldara.Rave.TRaveComponent)PP));
      if (TContingencia2 != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "2") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "4") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "5") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "6") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "7") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "9") != 0)
        {
          TContingencia2.Text = "";
        }
      }

      // The contingency frame rectangles are hidden under the same tpEmis rule.
      Taldara.Rave.TRaveRectangle ROblCont = (Taldara.Rave.TRaveRectangle)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("rectContingencia", (Taldara.Rave.TRaveComponent)PP));
      if (ROblCont != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "2") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "4") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "5") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "6") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "7") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "9") != 0)
        {
          ROblCont.Visible = false;
        }
      }
      ROblCont = (Taldara.Rave.TRaveRectangle)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("rectContingencia2", (Taldara.Rave.TRaveComponent)PP));
      if (ROblCont != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "2") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "4") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "5") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "6") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "7") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "9") != 0)
        {
          ROblCont.Visible = false;
        }
      }

      // In those contingency modes the protocol field shows the fixed text 'Via consumidor'.
      // QuotedStr turns it into a quoted literal, so the report prints the words instead of
      // reading a field of that name.
      Taldara.Rave.TRaveDataText Protocolo1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtProtocolo", (Taldara.Rave.TRaveComponent)PP));
      if (Protocolo1 != null)
      {
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "2") == 0 || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "4") == 0 || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "5") == 0 || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "6") == 0 || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "7") == 0 || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "9") == 0)
        {
          Protocolo1.DataField = Elrevia.Vcl.Units.SysUtils.QuotedStr("Via consumidor");
        }
      }
      
      // The authorization date field is hidden in the same contingency modes.
      Protocolo1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtDataAutorizacao", (Taldara.Rave.TRaveComponent)PP));
      if (Protocolo1 != null) {
        if ( Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "2") == 0 ||  Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "4") == 0 ||  Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "5") == 0 ||  Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "6") == 0 || Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "7") == 0 ||  Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "9") == 0) {
          Protocolo1.Visible = false;
        }
      }

      GeraLog("ImprimeDanfe - 4",ZConfig);
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(untClasseConfig.Units.untClasseConfig.ModeloNota, "55") == 0) // Modelo 55
      {

        // For model "55" with tpEmis "4", the first contingency memo gets the EPEC receipt
        // message, replacing the template text kept above.
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tpEmis, "4") == 0)
        {
          TContingencia1.Text = "DANFE impresso em contingência - EPEC regularmente recebida pela Receita Federal do Brasil";
        }

        // The additional product info band is hidden when the configuration says so.
        Taldara.Rave.TRaveBand BInfAdProd1 = (Taldara.Rave.TRaveBand)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("bndinfAdProd", (Taldara.Rave.TRaveComponent)PP));
        if (ZConfig.NaoImprimirInfAdProd)
        {
          BInfAdProd1.Visible = false;
        }

        // These five components make up the protocol/contingency box, and the branches below show
        // or hide them case by case.
        Taldara.Rave.TRaveCode128BarCode CB1 = (Taldara.Rave.TRaveCode128BarCode)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("cbDadosNFe", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveText Protocolo2 = (Taldara.Rave.TRaveText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtDadosNFe", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText TC1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtDadosNFe", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText TP1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtProtocolo", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveMemo TC2 = (Taldara.Rave.TRaveMemo)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("mmConsultaNFe", (Taldara.Rave.TRaveComponent)PP));

        // ModeloDANFE takes its two-character code from the same source as the template choice:
        // the e-mail template in PDF mode, the print template otherwise.
        string ModeloDANFE;
        if (untVars.Units.untVars.ImprimirEmPDF == true)
        {
          ModeloDANFE = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2);
        }
        else
        {
          ModeloDANFE = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFE, 1, 2);
        }
        // The simplified templates 08, 11 and 12 skip the header alignment step.
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "08") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "11") != 0 &&
          Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "12") != 0)
        {
          Taldara.Rave.TRaveDataText TEnd1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtLogradouro", (Taldara.Rave.TRaveComponent)PP));
          Taldara.Rave.TRaveDataText TEnd2 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtBairro", (Taldara.Rave.TRaveComponent)PP));
          Taldara.Rave.TRaveDataText TEnd3 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtMunicipio", (Taldara.Rave.TRaveComponent)PP));
          Taldara.Rave.TRaveDataText TEnd6 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtCEP", (Taldara.Rave.TRaveComponent)PP));
          Taldara.Rave.TRaveDataText TEnd4 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtFone", (Taldara.Rave.TRaveComponent)PP));
          Taldara.Rave.TRaveDataText TEnd8 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtSite", (Taldara.Rave.TRaveComponent)PP));
          Taldara.Rave.TRaveDataText TEnd9 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtEmail", (Taldara.Rave.TRaveComponent)PP));
          // AlinhamentoCabecNFe "L", "C", "R" or "J" sets left, centre, right or block
          // justification on the emitter header lines, and any other value centres them. Street,
          // city and phone are looked up as present, while district, CEP, site and e-mail are
          // optional.
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ZConfig.AlinhamentoCabecNFe, "L") == 0)
          {
            TEnd1.FontJustify = TPrintJustify.pjLeft;
            if (TEnd2 != null)
            {
              TEnd2.FontJustify = TPrintJustify.pjLeft;
            }
            TEnd3.FontJustify = TPrintJustify.pjLeft;
            if (TEnd6 != null)
            {
              TEnd6.FontJustify = TPrintJustify.pjLeft;
            }
            TEnd4.FontJustify = TPrintJustify.pjLeft;
            if (TEnd8 != null)
            {
              TEnd8.FontJustify = TPrintJustify.pjLeft;
            }
            if (TEnd9 != null)
            {
              TEnd9.FontJustify = TPrintJustify.pjLeft;
            }
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ZConfig.AlinhamentoCabecNFe, "C") == 0)
          {
            TEnd1.FontJustify = TPrintJustify.pjCenter;
            if (TEnd2 != null)
            {
              TEnd2.FontJustify = TPrintJustify.pjCenter;
            }
            TEnd3.FontJustify = TPrintJustify.pjCenter;
            if (TEnd6 != null)
            {
              TEnd6.FontJustify = TPrintJustify.pjCenter;
            }
            TEnd4.FontJustify = TPrintJustify.pjCenter;
            if (TEnd8 != null)
            {
              TEnd8.FontJustify = TPrintJustify.pjCenter;
            }
            if (TEnd9 != null)
            {
              TEnd9.FontJustify = TPrintJustify.pjCenter;
            }
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ZConfig.AlinhamentoCabecNFe, "R") == 0)
          {
            TEnd1.FontJustify = TPrintJustify.pjRight;
            if (TEnd2 != null)
            {
              TEnd2.FontJustify = TPrintJustify.pjRight;
            }
            TEnd3.FontJustify = TPrintJustify.pjRight;
            if (TEnd6 != null)
            {
              TEnd6.FontJustify = TPrintJustify.pjRight;
            }
            TEnd4.FontJustify = TPrintJustify.pjRight;
            if (TEnd8 != null)
            {
              TEnd8.FontJustify = TPrintJustify.pjRight;
            }
            if (TEnd9 != null)
            {
              TEnd9.FontJustify = TPrintJustify.pjRight;
            }
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ZConfig.AlinhamentoCabecNFe, "J") == 0)
          {
            TEnd1.FontJustify = TPrintJustify.pjBlock;
            if (TEnd2 != null)
            {
              TEnd2.FontJustify = TPrintJustify.pjBlock;
            }
            TEnd3.FontJustify = TPrintJustify.pjBlock;
            if (TEnd6 != null)
            {
              TEnd6.FontJustify = TPrintJustify.pjBlock;
            }
            TEnd4.FontJustify = TPrintJustify.pjBlock;
            if (TEnd8 != null)
            {
              TEnd8.FontJustify = TPrintJustify.pjBlock;
            }
            if (TEnd9 != null)
            {
              TEnd9.FontJustify = TPrintJustify.pjBlock;
            }
          }
          else
          {
            TEnd1.FontJustify = TPrintJustify.pjCenter;
            if (TEnd2 != null)
            {
              TEnd2.FontJustify = TPrintJustify.pjCenter;
            }
            TEnd3.FontJustify = TPrintJustify.pjCenter;
            if (TEnd6 != null)
            {
              TEnd6.FontJustify = TPrintJustify.pjCenter;
            }
            TEnd4.FontJustify = TPrintJustify.pjCenter;
            if (TEnd8 != null)
            {
              TEnd8.FontJustify = TPrintJustify.pjCenter;
            }
            if (TEnd9 != null)
            {
              TEnd9.FontJustify = TPrintJustify.pjCenter;
            }
          }
        }
        GeraLog("ImprimeDanfe - 5", ZConfig);
        
        //2.7 Protocolo Denegção de Uso
        if (Consultar && ZConfig.ConsultaImpressao && RetConsSitNFe.protNFe != null && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(RetConsSitNFe.protNFe.infProt.cStat, "110")  == 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "08") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "11") != 0 &&
            Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "12") != 0)

        {
            // For a denied note (cStat 110 in the query's protocol), the barcode and data text are
            // shown, the consult memo is cleared, and the protocol field is hidden under the
            // denial heading.
            CB1.Visible = true;
            TC2.Text = "";
            Protocolo2.Text = "PROTOCOLO DE DENEGAÇÃO";
            TC1.Visible = true;
            TP1.Visible = false;
        }
        else
        {
          //2.7 Condição de Blocas para contigência EPEC
          if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.ide.tpEmis, "2") == 0)
          {
            // For tpEmis "2", the box shows the DadosNFe barcode and its printed digits instead of
            // a protocol.
            CB1.Visible = true;
            TC2.Text = "";
            Protocolo2.Text = "DADOS DA NF-e";
            TC1.Visible = true;
            TP1.Visible = false;
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(NFe.infNFe.ide.tpEmis, "4") == 0)
          {
            // For tpEmis "4", there is no barcode; the protocol data field is shown under the EPEC
            // registration heading.
            CB1.Visible = false;
            TC2.Visible = true;
            Protocolo2.Text = "NÚMERO DE REGISTRO EPEC";
            TC1.Visible = false;
            TP1.Visible = true;
          }
          else if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "08") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "11") != 0 && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ModeloDANFE, "12") != 0)
          {
            // Normal emission on full templates shows the protocol under the authorization
            // heading. On templates 08, 11 and 12 this branch is skipped and the box keeps its
            // designed state.
            CB1.Visible = false;
            TC2.Visible = true;
            Protocolo2.Text = "PROTOCOLO DE AUTORIZAÇÃO DE USO";
            TC1.Visible = false;
            TP1.Visible = true;
          }
        }

        // dtnFat shows the full invoice summary when the last note set MostrarFatura, or only the
        // invoice number otherwise. The DataField text is a report expression that joins quoted
        // labels and field names.
        Taldara.Rave.TRaveDataText Dados = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("dtnFat", (Taldara.Rave.TRaveComponent)PP));
        if (Dados != null)
        {
          if (MostrarFatura)
          {
            // For example, with nFat "12", vOrig "100.00", vDesc "0.00" and vLiq "100.00", this
            // prints "Nº FATURA: 12      VALOR ORIGINAL: 100.00 …".
            Dados.DataField = "'Nº FATURA: ' + cobr_fat_nFat + '      VALOR ORIGINAL: ' + cobr_fat_vOrig + '      DESCONTO: ' + cobr_fat_vDesc + '      VALOR LÍQUIDO: ' + cobr_fat_vLiq";
          }
          else
          {
            Dados.DataField = "cobr_fat_nFat";
          }
        }
      }
      else //Modelo 65
      {
        // Zero font sizes in the configuration are replaced by 6 before being applied to the item
        // columns.
        if (ZConfig.FonteItensDescNFCe == 0)
        {
          ZConfig.FonteItensDescNFCe = 6;
        }
        if (ZConfig.FonteItensValorNFCe == 0)
        {
          ZConfig.FonteItensValorNFCe = 6;
        }

        // The NFC-e item columns are looked up by name. The first set is used in every NFC-e
        // template, the second only when mmxProd2 exists.
        Taldara.Rave.TRaveMemo xProd1 = (Taldara.Rave.TRaveMemo)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("mmxProd", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText H1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtcProd", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText qComNFCe1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtqComNFCe", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText H2 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtuCom", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText vUnComNFCe1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtvUnComNFCe", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText vProd1 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtvProd", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveMemo xProd2 = (Taldara.Rave.TRaveMemo)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("mmxProd2", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText H21 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtcProd2", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText qComNFCe21 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtqComNFCe2", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText H22 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtuCom2", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText vUnComNFCe21 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtvUnComNFCe2", (Taldara.Rave.TRaveComponent)PP));
        Taldara.Rave.TRaveDataText vProd21 = (Taldara.Rave.TRaveDataText)(DMDanfe.Units.DMDanfe.DM.RvProject1.ProjMan.FindRaveComponent("txtvProd2", (Taldara.Rave.TRaveComponent)PP));
        // ExpandParent is set to the inverse of LimitarDescricaoNFCe. The description font and the
        // value-column font come from separate settings.
        xProd1.ExpandParent = !ZConfig.LimitarDescricaoNFCe;
        xProd1.Font.Size = ZConfig.FonteItensDescNFCe;
        H1.Font.Size = ZConfig.FonteItensValorNFCe;
        qComNFCe1.Font.Size = ZConfig.FonteItensValorNFCe;
        H2.Font.Size = ZConfig.FonteItensValorNFCe;
        vUnComNFCe1.Font.Size = ZConfig.FonteItensValorNFCe;
        vProd1.Font.Size = ZConfig.FonteItensValorNFCe;
        if (xProd2 != null)
        {
          xProd2.ExpandParent = !ZConfig.LimitarDescricaoNFCe;
          xProd2.Font.Size = ZConfig.FonteItensDescNFCe;
          H21.Font.Size = ZConfig.FonteItensValorNFCe;
          qComNFCe21.Font.Size = ZConfig.FonteItensValorNFCe;
          H22.Font.Size = ZConfig.FonteItensValorNFCe;
          vUnComNFCe21.Font.Size = ZConfig.FonteItensValorNFCe;
          vProd21.Font.Size = ZConfig.FonteItensValorNFCe;
        }
      }// IF Modelo

      GeraLog("ImprimeDanfe - 6", ZConfig);

      // Every rectangle on Page1 gets LarguraB as its pixel border width. When ArredondarCantos >
      // 0, it also gets corner radii of ArredondarCantos / 100, so 15 gives 0.15. This is skipped
      // when the e-mail template code starts with "12".
      for (i = 0; i <= Elrevia.Vcl.TComponentHelper.get_ComponentCount(PP) - 1; i++)
      {
        if (Elrevia.Vcl.TComponentHelper.get_Components(PP, i) is Taldara.Rave.TRaveRectangle && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ZConfig.ModeloDANFEEmail, 1, 2), "12") != 0)
        {
          ((Taldara.Rave.TRaveRectangle)Elrevia.Vcl.TComponentHelper.get_Components(PP, i)).BorderWidth = LarguraB;
          ((Taldara.Rave.TRaveRectangle)Elrevia.Vcl.TComponentHelper.get_Components(PP, i)).BorderWidthType = TLineWidthType.wtPixels;
          if (ZConfig.ArredondarCantos > 0)
          {
            ((Taldara.Rave.TRaveRectangle)Elrevia.Vcl.TComponentHelper.get_Components(PP, i)).HRadius = ZConfig.ArredondarCantos / 100.0;
            ((Taldara.Rave.TRaveRectangle)Elrevia.Vcl.TComponentHelper.get_Components(PP, i)).VRadius = ZConfig.ArredondarCantos / 100.0;
          }
        }

        // Non-dotted lines take the same pixel width, while dotted lines keep their template
        // width.
        if (Elrevia.Vcl.TComponentHelper.get_Components(PP, i) is Taldara.Rave.TRaveLine && ((Taldara.Rave.TRaveLine)Elrevia.Vcl.TComponentHelper.get_Components(PP, i)).LineStyle != Elrevia.Vcl.TPenStyle.psDot)
        {
          ((Taldara.Rave.TRaveLine)Elrevia.Vcl.TComponentHelper.get_Components(PP, i)).LineWidth = LarguraB;
          ((Taldara.Rave.TRaveLine)Elrevia.Vcl.TComponentHelper.get_Components(PP, i)).LineWidthType = TLineWidthType.wtPixels;
        }
      }

      // The section page, when the template has one, gets the same border, corner and line
      // treatment, with no template code exception.
      if (PS != null)
      {
        for (i = 0; i <= Elrevia.Vcl.TComponentHelper.get_ComponentCount(PS) - 1; i++)
        {
          if (Elrevia.Vcl.TComponentHelper.get_Components(PS, i) is Taldara.Rave.TRaveRectangle)
          {
            ((Taldara.Rave.TRaveRectangle)Elrevia.Vcl.TComponentHelper.get_Components(PS, i)).BorderWidth = LarguraB;
            ((Taldara.Rave.TRaveRectangle)Elrevia.Vcl.TComponentHelper.get_Components(PS, i)).BorderWidthType = TLineWidthType.wtPixels;
            if (ZConfig.ArredondarCantos > 0)
            {
              ((Taldara.Rave.TRaveRectangle)Elrevia.Vcl.TComponentHelper.get_Components(PS, i)).HRadius = ZConfig.ArredondarCantos / 100.0;
              ((Taldara.Rave.TRaveRectangle)Elrevia.Vcl.TComponentHelper.get_Components(PS, i)).VRadius = ZConfig.ArredondarCantos / 100.0;
            }
          }

          if (Elrevia.Vcl.TComponentHelper.get_Components(PS, i) is Taldara.Rave.TRaveLine && ((Taldara.Rave.TRaveLine)Elrevia.Vcl.TComponentHelper.get_Components(PS, i)).LineStyle != Elrevia.Vcl.TPenStyle.psDot)
          {
            ((Taldara.Rave.TRaveLine)Elrevia.Vcl.TComponentHelper.get_Components(PS, i)).LineWidth = LarguraB;
            ((Taldara.Rave.TRaveLine)Elrevia.Vcl.TComponentHelper.get_Components(PS, i)).LineWidthType = TLineWidthType.wtPixels;
          }
        }
      }
      GeraLog("ImprimeDanfe - 7", ZConfig);

      // Separators and date format switch to the printed form ("1.234,56", dd/MM/yyyy) only now,
      // after all XML numbers are parsed, because the report formats its values with them.
      Elrevia.Vcl.Units.SysUtils.ThousandSeparator = ".";
      Elrevia.Vcl.Units.SysUtils.DecimalSeparator = ",";
      Elrevia.Vcl.Units.SysUtils.DateSeparator = "/";
      Elrevia.Vcl.Units.SysUtils.ShortDateFormat = "dd/MM/yyyy";

      // A non-blank NumeroCopias argument wins over the copy count taken from the configuration.
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.Trim(NumeroCopias), "") != 0)
      {
        NumCopias = NumeroCopias;
      }

      try
      {
        // Text that StrToInt rejects falls back to a single copy instead of stopping the print.
        DMDanfe.Units.DMDanfe.DM.RvSystem1.SystemPrinter.Copies = Elrevia.Vcl.Units.SysUtils.StrToInt(NumCopias);
      }
      catch (Exception E) {
        Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
        DMDanfe.Units.DMDanfe.DM.RvSystem1.SystemPrinter.Copies = 1;
        Elrevia.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
      }

      GeraLog("ImprimeDanfe - acionar gerador para imprimir", ZConfig);

      // PDF mode sends the report to PDFPath through the PDF renderer, so the printer selection
      // below is not used.
      if (untVars.Units.untVars.ImprimirEmPDF)
      {
        DMDanfe.Units.DMDanfe.DM.RvSystem1.DefaultDest = Taldara.Rave.TReportDest.rdFile;
        DMDanfe.Units.DMDanfe.DM.RvSystem1.DoNativeOutput = false;
        DMDanfe.Units.DMDanfe.DM.RvSystem1.RenderObject = DMDanfe.Units.DMDanfe.DM.RvRenderPDF1;
        DMDanfe.Units.DMDanfe.DM.RvSystem1.OutputFileName = PDFPath;
      }
      else
      {
        // Otherwise Direct prints immediately unless Visualizar is "V" in any case; without Direct
        // the report always opens in preview.
        if (Direct && Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Visualizar.ToUpper(), "V")!=0)
        {
          DMDanfe.Units.DMDanfe.DM.RvSystem1.DefaultDest = Taldara.Rave.TReportDest.rdPrinter;
        }
        else
        {
          DMDanfe.Units.DMDanfe.DM.RvSystem1.DefaultDest = Taldara.Rave.TReportDest.rdPreview;
        }
        // Native output with no renderer and no file name resets any PDF settings left on the
        // shared RvSystem1 by an earlier call.
        DMDanfe.Units.DMDanfe.DM.RvSystem1.DoNativeOutput = true;
        DMDanfe.Units.DMDanfe.DM.RvSystem1.RenderObject = null;
        DMDanfe.Units.DMDanfe.DM.RvSystem1.OutputFileName = "";
        // Unless Impressora is the literal "SELECIONAR IMPRESSORA" (any case), the setup dialog is
        // turned off and the named printer is selected directly.
        if ( Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Vcl.Units.SysUtils.UpperCase(Impressora), "SELECIONAR IMPRESSORA") != 0)
        {
          DMDanfe.Units.DMDanfe.DM.RvSystem1.SystemSetups = DMDanfe.Units.DMDanfe.DM.RvSystem1.SystemSetups &  ~TSystemSetups.SystemSetupDialog;
          PrinterSettings ImpJaSelecionada = new PrinterSettings();
          // The current default printer name is read before PrinterName changes, so it is still
          // known if the requested name proves invalid.
          string xPrinter = ImpJaSelecionada.PrinterName;
          if (Impressora == null)
          {
            Impressora = "";
          }
          ImpJaSelecionada.PrinterName = Impressora;
          // An unknown printer name falls back to that default. The warning appears only when
          // messages are enabled and the name is not "Impressora Padrão".
          if (!ImpJaSelecionada.IsValid)
          {
            if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Impressora, "Impressora Padrão") != 0 && ZConfig.ExibirMensagens)
            {
              System.Windows.Forms.MessageBox.Show("Impressora selecionada na configuração do sistema não existe. (" + Impressora + ")" + "\r" + "\r" + "Seleciona uma impressora válida na opção de configuração, aba DANFE." + "\r"
                + "A impressora padrão (" + xPrinter + ") será selecionada automaticamente para emissão deste relatório.", "Impressora Inválida", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            ImpJaSelecionada.PrinterName = xPrinter;
          }
          // The printer name, validated or replaced, is handed to the report device so the output
          // goes there.
          RpDevice.RPDev().SelectPrinter(ImpJaSelecionada.PrinterName, false);
          Elrevia.Delphi.TObjectHelper.Free(ImpJaSelecionada);
        }
      }

      GeraLog("ImprimeDanfe - executar impressão", ZConfig);

      // The report runs only when the copy count read back is above zero. A count of 0 skips
      // printing, preview and PDF output alike.
      if (DMDanfe.Units.DMDanfe.DM.RvSystem1.SystemPrinter.Copies > 0) {
        DMDanfe.Units.DMDanfe.DM.RvProject1.ExecuteReport(xstrNomeDANFE);
      }

      GeraLog("ImprimeDanfe - impressão finalizada", ZConfig);

      // After the report, the date separator and short date format return to the ISO form.
      Elrevia.Vcl.Units.SysUtils.DateSeparator = "-";
      Elrevia.Vcl.Units.SysUtils.ShortDateFormat = "yyyy-MM-dd";

      // Closing every dataset discards the in-memory records; the next call creates and opens them
      // again before reading any note.
      DMDanfe.Units.DMDanfe.DM.cdsNFe.Close();
      DMDanfe.Units.DMDanfe.DM.cdsReboque.Close();
      DMDanfe.Units.DMDanfe.DM.cdsVol.Close();
      DMDanfe.Units.DMDanfe.DM.cdsLacres.Close();
      DMDanfe.Units.DMDanfe.DM.cdsDup.Close();
      DMDanfe.Units.DMDanfe.DM.cdsObsCont.Close();
      DMDanfe.Units.DMDanfe.DM.cdsObsFisco.Close();
      DMDanfe.Units.DMDanfe.DM.cdsObsDup.Close();
      DMDanfe.Units.DMDanfe.DM.cdsProcRef.Close();
      DMDanfe.Units.DMDanfe.DM.cdsDet.Close();
      DMDanfe.Units.DMDanfe.DM.cdsDet2.Close();
      DMDanfe.Units.DMDanfe.DM.cdsProdDI.Close();
      DMDanfe.Units.DMDanfe.DM.cdsProdDIAdi.Close();
      DMDanfe.Units.DMDanfe.DM.cdsProdArma.Close();
      DMDanfe.Units.DMDanfe.DM.cdsProdComb.Close();
      DMDanfe.Units.DMDanfe.DM.cdsProdMed.Close();
      DMDanfe.Units.DMDanfe.DM.cdsProdVeicProd.Close();
      DMDanfe.Units.DMDanfe.DM.cdsPag.Close();
      ZConfig.Free();
      
      GeraLog("ImprimeDanfe - fim", ZConfig);
    }
  }
}
