/*
 * Keeps a column title's caption, font, color and alignment; its setters record assignment in the
 * owning column's FAssignedValues under the cvTitle flags and report through the column's Changed.
 */
using System;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The state of a column's title and the setters that mark a value as assigned.</summary>
    public partial class TColumnTitle {
        /// <summary>
        /// Must be set before any setter runs, since each one reads and writes this column's flags.
        /// </summary>
        internal TColumn FColumn;
        internal string FCaption;
        internal TFont FFont;
        internal TColor FColor;
        internal TAlignment FAlignment;
        internal bool Disposed_;

        internal void SetAlignment(TAlignment Value) {
            // Skips only a repeat of an already assigned value; the first set is always recorded.
            if ((FColumn.FAssignedValues & TColumnValues.cvTitleAlignment) != 0 && Value == FAlignment) {
                return;
            }
            FAlignment = Value;
            FColumn.FAssignedValues |= TColumnValues.cvTitleAlignment;
            FColumn.Changed(false);
        }

        internal void SetCaption(string Value) {
            if ((FColumn.FAssignedValues & TColumnValues.cvTitleCaption) != 0 && Value == FCaption) {
                return;
            }
            FCaption = Value;
            FColumn.FAssignedValues |= TColumnValues.cvTitleCaption;
            FColumn.Changed(false);
        }

        internal void SetColor(TColor Value) {
            if ((FColumn.FAssignedValues & TColumnValues.cvTitleColor) != 0 && Value == FColor) {
                return;
            }
            FColor = Value;
            FColumn.FAssignedValues |= TColumnValues.cvTitleColor;
            FColumn.Changed(false);
        }
    }
}
