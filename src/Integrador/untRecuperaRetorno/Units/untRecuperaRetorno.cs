/*
 * Holds process-wide state for the TfrmRecuperaRetorno form: the form instance plus ChaveRec,
 * RetornoRec and Contabilidade, which any code can read or set. The static constructor runs the
 * static setup of the system and VCL units, the NFe message, config, constant and variable units,
 * and untConnect, in the listed order. The empty Initialize runs after them. Any first use of
 * these fields or of Initialize triggers this chain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Math = System.Math;
using Elrevia.Vcl;
namespace untRecuperaRetorno.Units
{
  using untClasseCabecMsg;
  using untClasseConsSitNFe;
  using untClasseRetConsSitNFe;
  using untClasseConfig;
  using untClasseEnviNFe;
  using untConsts;
  using untVars;
  using untClasseProcNFe;
  using untClasseProcEvento;
  using untClasseRetEnvEvento;
  using untConnect;
  using untClasseBase;
  using untClasseEnvEvento;

  public sealed class untRecuperaRetorno
  {
    /// <summary>
    /// Null until assigned; nothing in this class creates the form.
    /// </summary>
    public static TfrmRecuperaRetorno frmRecuperaRetorno;
    /// <summary>
    /// ChaveRec and RetornoRec start as null rather than empty. A comparison with string.Empty
    /// reports a difference until something assigns them.
    /// </summary>
    public static string ChaveRec;
    public static string RetornoRec;
    /// <summary>
    /// Static, so one value is shared by every caller in the process; it starts as false.
    /// </summary>
    public static bool Contabilidade;

    /// <summary>
    /// untClasseRetEnvNFe and untClasseRetConsReciNFe are set up here by full name even though no
    /// using directive names them. The using list only shortens names and has no effect on this
    /// order.
    /// </summary>
    static untRecuperaRetorno()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untRecuperaRetorno).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ExtCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StdCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseCabecMsg.Units.untClasseCabecMsg).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConsSitNFe.Units.untClasseConsSitNFe).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsSitNFe.Units.untClasseRetConsSitNFe).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvNFe.Units.untClasseRetEnvNFe).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseConfig.Units.untClasseConfig).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetConsReciNFe.Units.untClasseRetConsReciNFe).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Buttons).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnviNFe.Units.untClasseEnviNFe).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untConsts.Units.untConsts).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untVars.Units.untVars).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseProcNFe.Units.untClasseProcNFe).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseProcEvento.Units.untClasseProcEvento).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseRetEnvEvento.Units.untClasseRetEnvEvento).TypeHandle);
      // untConnect's own static constructor runs its config, SysUtils, Dialogs, Classes, Forms and
      // untConnectString setup. Those are therefore ready before untClasseBase and
      // untClasseEnvEvento run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untConnect.Units.untConnect).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseBase.Units.untClasseBase).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(untClasseEnvEvento.Units.untClasseEnvEvento).TypeHandle);
      Initialize();
    }
    public static void Initialize()
    {
    }
    /// <summary>
    /// Private nested type whose only member is a TfrmRecuperaRetorno field.
    /// </summary>
    private class FormTypes
    {
      private TfrmRecuperaRetorno TfrmRecuperaRetorno;
    }
  }
}
