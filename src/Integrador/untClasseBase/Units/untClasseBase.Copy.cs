/*
 * Holds two process-wide static values, a certificate and a validation-error text, both starting
 * null. The static constructor forces the class constructors of nine other unit types to run, in
 * the listed order, the first time this class is touched. It then calls InitializeUnit.
 */
namespace untClasseBase.Units {
using System.Windows.Forms;
using System.Web.Services;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml.Schema;
using System.Xml.Serialization;

using untClasseProcNFe;
using untClasseEnviNFe;

  public sealed class untClasseBase {
  /// <summary>
  /// Static, so every caller in the process shares this one slot; nothing in this class assigns it.
  /// </summary>
  public static X509Certificate2 CertTemp = null;
  /// <summary>
  /// Static text shared by all callers, null until something assigns it, so one caller's value can
  /// overwrite another's.
  /// </summary>
  public static string ValidationError = null;
  /// <summary>
  /// RunClassConstructor does nothing for a type already initialized, so this order matters only
  /// for units not yet set up.
  /// </summary>
  static untClasseBase() {
    RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(untClasseCertificadoDigital.Units.untClasseCertificadoDigital).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(untClasseProcNFe.Units.untClasseProcNFe).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
    RuntimeHelpers.RunClassConstructor(typeof(untRotinas.Units.untRotinas).TypeHandle);
    InitializeUnit();
  }
  /// <summary>
  /// Has an empty body, so calling it directly has no effect.
  /// </summary>
  public static void InitializeUnit() {
  }
  private sealed class TypeReferences {
    private TEventoInfEventoDetEventoDescEvento TEventoInfEventoDetEventoDescEvento;
    private TipoDocumento TipoDocumento;
    private TipoCredPres TipoCredPres;
    private TipoEventoItem1 TipoEventoItem1;
    private TipoEventoItem2 TipoEventoItem2;
    private TipoEventoItem3 TipoEventoItem3;
    private TipoEventoItem4 TipoEventoItem4;
    private TipoEventoItem5 TipoEventoItem5;
    private TipoEventoItem6 TipoEventoItem6;
    private TipoEventoItem7 TipoEventoItem7;
    private TipoEventoItem8 TipoEventoItem8;
    private TipoEventoItem9 TipoEventoItem9;
    private TipoEventoItem10 TipoEventoItem10;
    private TipoReferencia TipoReferencia;
    private TObjetoBase TObjetoBase;
    private TRetObjetoBase TRetObjetoBase;
  }
}
}
