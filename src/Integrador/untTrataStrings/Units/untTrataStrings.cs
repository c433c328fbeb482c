/*
 * Holds two string helpers for field values. VerificaNulo turns a fixed set of blank and zero
 * spellings into null and returns any other input unchanged. VerificaCaracteres trims the text and
 * walks it one character at a time. It pairs each listed symbol with a space and each listed
 * accented letter with a plain letter, then passes that pair, with the zero-based position, to a
 * helper that receives Texto by reference. The two methods share no state and can be called in any
 * order.
 */
using System;
using System.Windows.Forms;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace untTrataStrings.Units
{
  public sealed class untTrataStrings
  {
    /// <summary>
    /// Only the literal spellings listed are matched, so "0,000" or "0.0" is returned as given,
    /// while "0,00" and "0.0000" both give null.
    /// </summary>
    public static string VerificaNulo(string Valor)
    {
      string result = default(string);

      // Zero written with two or four decimals is accepted with either a comma or a dot as
      // separator.
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Valor, "") == 0 ||
        Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Valor, " ") == 0 ||
        Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Valor, "0") == 0 ||
        Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Valor, "0,00") == 0 ||
        Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Valor, "0.00") == 0 ||
        Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Valor, "0,0000") == 0 ||
        Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Valor, "0.0000") == 0 ||
        Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Valor, null) == 0)
      {
        result = null;
      }
      else
      {
        result = Valor;
      }
      return result;
    }

    public static string VerificaCaracteres(string Texto)
    {
      // Trimming comes first, so fim is the trimmed length and the loop never visits leading or
      // trailing spaces.
      Texto = SysUtils.Trim(Texto);
      int fim = Texto.Length;
      int posicao = 1;
      // An empty trimmed string fails this test and is returned without entering the loop.
      // Otherwise fim becomes length plus one, and posicao runs from 1 up to length; for "Ação",
      // fim is 5 and the indexes visited are 0 to 3.
      if (fim >= posicao)
      {
        fim++;
        do
        {
          // posicao counts from one, so each case reads the character at posicao minus one and
          // passes that same zero-based index to the helper.
          switch (Texto[posicao - 1])
          {
            case '#':
            case '%':
            case '*':
            case '@':
            case '\\':
            case '|':
              {
                // The symbols #, %, *, @, backslash and the pipe are all given a space.
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), ' ');
                break;
              }
            case 'à':
            case 'á':
            case 'â':
            case 'ã':
            case 'ä':
            case 'å':
            // The ordinal indicator ª shares the branch for a, and º further down shares the
            // branch for o.
            case 'ª':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'a');
                break;
              }
            case 'ì':
            case 'í':
            case 'î':
            case 'ï':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'i');
                break;
              }
            case 'ò':
            case 'ó':
            case 'ô':
            case 'õ':
            case 'ö':
            case 'º':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'o');
                break;
              }
            case 'ù':
            case 'ú':
            case 'û':
            case 'ü':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'u');
                break;
              }
            case 'è':
            case 'é':
            case 'ê':
            case 'ë':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'e');
                break;
              }
            case 'ñ':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'n');
                break;
              }
            case 'À':
            case 'Á':
            case 'Â':
            case 'Ã':
            case 'Ä':
            case 'Å':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'A');
                break;
              }
            case 'Ì':
            case 'Í':
            case 'Î':
            case 'Ï':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'I');
                break;
              }
            case 'Ò':
            case 'Ó':
            case 'Ô':
            case 'Õ':
            case 'Ö':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'O');
                break;
              }
            case 'Ù':
            case 'Ú':
            case 'Û':
            case 'Ü':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'U');
                break;
              }
            case 'È':
            case 'É':
            case 'Ê':
            case 'Ë':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'E');
                break;
              }
            case 'Ñ':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'N');
                break;
              }
            case 'ç':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'c');
                break;
              }
            case 'ý':
            case 'ÿ':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'y');
                break;
              }
            case 'Ç':
            // The euro sign shares this branch with Ç, so both are given 'C'.
            case '€':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'C');
                break;
              }
            case 'Ý':
            case 'Ÿ':
              {
                Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Texto, (posicao - 1), 'Y');
                break;
              }
          }
          // Characters matching no case are left as they are; the loop simply moves on to the next
          // position.
          posicao++;
        }
        while (posicao != fim);
      }

      return Texto;
    }
  }
}
