using System.IO;
using Elrevia.Delphi;
namespace Elrevia.Vcl {
    /// <summary>One entry found by SysUtils.FindFirst/FindNext; FindHandle holds the rest of the listing.</summary>
    [TUnitName("Elrevia.Vcl.SysUtils")]
    public struct TSearchRec {
        public int Time;
        public long Size;
        public int Attr;
        public string Name;
        public int ExcludeAttr;
        public object FindHandle;
        public _WIN32_FIND_DATA FindData;
    }
}
