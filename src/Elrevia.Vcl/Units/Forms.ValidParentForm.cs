namespace Elrevia.Vcl.Units {
    public sealed partial class Forms {
        /// <summary>The form Control sits on; with AllForm false a control on no form gives null instead of raising.</summary>
        public static TCustomForm ValidParentForm(TControl Control, bool AllForm) {
            TCustomForm form = GetParentForm(Control);
            if (form == null && AllForm) {
                throw new EInvalidOperation("Control has no parent window");
            }
            return form;
        }
    }
}
