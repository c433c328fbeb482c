/*
 * Update-error handler that returns its choice through the ref UpdateAction parameter.
 */
using Elrevia.Delphi;


namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate void TIBUpdateErrorEvent(TDataSet DataSet, EDatabaseError E, TUpdateKind UpdateKind, ref TIBUpdateAction UpdateAction);
};
