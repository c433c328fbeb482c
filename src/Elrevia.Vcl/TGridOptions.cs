/*
 * Grid behaviour switches as single-bit flags, each double the previous one, so any set of them
 * combines with bitwise or.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    [TUnitName("Elrevia.Vcl.Grids")]
    [Flags]
    public enum TGridOptions {
        goFixedVertLine = 1, goFixedHorzLine = 2, goVertLine = 4, goHorzLine = 8, goRangeSelect = 16, goDrawFocusSelected = 32,
        goRowSizing = 64, goColSizing = 128, goRowMoving = 256, goColMoving = 512, goEditing = 1024, goTabs = 2048,
        goRowSelect = 4096, goAlwaysShowEditor = 8192, goThumbTracking = 16384
    }
}
