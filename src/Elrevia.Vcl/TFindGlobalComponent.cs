using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>Finds a top-level component (a form or data module) by name, for references between them in form files.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public delegate Component TFindGlobalComponent(string Name);
}
