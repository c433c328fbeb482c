using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Orders two items of a TList: negative, zero or positive.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate int TListSortCompare(object Item1, object Item2);
}
