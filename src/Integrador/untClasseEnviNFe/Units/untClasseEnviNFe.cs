/*
 * Declares the sealed class untClasseEnviNFe with no members; it imports both Autorizacao.Units
 * and AutorizacaoSVAN.Units, but no code in the class refers to either namespace.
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
using Autorizacao.Units;
using AutorizacaoSVAN.Units;

namespace untClasseEnviNFe.Units
{
  public sealed class untClasseEnviNFe
  {
  }
}
