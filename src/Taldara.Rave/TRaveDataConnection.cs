using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>A data view's link to the application's connection it reads from, bound by TRaveDataSystem.OpenDataEvent.</summary>
    [TUnitName("Taldara.Rave.RvDirectDataView")]
    public partial class TRaveDataConnection
    {
        public IntPtr DataEvent;
        public TRaveDataView DataView;
        public TRvCustomConnection Connection;

        /// <summary>Takes over the binding of Source; the view stays this connection's own.</summary>
        public void Assign(TRaveDataConnection Source)
        {
            if (Source != null)
            {
                DataEvent = Source.DataEvent;
                Connection = Source.Connection;
            }
        }
    }
}
