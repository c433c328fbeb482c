namespace Elrevia.Vcl {
    public partial class TCanvas {
        /// <summary>
        /// VCL deselects the font, pen and brush from the device context so the next drawing selects them afresh.
        /// This canvas selects nothing into a context: each drawing call builds its System.Drawing objects from
        /// Font, Pen and Brush, so the next drawing already uses the current ones.
        /// </summary>
        public void Refresh() {
        }
    }
}
