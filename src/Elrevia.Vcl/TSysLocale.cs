/*
 * Carries the system locale: its default locale ID, its primary and sub language IDs, and Far East
 * and Middle East flags.
 */
using Elrevia.Delphi;
namespace Elrevia.Vcl {
    /// <summary>The locale facts of SysUtils.SysLocale.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public struct TSysLocale {
        public int DefaultLCID;
        public int PriLangID;
        public int SubLangID;
        public bool FarEast;
        public bool MiddleEast;
    }
}
