/*
 * Runs the Connect.exe helper from the program's Connect folder as a child process and waits for
 * it to exit. It does this for four jobs: an exchange that reads an XML reply back from a file,
 * sending a file by email, a googleauth step, and a recover pass over a list of lines. Every call
 * passes the same fixed leading token and wraps file paths in double quotes. Data moves only
 * through files and the command line, and the helper's exit code is never read.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;
using Elrevia.Vcl;
namespace untConnect.Units
{
  using untClasseConfig;
  using untConnectString;

  public sealed class untConnect
  {
    static untConnect()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untConnect).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untConnectString.Units.untConnectString).TypeHandle);
      Initialize();
    }


    /// <summary>
    /// Null or empty gives an empty string; otherwise the result is one character, so "Normal"
    /// becomes "N".
    /// </summary>
    private static string FirstChar(string value)
    {
      if (string.IsNullOrEmpty(value))
        return string.Empty;
      return value.Substring(0, 1);
    }


    /// <summary>
    /// The connector beside the program, in its Connect folder, by its full path.
    /// </summary>
    private static string ConnectExe()
    {
      return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Connect", "Connect.exe");
    }


    /// <summary>
    /// Removes every double quote so the value can be wrapped in quotes on the command line without
    /// ending the argument early. Null passes through, and string.Concat then treats it as empty.
    /// </summary>
    private static string StripQuotes(string value)
    {
      if (value == null)
        return null;
      return value.Replace("\"", string.Empty);
    }


    public static XmlDocument Connect(string modelo, string funcao, string remessa, string retorno)
    {
      System.Diagnostics.Process Process;
      untClasseConfig.TConfig Config;
      XmlDocument responseDocument;

      Config = new untClasseConfig.TConfig();
      // The object returned by GerarObjeto replaces the one just built, and that returned object
      // is the one freed in the finally block.
      Config = (untClasseConfig.TConfig)Config.GerarObjeto();

      try
      {
        Process = new System.Diagnostics.Process();
        Process.StartInfo.FileName = ConnectExe();
        // The argument order is: the fixed token, modelo, funcao, the first letter of the emission
        // type, then remessa and retorno, each in its own quotes.
        Process.StartInfo.Arguments = string.Concat(new string[] { "SENHA_PLACEHOLDER ", modelo, " ", funcao, " ", FirstChar(Config.GetTipoEmissao()), " \"", StripQuotes(remessa), "\"", " \"", StripQuotes(retorno), "\"" });
        Process.StartInfo.UseShellExecute = false;
        Process.EnableRaisingEvents = false;
        Process.Start();
        // WaitForExit has no timeout, so this call blocks until the helper ends. The helper must
        // have written its reply to retorno by then; otherwise Load throws, and the finally block
        // still frees Config.
        Process.WaitForExit();
        responseDocument = new System.Xml.XmlDocument();
        // With no resolver set, any DTD or external entity named in the reply is not fetched
        // during Load.
        responseDocument.XmlResolver = null;
        responseDocument.Load(retorno);
      }
      finally
      {

        Config.Free();
      }

      return responseDocument;
    }


    public static bool MailDelivery(string arquivo)
    {
      System.Diagnostics.Process Process = new System.Diagnostics.Process();

      Process.StartInfo.FileName = ConnectExe();
      Process.StartInfo.Arguments = string.Concat("SENHA_PLACEHOLDER email \"", StripQuotes(arquivo), "\"");
      Process.StartInfo.UseShellExecute = false;
      Process.EnableRaisingEvents = false;
      Process.Start();
      Process.WaitForExit();
      // Returns true once the helper has exited, whatever it did. If the helper cannot be started,
      // Start throws instead.
      bool result = true;
      return result;
    }


    public static bool GoogleAuth()
    {
      System.Diagnostics.Process Process = new System.Diagnostics.Process();

      bool result;

      Process.StartInfo.FileName = ConnectExe();
      Process.StartInfo.Arguments = "SENHA_PLACEHOLDER googleauth void";
      Process.StartInfo.UseShellExecute = false;
      Process.EnableRaisingEvents = false;
      Process.Start();
      Process.WaitForExit();
      result = true;
      return result;
    }


    public static Elrevia.Vcl.TStringList Recover(Elrevia.Vcl.TStringList Lista)
    {
      int j;

      System.Diagnostics.Process Process;
      Elrevia.Vcl.TStringList vResult;

      string recoverfilename;
      untClasseConfig.TConfig Config;

      Config = new untClasseConfig.TConfig();
      Config = (untClasseConfig.TConfig)Config.GerarObjeto();

      recoverfilename = string.Concat(Config.PastaTXTRemessa, "\\recover.txt");

      // Passing false for append truncates any earlier recover.txt. Encoding.Default is the system
      // ANSI code page, matching the encoding used by the read below.
      using (StreamWriter ArquivoS = new StreamWriter(recoverfilename, false, Encoding.Default))
      {
        for (j = 0; j < Lista.Count; j++)
        {
          ArquivoS.WriteLine(Lista.get_Strings(j));
        }
      }

      Process = new System.Diagnostics.Process();

      Process.StartInfo.FileName = ConnectExe();
      Process.StartInfo.Arguments = string.Concat("SENHA_PLACEHOLDER recover \"", StripQuotes(recoverfilename), "\"");
      Process.StartInfo.UseShellExecute = false;
      Process.EnableRaisingEvents = false;
      Process.Start();
      Process.WaitForExit();

      // The result is whatever recover.txt holds after the helper exits. If the helper leaves it
      // untouched, three input lines come back as the same three lines; an empty input list gives
      // an empty file.
      vResult = new Elrevia.Vcl.TStringList();

      using (StreamReader ArquivoE = new StreamReader(recoverfilename, Encoding.Default))
      {
        while (!ArquivoE.EndOfStream)
        {
          string linha;
          linha = ArquivoE.ReadLine();
          vResult.Add(linha);
        }
      }
      return vResult;
    }
    public static void Initialize()
    {
    }
  }
}
