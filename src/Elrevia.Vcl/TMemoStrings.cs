/*
 * Treats the lines of a WinForms TextBox as TStrings. Reads go to TextBox.Lines. Each change
 * copies the lines into a list, edits that list and writes the whole text back through Set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The lines of a memo: they are the lines of its text box.</summary>
    [TUnitName("Elrevia.Vcl.StdCtrls")]
    public class TMemoStrings : TStrings {
        readonly System.Windows.Forms.TextBox FBox;

        public TMemoStrings(System.Windows.Forms.TextBox ABox) {
            FBox = ABox;
        }

        System.Collections.Generic.List<string> Lines() {
            return new System.Collections.Generic.List<string>(FBox.Lines);
        }

        protected internal override string Get(int Index) { return FBox.Lines[Index]; }
        protected internal override int GetCount() {
            string[] lines = FBox.Lines;
            // A trailing empty entry comes from the text ending in a newline and is not counted.
            // For example, text "a", newline, "b", newline gives Lines [a, b, ""] and a count of
            // 2.
            return lines.Length > 0 && lines[lines.Length - 1] == "" ? lines.Length - 1 : lines.Length;
        }
        public override void Clear() { FBox.Text = ""; }
        public override void Delete(int Index) { var l = Lines(); l.RemoveAt(Index); Set(l); }
        /// <summary>
        /// Drops that trailing empty entry before inserting, so Set does not leave a blank line in
        /// the middle.
        /// </summary>
        public override void Insert(int Index, string S) { var l = Lines(); if (l.Count > GetCount()) l.RemoveAt(l.Count - 1); l.Insert(Index, S ?? ""); Set(l); }
        protected internal override void Put(int Index, string S) { var l = Lines(); l[Index] = S ?? ""; Set(l); }

        void Set(System.Collections.Generic.List<string> l) {
            // Joins the lines with newlines and adds one more newline when any lines exist, so the
            // text ends in the newline GetCount ignores. For example, [a, b] becomes a, newline,
            // b, newline.
            FBox.Text = string.Join(Environment.NewLine, l.ToArray()) + (l.Count > 0 ? Environment.NewLine : "");
        }
    }
}
