/*
 * Like TIBUpdateErrorEvent without the exception; UpdateAction is returned by ref.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Vcl;

    public delegate void TIBUpdateRecordEvent(TDataSet DataSet, TUpdateKind UpdateKind, ref TIBUpdateAction UpdateAction);
};
