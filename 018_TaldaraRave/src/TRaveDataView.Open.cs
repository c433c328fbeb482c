using _ddv = Taldara.Rave.Units.RvDirectDataView;
using _u = Taldara.Rave.Units.RvUtil;

namespace Taldara.Rave
{
    public partial class TRaveDataView
    {
        /// <summary>
        /// Opens the view: binds its connection (OpenDataEvent) and asks it to open (event 9).
        /// A view whose connection cannot be opened aborts the report; Close undoes both.
        /// </summary>
        public override void Open()
        {
            if (!DataOpened)
            {
                base.Open();
                DataOpened = _ddv.RaveDataSystem.OpenDataEvent(ConnectionName, DataCon) && _ddv.RaveDataSystem.CallEvent(9, DataCon);
                FActive = DataOpened;
                if (!DataOpened)
                {
                    _u.AbortReport(this);
                }
            }
        }
    }
}
