using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A message record seen as the whole message it was taken apart from.</summary>
    [TUnitName("Elrevia.Vcl.Messages")]
    public struct TMessageCracker {
        public TMessage OriginalMessage;

        public static explicit operator TMessageCracker(TWMKillFocus M) { return new TMessageCracker { OriginalMessage = M.OriginalMessage }; }
    }
}
