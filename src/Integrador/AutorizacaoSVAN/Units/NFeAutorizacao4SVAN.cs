/*
 * Declares the sealed class NFeAutorizacao4SVAN in AutorizacaoSVAN.Units; it has no fields or
 * methods, so there is no state and no call order to keep.
 */
using System.Windows.Forms;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using untClasseBase.Units;
using untClasseConfig.Units;
using untTestaNTs.Units;
using untClasseCertificadoDigital.Units;
using untClasseAssinaturaDigital.Units;
using untQRCode.Units;
using untConsts.Units;
using untTrataStrings.Units;

namespace AutorizacaoSVAN.Units
{
  public sealed class NFeAutorizacao4SVAN
  {
  }
}
