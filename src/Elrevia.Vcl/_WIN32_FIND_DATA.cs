namespace Elrevia.Vcl {
    /// <summary>The file data FindFirst/FindNext keep in TSearchRec.FindData (times in UTC).</summary>
    public struct _WIN32_FIND_DATA {
        public _FILETIME ftLastWriteTime;
    }
}
