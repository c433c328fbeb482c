namespace Elrevia.Vcl.Units {
    /// <summary>The input method (IME) settings the grid passes on to the focused window, through WinForms.</summary>
    public sealed partial class Controls {
        /// <summary>Makes the input language whose layout is named ImeName the current one (an empty name keeps it).</summary>
        public static void SetImeName(string ImeName) {
            if (string.IsNullOrEmpty(ImeName)) {
                return;
            }
            foreach (System.Windows.Forms.InputLanguage language in System.Windows.Forms.InputLanguage.InstalledInputLanguages) {
                if (language.LayoutName == ImeName) {
                    System.Windows.Forms.InputLanguage.CurrentInputLanguage = language;
                    return;
                }
            }
        }

        /// <summary>Sets the input mode of the window Handle.</summary>
        public static void SetImeMode(System.IntPtr Handle, TImeMode ImeMode) {
            System.Windows.Forms.Control window = System.Windows.Forms.Control.FromHandle(Handle);
            if (window != null) {
                window.ImeMode = ImeMode == TImeMode.imDisable ? System.Windows.Forms.ImeMode.Disable
                    : ImeMode == TImeMode.imClose ? System.Windows.Forms.ImeMode.Off
                    : ImeMode == TImeMode.imOpen ? System.Windows.Forms.ImeMode.On : System.Windows.Forms.ImeMode.NoControl;
            }
        }
    }
}
