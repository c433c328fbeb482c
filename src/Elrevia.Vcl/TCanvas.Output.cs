using System;
using System.Collections.Generic;

namespace Elrevia.Vcl {
    public partial class TCanvas {
        static readonly Dictionary<IntPtr, TCanvas> Selected = new Dictionary<IntPtr, TCanvas>();

        /// <summary>
        /// VCL deselects the font, pen and brush from the device context so the next drawing selects them afresh.
        /// This canvas selects nothing into a context: each drawing call builds its System.Drawing objects from
        /// Font, Pen and Brush, so the next drawing already uses the current ones.
        /// </summary>
        public void Refresh() {
        }

        /// <summary>
        /// The canvas whose font, pen and brush a device context draws with: the last canvas set onto it
        /// (GDI selects a canvas's objects into its context), else the context's own canvas.
        /// </summary>
        public static TCanvas SelectedOn(IntPtr DC) {
            TCanvas canvas;
            lock (Selected) {
                if (Selected.TryGetValue(DC, out canvas))
                    return canvas;
            }
            return FromHandle(DC);
        }

        void SelectInto(IntPtr DC) {
            lock (Selected) {
                if (DC == IntPtr.Zero) {
                    List<IntPtr> mine = new List<IntPtr>();
                    foreach (KeyValuePair<IntPtr, TCanvas> pair in Selected)
                        if (pair.Value == this)
                            mine.Add(pair.Key);
                    foreach (IntPtr key in mine)
                        Selected.Remove(key);
                } else {
                    Selected[DC] = this;
                }
            }
        }
    }
}
