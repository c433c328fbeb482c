using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The free-notification calls written on a component itself (x.FreeNotification(y)), handed to TComponentHelper.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public static class TComponentExtensions {
        public static void FreeNotification(this Component Self, Component AComponent) {
            TComponentHelper.FreeNotification(Self, AComponent);
        }

        public static void RemoveFreeNotification(this Component Self, Component AComponent) {
            TComponentHelper.RemoveFreeNotification(Self, AComponent);
        }
    }
}
