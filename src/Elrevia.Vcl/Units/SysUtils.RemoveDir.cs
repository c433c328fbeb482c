using System;

namespace Elrevia.Vcl.Units {
    public sealed partial class SysUtils {
        /// <summary>Removes the folder Dir; with Recursive its files and folders go with it. False when it could not.</summary>
        public static bool RemoveDir(string Dir, bool Recursive) {
            try { System.IO.Directory.Delete(Dir, Recursive); return true; } catch (Exception) { return false; }
        }
    }
}
