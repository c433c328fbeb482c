/*
 * Passes data-link notifications on to the TDBCtrlGrid given at construction. An activation change
 * and a dataset change both call its DataSetChanged with false, so the grid reacts to either event
 * in the same way.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl;

[TUnitName("Elrevia.Vcl.DBCGrids")]
public class TDBCtrlGridLink : TDataLink
{
    internal TDBCtrlGrid FDBCtrlGrid;

    protected internal override void ActiveChanged()
    {
        FDBCtrlGrid.DataSetChanged(false);
    }

    protected internal override void DataSetChanged()
    {
        FDBCtrlGrid.DataSetChanged(false);
    }

    public TDBCtrlGridLink(TDBCtrlGrid DBCtrlGrid)
    {
        FDBCtrlGrid = DBCtrlGrid;
        VisualControl = true;
    }

    static TDBCtrlGridLink()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCGrids).TypeHandle);
    }
}
