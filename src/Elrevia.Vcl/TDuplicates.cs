using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>What a sorted TStringList does with a string it already holds.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public enum TDuplicates { dupIgnore, dupAccept, dupError }
}
