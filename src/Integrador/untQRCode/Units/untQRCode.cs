/*
 * Builds the consultation URL for a QR code from the document key, environment, emission data and
 * settings loaded through TConfig. A configured VersaoQRCode equal to "3" gives a "|3" parameter
 * string; when the character taken from Id differs from "1", that string is extended with emission
 * data and destination and then RSA-signed over SHA-1 with the certificate's private key. Any
 * other version gives a "|2" string that ends with the CSC id and a SHA-1 hash of the string plus
 * the CSC token. BytesToHexa turns the digest and hash bytes into hex text for that layout.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using untClasseBase;
using untClasseBase.Units;
using untClasseConfig;
using untClasseConfig.Units;
using untTestaNTs.Units;
using untClasseCertificadoDigital.Units;

namespace untQRCode.Units
{
  public sealed class untQRCode
  {
    /// <summary>
    /// tpIdDest and idDest are read only in the version 3 branch, and DigestValue only in the
    /// version 2 branch.
    /// </summary>
    public static string GeraLinkQRCode(string Id, string tpAmb, TipoDocumento tpIdDest, string idDest, string dhEmi, string vNF, string vICMS, byte[] DigestValue)
    {
      string result = default(string);

      TConfig FGConfig = new TConfig();
      // Every setting read below comes from the object GerarObjeto returns, cast to TConfig.
      FGConfig = (TConfig)(FGConfig.GerarObjeto());

      SHA1 sha;

      X509Certificate2 Certificado = untClasseCertificadoDigital.Units.untClasseCertificadoDigital.ObterCertificadoRepositorio(FGConfig.ArqCertificadoDigital, FGConfig.SenhaCertificadoDigital);

      RSACryptoServiceProvider RSA;

      // A zero comparison result selects the version 3 layout; any nonzero result goes to the else
      // branch.
      if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SysUtils.Trim(FGConfig.VersaoQRCode), "3") == 0)
      {
        string Link = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Id, 4, Int32.MaxValue) + "|3" + "|" + tpAmb;

        // The one character taken from Id decides the shape: when it is not "1", emission data is
        // added and signed, otherwise only key, version and environment reach the URL.
        string chNFe = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Id, 38, 1);
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(chNFe, "1") != 0)
        {
          Link += "|" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(dhEmi, 9, 2) +
             "|" + vNF;

          // For a CNPJ destination 12345678000195 the suffix is "|1|12345678000195|"; if tpIdDest
          // matches none of the four cases, nothing is appended.
          if (tpIdDest == TipoDocumento.tdNaoIdentificado)
          {
            Link += "|||";
          }
          else if (tpIdDest == TipoDocumento.tdIdEstrangeiro)
          {
            Link += "|3||";
          }
          else if (tpIdDest == TipoDocumento.tdCPF)
          {
            Link += "|2|" + idDest + "|";
          }
          else if (tpIdDest == TipoDocumento.tdCNPJ)
          {
            Link += "|1|" + idDest + "|";
          }

          sha = new SHA1CryptoServiceProvider();
          // The return value can be ignored because sha.Hash holds the same digest once
          // ComputeHash has run.
          sha.ComputeHash(Encoding.UTF8.GetBytes(SysUtils.Trim(Link)));

          RSA = new RSACryptoServiceProvider();
          // If the private key is not an RSACryptoServiceProvider, this cast throws
          // InvalidCastException.
          RSA = (RSACryptoServiceProvider)Certificado.PrivateKey;

          byte[] encryptedBytes = RSA.SignHash(sha.Hash, "SHA1");

          string encryptedString = Convert.ToBase64String(encryptedBytes);

          // The base64 signature follows the link directly, with no pipe between them.
          result = FGConfig.URLNFCeConsultaQRCode + "p=" + Link + encryptedString;

        }
        else
        {
          result = FGConfig.URLNFCeConsultaQRCode + "p=" + Link;
        }
      }
      else
      {
        string idCSC;
        string tokenCSC;
        // When the pieces taken from UF and Ambiente match "13" and "2", fixed values replace the
        // configured IdCSC and CSC.
        if ((Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FGConfig.UF, 1, 2), "13") == 0)
          && (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(FGConfig.Ambiente, 1, 1), "2") == 0))
        {
          idCSC = "1";
          tokenCSC = "0123456789";
        }
        else
        {
          idCSC = FGConfig.IdCSC;
          tokenCSC = FGConfig.CSC;
        }

        string Link = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Id, 4, Int32.MaxValue) + "|2" + "|" + tpAmb;

        string chNFe = Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Id, 38, 1);
        if (Elrevia.Delphi.Units.System.__n5c13c701d68c16d38d30a747(chNFe, "1") != 0)
        {
          Link += "|" + Elrevia.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(dhEmi, 9, 2) +
          "|" + vNF + "|" + untQRCode.BytesToHexa(DigestValue);
        }

        Link += "|" + idCSC;

        sha = new SHA1CryptoServiceProvider();
        // The token is joined to the trimmed link only for hashing and never appears in the URL;
        // bytes come from Encoding.Default here, not UTF-8.
        sha.ComputeHash(Encoding.Default.GetBytes(SysUtils.Trim(Link) + SysUtils.Trim(tokenCSC)));

        string hashQRCode = untQRCode.BytesToHexa(sha.Hash);

        // SHA-1 yields 20 bytes, so the hash after the last pipe is 40 hex characters.
        result = FGConfig.URLNFCeConsultaQRCode + "p=" + Link + "|" + hashQRCode;

      }

      return result;
    }

    /// <summary>
    /// BitConverter.ToString gives text like "0A-FF", and removing the dashes leaves "0AFF"; a null
    /// array makes BitConverter.ToString throw ArgumentNullException.
    /// </summary>
    public static string BytesToHexa(byte[] b)
    {
      string value = BitConverter.ToString(b);
      value = value.Replace("-", "");
      return value;
    }


  }
}
