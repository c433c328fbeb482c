/*
 * Helper routines shared across the integrator: Delphi-style 1-based substring clamping, a keyed
 * hex text cipher, a service-status request that writes its request and response XML into dated
 * folders, a modulo-11 check digit, PDF file names built from note fields, form closing and label
 * highlighting, a sorted file listing with FILETIME conversion, text splitting and counting, and
 * state code and SAT DLL setup. Most methods stand alone; Copy underlies the others' slicing, and
 * GetFileList relies on FileTimeToDateTime and MyCompare. ConsultaStatusContingencia and
 * VerificaDLLSAT each build and free their own TConfig, while ConfiguraURLConsCad writes to shared
 * static configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using untClasseConsCad;
using untClasseRetConsCad;
using untClasseConsStatServ;
using untClasseRetConsStatServ;
using untClasseEnviNFe;
using untClasseProcNFe;
using untClasseRetConsReciNFe;
using untClasseBase;
using untConnect.Units;
using untClasseConfig.Units;
using untConsts;
using DelphiSystem = Elrevia.Delphi.Units.System;

namespace untRotinas.Units
{
  public sealed partial class untRotinas
  {
    /// <summary>
    /// VCL TColor values are laid out as blue-green-red, so this value is yellow and the next one
    /// is white.
    /// </summary>
    private const int CorAmarela = 0x00FFFF;
    private const int CorBranca = 0xFFFFFF;
    private const int OpcoesSelecaoPasta = 8;

    /// <summary>
    /// Delphi Copy semantics with a 1-based index: an index below 1 is treated as 1, and a start
    /// past the end or a non-positive count gives an empty string. A count that runs past the end
    /// is clamped, so Copy("abcdef", 3, 10) returns "cdef". Null input also gives an empty string.
    /// </summary>
    private static string Copy(string Texto, int Indice, int Quantidade)
    {
      if (Texto == null)
        return "";
      if (Indice < 1)
        Indice = 1;
      if (Indice > Texto.Length || Quantidade <= 0)
        return "";
      if (Quantidade > Texto.Length - Indice + 1)
        Quantidade = Texto.Length - Indice + 1;
      return Texto.Substring(Indice - 1, Quantidade);
    }

    /// <summary>
    /// Only the exact uppercase actions "E" (encode) and "D" (decode) do anything; any other action
    /// returns an empty string. The key is cycled one character per input character, and each
    /// output byte becomes the offset for the next character, chaining the whole string.
    /// </summary>
    public static string Cripto(string Acao, string Texto)
    {
      int valor, posChave, deslocamento, indice;
      int tamanhoChave, decifrado, intervalo;
      string chave, resultado;

      chave = "CHAVE_CRIPTOGRAFIA";
      resultado = "";
      tamanhoChave = chave.Length;
      posChave = 0;
      intervalo = 256;

      // Output starts with a random offset from 0 to 255 as two hex digits, followed by one hex
      // pair per character.
      if (Acao == SysUtils.UpperCase("E"))
      {
        DelphiSystem.Randomize();
        deslocamento = DelphiSystem.Random(intervalo);
        resultado = SysUtils.Format("%1.2x", new object[] { deslocamento });
        int tamanhoTexto = Texto == null ? 0 : Texto.Length;
        for (indice = 1; indice <= tamanhoTexto; indice++)
        {
          // Add the running offset modulo 255, then XOR with the next key character. Example with
          // offset 10: 'A' (65) becomes 75, and 75 XOR 'C' (67) is 8, written as "08".
          valor = (Texto[indice - 1] + deslocamento) % 255;
          if (posChave < tamanhoChave)
            posChave++;
          else
            posChave = 1;
          valor ^= chave[posChave - 1];
          resultado = string.Concat(resultado, SysUtils.Format("%1.2x", new object[] { valor }));
          deslocamento = valor;
        }
      }

      // Decoding needs at least one hex pair after the two-digit offset prefix; shorter input
      // returns an empty string.
      if (Acao == SysUtils.UpperCase("D"))
      {
        if (Copy(Texto, 3, 2) != "")
        {
          deslocamento = SysUtils.StrToInt(string.Concat("$", Copy(Texto, 1, 2)));
          indice = 3;
          do
          {
            valor = SysUtils.StrToInt(string.Concat("$", Copy(Texto, indice, 2)));
            if (posChave < tamanhoChave)
              posChave++;
            else
              posChave = 1;
            // Undo the XOR, then subtract the offset with wrap-around modulo 255, which reverses
            // the encoder's addition. Tracing the example above: 8 XOR 67 is 75, and 75 is above
            // 10, so the result is 65, which is 'A'.
            decifrado = valor ^ chave[posChave - 1];
            if (decifrado <= deslocamento)
              decifrado = 255 + decifrado - deslocamento;
            else
              decifrado -= deslocamento;
            resultado += ((char)decifrado).ToString();
            deslocamento = valor;
            indice += 2;
          } while (indice < Texto.Length);
        }
        else
        {
          resultado = "";
        }
      }

      return resultado;
    }

    /// <summary>
    /// Returns the cStat of the status reply, or null when the call throws or returns no XML.
    /// Request and reply files share a timestamp name inside year, month and day subfolders that
    /// are created as needed.
    /// </summary>
    public static string ConsultaStatusContingencia()
    {
      untClasseConfig.TConfig config = new untClasseConfig.TConfig();
      config = (untClasseConfig.TConfig)config.GerarObjeto();
      untClasseConsStatServ.TConsStatServ consulta = new untClasseConsStatServ.TConsStatServ();
      XmlDocument xmlRetorno = new XmlDocument();
      untClasseRetConsStatServ.TRetConsStatServ retorno = new untClasseRetConsStatServ.TRetConsStatServ();
      XmlDocument xmlEnvio;
      string nomeArquivo;
      string status;

      consulta.tpAmb = Copy(config.Ambiente, 1, 1);
      consulta.cUF = Copy(config.UF, 1, 2);
      consulta.xServ = "STATUS";
      string schema = consulta.XMLSchema;
      // Takes four characters starting seven from the end of the schema name; for example, a name
      // ending in "v3.10.xsd" yields "3.10".
      consulta.versao = Copy(schema, (schema == null ? 0 : schema.Length) - 7, 4);

      // Each folder level is a slice of the short date text at positions 1-4, 6-7 and 9-10. These
      // slices are year, month and day only when the date format is laid out as yyyy?mm?dd. Each
      // level must exist before the next one is created under it.
      config.PastaXMLRemessa = string.Concat(config.PastaXMLRemessa, "\\", Copy(SysUtils.DateToStr(SysUtils.Now()), 1, 4));
      if (!FileCtrl.DirectoryExists(config.PastaXMLRemessa))
        SysUtils.CreateDir(config.PastaXMLRemessa);
      config.PastaXMLRemessa = string.Concat(config.PastaXMLRemessa, "\\", Copy(SysUtils.DateToStr(SysUtils.Now()), 6, 2));
      if (!FileCtrl.DirectoryExists(config.PastaXMLRemessa))
        SysUtils.CreateDir(config.PastaXMLRemessa);
      config.PastaXMLRemessa = string.Concat(config.PastaXMLRemessa, "\\", Copy(SysUtils.DateToStr(SysUtils.Now()), 9, 2));
      if (!FileCtrl.DirectoryExists(config.PastaXMLRemessa))
        SysUtils.CreateDir(config.PastaXMLRemessa);

      config.PastaXMLRetorno = string.Concat(config.PastaXMLRetorno, "\\", Copy(SysUtils.DateToStr(SysUtils.Now()), 1, 4));
      if (!FileCtrl.DirectoryExists(config.PastaXMLRetorno))
        SysUtils.CreateDir(config.PastaXMLRetorno);
      config.PastaXMLRetorno = string.Concat(config.PastaXMLRetorno, "\\", Copy(SysUtils.DateToStr(SysUtils.Now()), 6, 2));
      if (!FileCtrl.DirectoryExists(config.PastaXMLRetorno))
        SysUtils.CreateDir(config.PastaXMLRetorno);
      config.PastaXMLRetorno = string.Concat(config.PastaXMLRetorno, "\\", Copy(SysUtils.DateToStr(SysUtils.Now()), 9, 2));
      if (!FileCtrl.DirectoryExists(config.PastaXMLRetorno))
        SysUtils.CreateDir(config.PastaXMLRetorno);

      xmlEnvio = new XmlDocument();
      // Builds the timestamp name from slices of the date-time text, in the same way as the
      // folders above. Now() is read separately for each slice.
      nomeArquivo = string.Concat(new string[] {
        Copy(SysUtils.DateTimeToStr(SysUtils.Now()), 1, 4),
        Copy(SysUtils.DateTimeToStr(SysUtils.Now()), 6, 2),
        Copy(SysUtils.DateTimeToStr(SysUtils.Now()), 9, 2),
        "T",
        Copy(SysUtils.DateTimeToStr(SysUtils.Now()), 12, 2),
        Copy(SysUtils.DateTimeToStr(SysUtils.Now()), 15, 2),
        Copy(SysUtils.DateTimeToStr(SysUtils.Now()), 18, 2)
      });
      xmlEnvio = consulta.GeraXML(string.Concat(config.PastaXMLRemessa, "\\", nomeArquivo, "-ped-sta-cont.xml"));

      try
      {
        // Any exception from the connection is swallowed and treated the same as a missing reply,
        // so the method returns null.
        xmlRetorno = untConnect.Units.untConnect.Connect(untClasseConfig.Units.untClasseConfig.ModeloNota, "nfestatusservico",
          string.Concat(config.PastaXMLRemessa, "\\", nomeArquivo, "-ped-sta-cont.xml"),
          string.Concat(config.PastaXMLRetorno, "\\", nomeArquivo, "-sta-cont.xml"));
      }
      catch
      {
        xmlRetorno = null;
      }

      if (xmlRetorno != null)
      {
        retorno = (untClasseRetConsStatServ.TRetConsStatServ)retorno.GerarObjeto(xmlRetorno);
        status = retorno.cStat;
      }
      else
      {
        status = null;
      }

      retorno.Free();
      Elrevia.Delphi.TObjectHelper.Free(xmlRetorno);
      Elrevia.Delphi.TObjectHelper.Free(xmlEnvio);
      consulta.Free();
      config.Free();
      return status;
    }

    public static string CalculaDV(string Chave)
    {
      int peso = 2;
      int soma = 0;
      int posicao = Chave == null ? 0 : Chave.Length;

      while (posicao >= 1)
      {
        soma += (Chave[posicao - 1] - '0') * peso;
        if (peso == 9)
          peso = 2;
        else
          peso++;
        posicao--;
      }

      if (soma % 11 < 2)
        return "0";
      return SysUtils.IntToStr(11 - soma % 11);
    }

    /// <summary>
    /// When no note is given, a sample note is filled in so that a configured name pattern can
    /// still be turned into a file name. Each line of Campos names one field by its first word,
    /// matched case-insensitively. Values are joined with "-"; for example, lines "nnf ..." and
    /// "serienf ..." with nNF "42" and serie "1" give "000000042-001.pdf".
    /// </summary>
    public static string GeraNomePDF(untClasseProcNFe.TNfeProc NFeProc, TStrings Campos, string Prefixo, string Sufixo)
    {
      if (NFeProc == null)
      {
        NFeProc = new untClasseProcNFe.TNfeProc();
        NFeProc.NFe = new untClasseEnviNFe.TNFe();
        NFeProc.NFe.infNFe = new untClasseEnviNFe.TNFeInfNFe();
        NFeProc.NFe.infNFe.ide = new untClasseEnviNFe.TNFeInfNFeIde();
        NFeProc.NFe.infNFe.emit = new untClasseEnviNFe.TNFeInfNFeEmit();
        NFeProc.NFe.infNFe.dest = new untClasseEnviNFe.TNFeInfNFeDest();
        NFeProc.NFe.infNFe.infAdic = new untClasseEnviNFe.TNFeInfNFeInfAdic();
        NFeProc.NFe.infNFe.infAdic.SetaOcorObsCont(1);
        NFeProc.NFe.infNFe.ide.dhEmi = "2015-01-01 00:00:00-03:00";
        NFeProc.NFe.infNFe.ide.nNF = "152689";
        NFeProc.NFe.infNFe.ide.serie = "1";
        NFeProc.NFe.infNFe.emit.Item = "11222333000181";
        NFeProc.NFe.infNFe.emit.xNome = "EXEMPLO SISTEMAS LTDA-ME";
        NFeProc.NFe.infNFe.emit.xFant = "EXEMPLO SISTEMAS";
        NFeProc.NFe.infNFe.dest.Item = "12345678000123";
        NFeProc.NFe.infNFe.dest.xNome = "ACME DISTRIBUIDORA DE BEBIDAS LTDA";
        NFeProc.NFe.infNFe.infAdic.obsCont[0].xCampo = "nomearquivo";
        NFeProc.NFe.infNFe.infAdic.obsCont[0].xTexto = "01/01/2015 Pedido: 12345 Contato: JOAO";
        NFeProc.protNFe = new untClasseRetConsReciNFe.TProtNFe();
        NFeProc.protNFe.infProt = new untClasseRetConsReciNFe.TProtNFeInfProt();
        NFeProc.protNFe.infProt.chNFe = "12345678901234567890123456789012345678901234";
      }

      string nome = null;
      int ultimo = Campos.Count - 1;

      for (int i = 0; i <= ultimo; i++)
      {
        if (i > 0)
          nome = string.Concat(nome, "-");

        string linha = Campos.get_Strings(i);
        // A line with no space makes Pos return 0, so Copy returns an empty key. That key matches
        // no field, but a separator is still added for it.
        string campo = SysUtils.LowerCase(Copy(linha, 1, DelphiSystem.Pos(" ", linha) - 1));

        if (campo == "cnpjdest")
        {
          if (NFeProc.NFe.infNFe.dest != null)
          {
            // A foreign ID is used as trimmed text. Otherwise the document number is parsed and
            // zero-padded to 14 digits, so non-numeric text makes the parse throw.
            if (NFeProc.NFe.infNFe.dest.ItemElementName == untClasseBase.TipoDocumento.tdIdEstrangeiro)
              nome = string.Concat(nome, SysUtils.Trim(NFeProc.NFe.infNFe.dest.Item));
            else
              nome = string.Concat(nome, SysUtils.FormatFloat("00000000000000", (double)SysUtils.StrToInt64(NFeProc.NFe.infNFe.dest.Item)));
          }
          else
          {
            nome = string.Concat(nome, "00000000000000");
          }
        }
        else if (campo == "cnpjemit")
        {
          nome = string.Concat(nome, SysUtils.FormatFloat("00000000000000", (double)SysUtils.StrToInt64(NFeProc.NFe.infNFe.emit.Item)));
        }
        else if (campo == "dtemis")
        {
          nome = string.Concat(nome, Copy(NFeProc.NFe.infNFe.ide.dhEmi, 1, 10));
        }
        else if (campo == "nnf")
        {
          nome = string.Concat(nome, SysUtils.FormatFloat("000000000", (double)SysUtils.StrToInt64(NFeProc.NFe.infNFe.ide.nNF)));
        }
        else if (campo == "serienf")
        {
          nome = string.Concat(nome, SysUtils.FormatFloat("000", (double)SysUtils.StrToInt(NFeProc.NFe.infNFe.ide.serie)));
        }
        else if (campo == "xfantemit")
        {
          nome = string.Concat(nome, NFeProc.NFe.infNFe.emit.xFant);
        }
        else if (campo == "xnomedest")
        {
          if (NFeProc.NFe.infNFe.dest != null)
            nome = string.Concat(nome, NFeProc.NFe.infNFe.dest.xNome);
          else
            nome = string.Concat(nome, "CONSUMIDORNAOINFORMADO");
        }
        else if (campo == "xnomeemit")
        {
          nome = string.Concat(nome, NFeProc.NFe.infNFe.emit.xNome);
        }
        else if (campo == "chnfe")
        {
          nome = string.Concat(nome, NFeProc.protNFe.infProt.chNFe);
        }
        else if (campo == "z04")
        {
          // Appends the text of every observation whose field name is "nomearquivo", in any case.
          // When several match, their texts are joined with no separator.
          untClasseEnviNFe.TNFeInfNFeInfAdicObsCont[] observacoes = NFeProc.NFe.infNFe.infAdic.obsCont;
          int total = observacoes == null ? 0 : observacoes.Length;
          for (int j = 0; j < total; j++)
          {
            if (SysUtils.LowerCase(NFeProc.NFe.infNFe.infAdic.obsCont[j].xCampo) == "nomearquivo")
              nome = string.Concat(nome, NFeProc.NFe.infNFe.infAdic.obsCont[j].xTexto);
          }
        }
      }

      // Prefix and suffix are added only when they are not blank. An empty result falls back to a
      // fixed name.
      if (!string.IsNullOrEmpty(SysUtils.Trim(Prefixo)))
        nome = string.Concat(Prefixo, "-", nome);
      if (!string.IsNullOrEmpty(SysUtils.Trim(Sufixo)))
        nome = string.Concat(nome, "-", Sufixo);
      if (!string.IsNullOrEmpty(SysUtils.Trim(nome)))
        nome = string.Concat(nome, ".pdf");
      else
        nome = "141100030864381_v3.10-procNfe.pdf";

      return nome;
    }

    /// <summary>
    /// PostMessage only queues the close request. When Tipo is the enum's default value,
    /// ExitProcess then ends the whole process at once with code 0.
    /// </summary>
    public static void Fechar(TForm Form, untConsts.TipoFinalizacao Tipo)
    {
      const uint WM_CLOSE = 0x0010;
      Windows.PostMessage(Form.Handle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
      if (Tipo == default(untConsts.TipoFinalizacao))
        Windows.ExitProcess(0u);
    }

    /// <summary>
    /// Sender is either the panel itself or a control on it, whose Parent is cast to TPanel. Every
    /// label directly on that panel is colored yellow.
    /// </summary>
    public static void MarcaBotao(object Sender)
    {
      TPanel painel;
      if (Sender is TPanel)
        painel = (TPanel)Sender;
      else
        painel = (TPanel)((TControl)Sender).Parent;

      for (int i = 0; i <= painel.ControlCount - 1; i++)
      {
        if (painel.get_Controls(i) is TLabel)
          ((TLabel)painel.get_Controls(i)).Font.Color = (TColor)CorAmarela;
      }
    }

    /// <summary>
    /// Walks the components owned by the form rather than its child controls. Labels whose
    /// ParentColor is true are reset to white, which undoes MarcaBotao.
    /// </summary>
    public static void DesmarcaBotao(TForm Form)
    {
      int ultimo = TComponentHelper.get_ComponentCount(Form) - 1;
      for (int i = 0; i <= ultimo; i++)
      {
        TLabel rotulo = TComponentHelper.get_Components(Form, i) as TLabel;
        if (rotulo != null && rotulo.ParentColor)
          rotulo.Font.Color = (TColor)CorBranca;
      }
    }

    public static TStringList GetFileList(string Path)
    {
      TStringList lista = new TStringList();
      TSearchRec registro = default(TSearchRec);
      try
      {
        int resultado = SysUtils.FindFirst(Path, 0, ref registro);
        if (resultado == 0)
        {
          do
          {
            Elrevia.Vcl._FILETIME dataGravacao = registro.FindData.ftLastWriteTime;
            lista.Add(string.Concat(SysUtils.DateTimeToStr(FileTimeToDateTime(dataGravacao, 0)), "-", registro.Name));
            resultado = SysUtils.FindNext(ref registro);
          } while (resultado == 0);
          // FindClose runs only after a successful FindFirst.
          SysUtils.FindClose(ref registro);
        }
      }
      catch
      {
        ((TStrings)lista).Free();
        // The list is freed before the exception is rethrown, so the caller never receives a list
        // when the search fails.
        throw;
      }
      lista.CustomSort(new TStringListSortCompare(MyCompare));
      return lista;
    }

    /// <summary>
    /// A positive Localize converts UTC to local time, a negative one converts local time to UTC,
    /// and zero keeps the value unchanged.
    /// </summary>
    public static Elrevia.Delphi.TDateTime FileTimeToDateTime(Elrevia.Vcl._FILETIME rFileTime, int Localize = 0)
    {
      Elrevia.Vcl._FILETIME horario;
      if (Localize > 0)
        Windows.FileTimeToLocalFileTime(ref rFileTime, out horario);
      else if (Localize < 0)
        Windows.LocalFileTimeToFileTime(ref rFileTime, out horario);
      else
        horario = rFileTime;

      // FILETIME counts 100-nanosecond ticks since 1601-01-01. Ticks are turned into seconds and
      // then days; for example, 864000000000 ticks is 86400 seconds, which is one day, giving
      // 1601-01-02.
      double segundos = 1e-07 * (double)(long)(((ulong)horario.dwHighDateTime << 32) | horario.dwLowDateTime);
      double dias = segundos / 86400d;
      return SysUtils.EncodeDate((ushort)1601, (ushort)1, (ushort)1) + dias;
    }

    public static int MyCompare(TStringList List, int Index1, int Index2)
    {
      // The arguments are swapped on purpose so that CustomSort orders the list descending.
      return SysUtils.AnsiCompareStr(((TStrings)List).get_Strings(Index2), ((TStrings)List).get_Strings(Index1));
    }

    /// <summary>
    /// After each match the rest starts one character past the delimiter, so only one-character
    /// delimiters are fully removed. ",a" gives "" and "a", while "a," gives only "a", because no
    /// empty trailing item is added. An empty input returns an empty list.
    /// </summary>
    public static TStringList Split(string DelimitedText, string Delimiter)
    {
      TStringList lista = new TStringList();
      while (DelimitedText.Length > 0)
      {
        int posicao = DelphiSystem.Pos(Delimiter, DelimitedText);
        if (posicao == 0)
        {
          lista.Add(DelimitedText);
          DelimitedText = "";
        }
        else
        {
          lista.Add(Copy(DelimitedText, 1, posicao - 1));
          DelimitedText = Copy(DelimitedText, posicao + 1, DelimitedText.Length);
        }
      }
      return lista;
    }

    /// <summary>
    /// Trims the text first, then counts case-insensitively with UpCase; for example, "  aAb " with
    /// 'a' gives 2.
    /// </summary>
    public static int CountChar(string psTexto, char pcChar)
    {
      int quantidade = 0;
      psTexto = SysUtils.Trim(psTexto);
      int tamanho = psTexto == null ? 0 : psTexto.Length;
      for (int i = 1; i <= tamanho; i++)
      {
        if (DelphiSystem.UpCase(psTexto[i - 1]) == DelphiSystem.UpCase(pcChar))
          quantidade++;
      }
      return quantidade;
    }

    /// <summary>
    /// Maps a two-letter state abbreviation, in any case, to its two-digit code; for example, "SP"
    /// is at index 24 and gives "35". An unknown abbreviation makes AnsiIndexStr return -1, so no
    /// case matches and the method returns null.
    /// </summary>
    public static string CodUF(string UF)
    {
      string sigla = SysUtils.UpperCase(UF);
      string codigo = null;
      string[] siglas = new string[] {
        "AC", "AL", "AP", "AM", "BA", "CE", "DF", "ES", "GO",
        "MA", "MT", "MS", "MG", "PA", "PB", "PR", "PE", "PI",
        "RJ", "RN", "RS", "RO", "RR", "SC", "SP", "SE", "TO"
      };

      switch (StrUtils.AnsiIndexStr(sigla, siglas))
      {
        case 0: codigo = "12"; break;
        case 1: codigo = "27"; break;
        case 2: codigo = "16"; break;
        case 3: codigo = "13"; break;
        case 4: codigo = "29"; break;
        case 5: codigo = "23"; break;
        case 6: codigo = "53"; break;
        case 7: codigo = "32"; break;
        case 8: codigo = "52"; break;
        case 9: codigo = "21"; break;
        case 10: codigo = "51"; break;
        case 11: codigo = "50"; break;
        case 12: codigo = "31"; break;
        case 13: codigo = "15"; break;
        case 14: codigo = "25"; break;
        case 15: codigo = "41"; break;
        case 16: codigo = "26"; break;
        case 17: codigo = "22"; break;
        case 18: codigo = "33"; break;
        case 19: codigo = "24"; break;
        case 20: codigo = "43"; break;
        case 21: codigo = "11"; break;
        case 22: codigo = "14"; break;
        case 23: codigo = "42"; break;
        case 24: codigo = "35"; break;
        case 25: codigo = "28"; break;
        case 26: codigo = "17"; break;
      }
      return codigo;
    }

    /// <summary>
    /// Stores the consultation URL in shared static configuration, where later callers read it. An
    /// unknown state passes a null code to TURLWebServices.
    /// </summary>
    public static void ConfiguraURLConsCad(string UFConsCad, string Ambiente, string TipoEmissao)
    {
      UFConsCad = CodUF(UFConsCad);
      TURLWebServices urls = new TURLWebServices(UFConsCad, Ambiente, TipoEmissao);
      untClasseConfig.Units.untClasseConfig.URLConsCad = urls.CadConsultaCadastro;
    }

    /// <summary>
    /// Returns true when sat.dll already sits beside the executable or is copied there. An existing
    /// copy is never replaced, and the nonzero flag makes CopyFile fail rather than overwrite.
    /// Error messages are shown only when the configuration enables them.
    /// </summary>
    public static bool VerificaDLLSAT(string DLLPath)
    {
      untClasseConfig.TConfig config = new untClasseConfig.TConfig();
      config = (untClasseConfig.TConfig)config.GerarObjeto();
      bool valido = true;
      string destino = string.Concat(SysUtils.ExtractFilePath(Application.ExecutablePath), "sat.dll");

      if (!SysUtils.FileExists(destino))
      {
        if (SysUtils.FileExists(DLLPath))
        {
          if (Windows.CopyFile(DLLPath, destino, unchecked((Elrevia.Delphi.LongBool)(-1))) == (Elrevia.Delphi.LongBool)0)
          {
            if (config.ExibirMensagens)
              MessageBox.Show("Erro na atualização da DLL do fabricante do SAT no Integrador.\r\rFeche todas as instâncias do Integrador que estejam em execução e tente novamente.");
            valido = false;
          }
        }
        else
        {
          if (config.ExibirMensagens)
            MessageBox.Show("A DLL do fabricante do SAT não foi encontrada no caminho informado.\r\rVerifique nas configurações do sistema na aba SAT qual o caminho configurado e refaça a configuração caso necessário.");
          valido = false;
        }
      }

      config.Free();
      return valido;
    }

    /// <summary>
    /// Returns null when the dialog is cancelled.
    /// </summary>
    public static string SelecionaPasta()
    {
      string pasta = null;
      string selecionada = null;
      if (FileCtrl.SelectDirectory("Selecione a pasta", "", ref selecionada, (TSelectDirExtOpts)OpcoesSelecaoPasta, (TWinControl)null))
        pasta = selecionada;
      return pasta;
    }
  }
}
