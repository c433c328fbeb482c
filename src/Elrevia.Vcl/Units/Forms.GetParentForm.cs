namespace Elrevia.Vcl.Units {
    public sealed partial class Forms {
        /// <summary>The form Control sits on; with TopForm, the outermost form holding it. Null if none.</summary>
        public static TCustomForm GetParentForm(TControl Control, bool TopForm) {
            TCustomForm form = GetParentForm(Control);
            while (TopForm && form != null && form.Parent != null) {
                TCustomForm outer = GetParentForm(form.Parent);
                if (outer == null) {
                    break;
                }
                form = outer;
            }
            return form;
        }
    }
}
