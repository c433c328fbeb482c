using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The data layer's view of the screen and application: the screen cursor while datasets work, and message processing.</summary>
    [TUnitName("Elrevia.Vcl.DBCtrls")]
    public class TDBScreen : IDBScreen, IDBApplication {
        static readonly TCursor[] Cursors = { TCursor.crDefault, TCursor.crHourGlass, TCursor.crSQLWait };

        public TDBScreenCursor GetCursor() {
            int index = Array.IndexOf(Cursors, Units.Forms.Screen.Cursor);
            return index < 0 ? TDBScreenCursor.dcrOther : (TDBScreenCursor)index;
        }

        public void SetCursor(TDBScreenCursor Cursor) {
            if (Cursor != TDBScreenCursor.dcrOther) {
                Units.Forms.Screen.Cursor = Cursors[(int)Cursor];
            }
        }

        public void ProcessMessages() {
            Units.Forms.Application.ProcessMessages();
        }
    }
}
