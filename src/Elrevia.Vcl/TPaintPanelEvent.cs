/*
 * Declares a callback signature taking a TDBCtrlGrid and an integer Index.
 */
namespace Elrevia.Vcl {
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Vcl.DBCGrids")]
    public delegate void TPaintPanelEvent(TDBCtrlGrid DBCtrlGrid, int Index);
}
