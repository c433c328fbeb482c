// The parts import these unit namespaces (using Elrevia.Delphi.Classes; ...) without naming a type
// of theirs. A namespace exists for another assembly only through a type in it, so each holds
// one marker naming its unit.
namespace Elrevia.Delphi.Classes { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Common { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Consts { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Controls { internal static class UnitMarker { } }
namespace Elrevia.Delphi.DotNetHelpers { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Forms { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Graphics { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Literals { internal static class UnitMarker { } }
namespace Elrevia.Delphi.SysUtils { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Types { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Windows { internal static class UnitMarker { } }
namespace Elrevia.Delphi.Vcl.Components { internal static class UnitMarker { } }
