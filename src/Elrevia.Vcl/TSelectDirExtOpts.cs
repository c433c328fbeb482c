/*
 * Each option is its own bit, a power of two from 1 to 32, so options combine.
 */
using System;

namespace Elrevia.Vcl {
    /// <summary>The options of FileCtrl.SelectDirectory.</summary>
    [Flags]
    public enum TSelectDirExtOpts {
        sdNewFolder = 1,
        sdShowEdit = 2,
        sdShowShares = 4,
        sdNewUI = 8,
        sdShowFiles = 16,
        sdValidateDir = 32
    }
}
