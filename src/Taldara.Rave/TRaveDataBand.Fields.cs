/*
 * Declares the data view TRaveDataBand reads, a master view with its master key, and a sort key;
 * all keys are held as strings.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveDataBand's methods work on.</summary>
    public partial class TRaveDataBand
    {
        protected internal TRaveBaseDataView FDataView;
        protected internal TRaveBaseDataView FMasterDataView;
        protected internal string FMasterKey;
        protected internal string FSortKey;
    }
}
