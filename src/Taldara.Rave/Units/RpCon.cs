using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RpCon unit: the list of the application's data connections, the byte size of each data
    /// type's filter value and the hand-over of a connection event to the main thread.
    /// </summary>
    [TUnitName("Taldara.Rave.RpCon")]
    public sealed class RpCon
    {
        /// <summary>
        /// Bytes a filter value of each TRPDataType takes in TDataConnectFieldDef.BinData. A string
        /// filter is held in StrData; its non-zero size only marks the filter as set. Blob, memo and
        /// graphic fields take no filter.
        /// </summary>
        public static readonly int[] DataTypeSize = { 4, 4, 1, 8, 8, 8, 8, 8, 8, 0, 0, 0, 8 };

        /// <summary>When set, a connection thread posts its event here for the application to run instead of synchronizing.</summary>
        public static bool ManualSync;
        public static TThreadMethod DataConMethod;

        /// <summary>Every TRvCustomConnection adds itself here; the data system finds a view's connection by name.</summary>
        public static TDataConnectManager DataConnectManager = new TDataConnectManager();
    }
}
