/*
 * Presents the text of a rich edit's RichTextBox as a TStrings list. Each read goes to the box's
 * Lines. Each edit copies the lines into an array or list, changes that copy and assigns it back,
 * which rewrites the whole text. No per-line objects are kept. Saving and loading move the whole
 * text as bytes in the system default encoding: RTF, unless the edit is PlainText.
 */
using System;
using System.ComponentModel;
using System.Text;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>The lines of a rich edit; streams carry its RTF text unless the edit is PlainText.</summary>
    [TUnitName("Elrevia.Vcl.ComCtrls")]
    public class TRichEditStrings : TStrings {
        /// <summary>
        /// The owning edit. Its Box and PlainText are read again on every call.
        /// </summary>
        readonly TCustomRichEdit FEdit;

        internal TRichEditStrings(TCustomRichEdit AEdit) {
            FEdit = AEdit;
        }

        System.Windows.Forms.RichTextBox Box { get { return FEdit.Box; } }

        protected internal override string Get(int Index) { return Box.Lines[Index]; }
        protected internal override int GetCount() { return Box.Lines.Length; }
        public override void Clear() { Box.Clear(); }

        public override void Delete(int Index) {
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>(Box.Lines);
            lines.RemoveAt(Index);
            Box.Lines = lines.ToArray();
        }

        public override void Insert(int Index, string S) {
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>(Box.Lines);
            lines.Insert(Index, S ?? "");
            Box.Lines = lines.ToArray();
        }

        protected internal override void Put(int Index, string S) {
            string[] lines = Box.Lines;
            // The edited array only reaches the box when it is assigned back on the next line. A
            // null becomes an empty line.
            lines[Index] = S ?? "";
            Box.Lines = lines;
        }

        protected internal override object GetObject(int Index) { return null; }
        protected internal override void PutObject(int Index, object AObject) { }

        public override void SaveToStream(TStream Stream) {
            if (FEdit.PlainText) {
                base.SaveToStream(Stream);
                return;
            }
            byte[] bytes = Encoding.Default.GetBytes(Box.Rtf);
            Stream.Write(bytes, bytes.Length);
        }

        public override void LoadFromStream(TStream Stream) {
            // Loading reads from the current position to the end of the stream, not from the
            // start.
            int size = (int)(Stream.Size - Stream.Position);
            byte[] bytes = new byte[size];
            Stream.Read(ref bytes, size);
            string text = Encoding.Default.GetString(bytes);
            // Only text that opens with the RTF header goes in as RTF. Any other text, and all
            // text in PlainText mode, is set as plain text.
            if (!FEdit.PlainText && text.StartsWith("{\\rtf")) {
                Box.Rtf = text;
            } else {
                Box.Text = text;
            }
        }
    }
}
