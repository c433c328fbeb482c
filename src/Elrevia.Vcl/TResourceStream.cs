using System;
using System.IO;
using System.Reflection;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>
    /// A memory stream over one resource of a module (Classes.TResourceStream). The program's own module
    /// (handle 0 or the program's) holds its resources as embedded resources named ResType.ResName or ResName;
    /// another module's resources cannot be read here, so they are not found.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TResourceStream : TMemoryStream {
        public TResourceStream(IntPtr Instance, string ResName, string ResType) {
            Assembly a = Assembly.GetEntryAssembly();
            string found = null;
            if (a != null && (Instance == IntPtr.Zero || Instance == System.Runtime.InteropServices.Marshal.GetHINSTANCE(a.ManifestModule)))
                foreach (string n in a.GetManifestResourceNames())
                    if (string.Equals(n, ResType + "." + ResName, StringComparison.OrdinalIgnoreCase) || string.Equals(n, ResName, StringComparison.OrdinalIgnoreCase)) { found = n; break; }
            if (found == null) throw new EResNotFound("Resource " + ResName + " not found");
            using (Stream s = a.GetManifestResourceStream(found)) {
                byte[] b = new byte[s.Length];
                s.Read(b, 0, b.Length);
                Write(b, 0, b.Length);
            }
            Position = 0;
        }
    }
}
