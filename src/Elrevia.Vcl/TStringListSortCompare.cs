using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Orders two strings of a TStringList by index.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate int TStringListSortCompare(TStringList List, int Index1, int Index2);
}
