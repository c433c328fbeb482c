/*
 * Flags enum of a component's state bits; each member is a distinct power of two, so states
 * combine with bitwise or.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The state bits of a component (TComponentHelper.get_ComponentState).</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    [Flags]
    public enum TComponentState {
        csLoading = 1, csReading = 2, csWriting = 4, csDestroying = 8, csDesigning = 16, csAncestor = 32,
        csUpdating = 64, csFixups = 128, csFreeNotification = 256, csInline = 512, csDesignInstance = 1024
    }
}
