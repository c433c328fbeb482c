/*
 * A lookup list box set up to act as a popup window: on window creation it replaces the inherited
 * styles, and it answers mouse-activation messages with a fixed result. The static constructor
 * makes sure the DBCtrls unit's class constructor has run first.
 */
namespace Elrevia.Vcl
{
  using Elrevia.Delphi.System;
  using static Elrevia.Vcl.Units.Controls;
  using static Elrevia.Vcl.Units.Classes;
  using static Elrevia.Vcl.Units.StdCtrls;
  using static Elrevia.Vcl.Units.Messages;
  using Elrevia.Vcl.Types;
  using System.Runtime.CompilerServices;
  using Elrevia.Delphi;

  [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCtrls")]
  public class TPopupDataList : TDBLookupListBox
  {
    [Elrevia.Delphi.MessageMethodAttribute(33)]
    public virtual void WMMouseActivate(ref TWMMouseActivate Message)
    {
      Message.Result = (System.IntPtr)3;
    }
    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      // Plain assignment drops every style flag the base call set.
      Params.@Style = 2155872256U;
      Params.@ExStyle = 128U;
      // Must follow the ExStyle assignment, or the bidi flags it adds would be overwritten.
      this.@AddBiDiModeExStyle(ref Params.@ExStyle);
      Params.@WindowClass.@style = 2048U;
    }
    
    public TPopupDataList(System.ComponentModel.Component AOwner)
    : 
    base(AOwner)
    {
      this.@ControlStyle |= (TControlStyle.@csNoDesignVisible|TControlStyle.@csReplicatable);
      // Marks this list as a popup.
      FPopup = true;
    }
    static TPopupDataList()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCtrls).@TypeHandle);
    }
  }
}
