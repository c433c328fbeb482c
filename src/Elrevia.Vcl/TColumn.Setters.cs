/*
 * Sets up a grid column's defaults and routes each setter through FAssignedValues, the flag set
 * recording which values were given explicitly; every setter ends by reporting a change of this
 * column through Changed(false).
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>A grid column's construction and the setters that mark a value as assigned.</summary>
    public partial class TColumn {
        /// <summary>
        /// Title made by CreateTitle in the constructor; TColumnTitle keeps its assigned flags on
        /// this column.
        /// </summary>
        internal TColumnTitle FTitle;
        internal bool Disposed_;

        /// <summary>
        /// base(Collection) adds the column to the collection before these defaults are set.
        /// </summary>
        public TColumn(TCollection Collection) : base(Collection) {
            FDropDownRows = 7;
            FButtonStyle = TColumnButtonStyle.cbsAuto;
            FFont = new TFont();
            FFont.Assign(DefaultFont());
            // Hooked only after the copy from DefaultFont, so that Assign cannot reach
            // FontChanged.
            FFont.OnChange = new TNotifyEvent(FontChanged);
            FImeMode = TImeMode.imDontCare;
            FImeName = "";
            FTitle = CreateTitle();
            FVisible = true;
            FExpanded = true;
            FStored = true;
        }

        /// <summary>The step SetExpanded moves the selection by: left on collapse, right on expand.</summary>
        internal static class i {
            internal static readonly int[] Direction = { -1, 1 };
        }

        /// <summary>
        /// Marks a value as assigned and reports a change of this column only.
        /// </summary>
        void Assigned(TColumnValues Value) {
            FAssignedValues |= Value;
            Changed(false);
        }

        internal void SetAlignment(TAlignment Value) {
            // Returns early only when the value is already assigned and equal; the first set
            // always marks cvAlignment, even when it matches the current value. The other setters
            // except SetWidth follow the same rule.
            if ((FAssignedValues & TColumnValues.cvAlignment) != 0 && Value == FAlignment) return;
            FAlignment = Value;
            Assigned(TColumnValues.cvAlignment);
        }

        internal void SetColor(TColor Value) {
            if ((FAssignedValues & TColumnValues.cvColor) != 0 && Value == FColor) return;
            FColor = Value;
            Assigned(TColumnValues.cvColor);
        }

        internal void SetImeMode(TImeMode Value) {
            if ((FAssignedValues & TColumnValues.cvImeMode) != 0 && Value == FImeMode) return;
            FImeMode = Value;
            Assigned(TColumnValues.cvImeMode);
        }

        internal void SetImeName(string Value) {
            if ((FAssignedValues & TColumnValues.cvImeName) != 0 && Value == FImeName) return;
            FImeName = Value;
            Assigned(TColumnValues.cvImeName);
        }

        internal void SetReadOnly(bool Value) {
            if ((FAssignedValues & TColumnValues.cvReadOnly) != 0 && Value == FReadonly) return;
            FReadonly = Value;
            Assigned(TColumnValues.cvReadOnly);
        }

        internal void SetWidth(int Value) {
            // Unlike the others, width is recorded only if already assigned or different from
            // DefaultWidth, yet Changed runs either way. Example: with DefaultWidth 64, setting 64
            // on an unassigned column leaves FWidth and the flag untouched.
            if ((FAssignedValues & TColumnValues.cvWidth) != 0 || Value != DefaultWidth()) {
                FWidth = Value;
                FAssignedValues |= TColumnValues.cvWidth;
            }
            Changed(false);
        }
    }
}
