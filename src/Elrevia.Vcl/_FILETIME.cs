namespace Elrevia.Vcl {
    /// <summary>A file time: 100-nanosecond intervals since 1601-01-01, split in two 32-bit halves.</summary>
    public struct _FILETIME {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }
}
