using System;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    /// <summary>
    /// One buffered row of a data view: the native field buffer, its type in the value list and
    /// the next saved row.
    /// </summary>
    [TUnitName("Taldara.Rave.RvData")]
    public class TRaveDataRow
    {
        public byte[] DataPtr;
        public TDataRowType DataRowType;
        public TRaveDataRow Next;

        /// <summary>Moves this row's buffer into Dest, leaving this row empty.</summary>
        public void MoveTo(TRaveDataRow Dest)
        {
            Dest.DataPtr = DataPtr;
            DataPtr = null;
        }
    }
}
