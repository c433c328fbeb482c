/*
 * Declares the sealed class NFeAutorizacao4 in Autorizacao.Units with no members, so it holds no
 * state and none of its imports are used here.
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

namespace Autorizacao.Units
{
  public sealed class NFeAutorizacao4
  {
  }
}
