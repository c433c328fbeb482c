/*
 * Declares the state of TRavePageNumInit: a starting number and the data view and field name it
 * refers to.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRavePageNumInit's methods work on.</summary>
    public partial class TRavePageNumInit
    {
        protected internal string FInitDataField;
        protected internal TRaveBaseDataView FInitDataView;
        protected internal int FInitValue;
    }
}
