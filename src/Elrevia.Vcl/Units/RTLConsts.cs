using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>
    /// The RTLConsts unit. SListIndexError is read directly as a format text, so it is the core
    /// units' own text; SReadOnlyProperty is looked up by key, like the other *Consts units' keys.
    /// </summary>
    [TUnitName("Elrevia.Vcl.RTLConsts")]
    public sealed class RTLConsts {
        public const string SListIndexError = Consts.SListIndexError;
        [TResourceKeyString]
        public const string SReadOnlyProperty = @"Elrevia.Vcl.RTLConsts:SReadOnlyProperty";
    }
}
