/*
 * Serializes a component tree as indented form text, collected in an in-memory buffer and written
 * to the stream as UTF-8 on FlushBuffer. WriteRootComponent sets the root and starts the walk.
 * WriteComponent wraps each object in an object/end block and lets the component write itself
 * through CallWriteState. Property writing compares each value with a freshly built instance where
 * one can be made, and it has separate syntax for collections, events, component references,
 * nested objects and defined properties. FIndent, FPrefix and FDefinedName are shared state that
 * the nested calls save and restore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>
    /// Writes a component tree as a text form file (Classes.TWriter), the format TReader reads:
    /// each owned component as an `object`, its public read/write properties that differ from a
    /// new instance's, string lists, collections, events bound to the root's methods, references
    /// by name, and the properties an object defines for itself.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TWriter : TFiler {
        /// <summary>
        /// Pending text; FlushBuffer encodes it as UTF-8, writes it to FStream and empties it.
        /// </summary>
        readonly StringBuilder FText = new StringBuilder();
        /// <summary>
        /// Nesting depth; Line indents two spaces per level, so depth 3 gives six spaces.
        /// </summary>
        int FIndent;
        /// <summary>
        /// Dotted path put before property names while writing a nested object, e.g. "Font." turns
        /// Size into Font.Size; empty at top level.
        /// </summary>
        string FPrefix = "";

        public TWriter(TStream Stream, int BufSize) : base(Stream, BufSize) {
        }

        public override void FlushBuffer() {
            if (FText.Length == 0) return;
            // The raw Write overloads call this first, so buffered text always lands in the stream
            // ahead of their bytes.
            byte[] b = Encoding.UTF8.GetBytes(FText.ToString());
            FStream.WriteBuffer(b, b.Length);
            FText.Length = 0;
        }

        /// <summary>
        /// Only buffers; nothing reaches the stream until FlushBuffer.
        /// </summary>
        void Line(string S) { FText.Append(' ', FIndent * 2).Append(S).Append("\r\n"); }

        public void WriteRootComponent(Component Root) {
            // Root must be set before writing, because WriteData uses it to decide whether to nest
            // owned components, and events are written only when bound to it.
            this.Root = Root;
            LookupRoot = Root;
            WriteComponent(Root);
            FlushBuffer();
        }

        public void WriteComponent(Component Instance) {
            string name = TComponentHelper.get_Name(Instance);
            // A component named Button1 of type TButton gives "object Button1: TButton"; an empty
            // name gives just "object TButton".
            Line("object " + (name.Length > 0 ? name + ": " : "") + Instance.GetType().Name);
            FIndent++;
            // csWriting is on only while the component writes itself, and the finally clears it
            // even if that throws.
            TComponentHelper.SetState(Instance, TComponentState.csWriting, true);
            try { TComponentHelper.CallWriteState(Instance, this); }
            finally { TComponentHelper.SetState(Instance, TComponentState.csWriting, false); }
            FIndent--;
            Line("end");
        }

        /// <summary>Writes Instance's properties, then its owned components when it is the root.</summary>
        public void WriteData(Component Instance) {
            WriteProperties(Instance);
            // Only the root's owned components are nested, so a child's own owned components are
            // not walked from here.
            if (Instance == Root) {
                for (int i = 0; i < TComponentHelper.get_ComponentCount(Instance); i++)
                    WriteComponent(TComponentHelper.get_Components(Instance, i));
            }
        }

        public void WriteProperties(object Instance) {
            object fresh = null;
            // A fresh instance is built only for Components, through a constructor taking one null
            // argument; if that throws, fresh stays null and no default comparison happens.
            try { fresh = Instance is Component ? Activator.CreateInstance(Instance.GetType(), new object[] { null }) : null; } catch (Exception) { }
            WriteProperties(Instance, fresh);
            if (fresh != null) TObjectHelper.Free(fresh);
        }

        void WriteProperties(object Instance, object fresh) {
            foreach (PropertyInfo p in Instance.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)) {
                // Skips indexed and write-only properties, and also skips any property carrying a
                // BrowsableAttribute, whatever its value.
                if (p.GetIndexParameters().Length > 0 || !p.CanRead || p.GetCustomAttributes(typeof(BrowsableAttribute), true).Length > 0) continue;
                if (p.DeclaringType == typeof(Component) || p.DeclaringType == typeof(MarshalByRefObject)) continue;
                WriteProperty(Instance, p, fresh);
            }
            // Restoring the prefix after the defined properties keeps any change made during them
            // from leaking to the caller.
            string prefix = FPrefix;
            TPersistentHelper.CallDefineProperties(Instance, this);
            FPrefix = prefix;
        }

        /// <summary>
        /// Passes no fresh instance, so any non-null writable value is written.
        /// </summary>
        protected internal void WriteProperty(MarshalByRefObject Instance, MemberInfo PropInfo) {
            WriteProperty(Instance, (PropertyInfo)PropInfo, null);
        }

        void WriteProperty(object Instance, PropertyInfo p, object fresh) {
            object v = p.GetValue(Instance, null);
            string name = FPrefix + p.Name;
            Type t = p.PropertyType;
            // A collection becomes "Name = <", then one item/end block per item, with the last end
            // written as "end>"; an empty collection writes nothing.
            if (v is TCollection) {
                TCollection c = (TCollection)v;
                if (c.Count == 0) return;
                Line(name + " = <");
                FIndent++;
                for (int i = 0; i < c.Count; i++) {
                    Line("item");
                    FIndent++;
                    // Item properties are written unprefixed, because each item block is its own
                    // scope.
                    string prefix = FPrefix; FPrefix = "";
                    WriteProperties(c.get_Items(i));
                    FPrefix = prefix;
                    FIndent--;
                    Line(i == c.Count - 1 ? "end>" : "end");
                }
                FIndent--;
                return;
            }
            if (v is Delegate) {
                Delegate d = (Delegate)v;
                // An event is written as the method name only when its target is Root; handlers on
                // any other object are dropped.
                if (d.Target == (object)Root) Line(name + " = " + d.Method.Name);
                return;
            }
            if (v is Component) {
                // A component reference writes the target's name, skipping read-only properties
                // and references to the instance itself.
                if (p.CanWrite && v != Instance) Line(name + " = " + TComponentHelper.get_Name((Component)v));
                return;
            }
            // Read-only or IPersistent objects are written inline as dotted properties and
            // compared against the same property of the fresh instance.
            if (v is MarshalByRefObject && !(v is Component) && (!p.CanWrite || v is IPersistent)) {
                string prefix = FPrefix;
                FPrefix = name + ".";
                WriteProperties(v, fresh == null ? null : p.GetValue(fresh, null));
                FPrefix = prefix;
                return;
            }
            if (!p.CanWrite || v == null) return;
            // A value equal to the fresh instance's is treated as a default and left out.
            if (fresh != null && Equals(v, p.GetValue(fresh, null))) return;
            string text = ValueText(v, t);
            if (text != null) Line(name + " = " + text);
        }

        /// <summary>
        /// Returns null for types it cannot express, and WriteProperty then skips them.
        /// </summary>
        static string ValueText(object v, Type t) {
            if (v is string) return QuoteString((string)v);
            if (v is bool) return (bool)v ? "True" : "False";
            if (t.IsEnum) {
                if (t.GetCustomAttributes(typeof(FlagsAttribute), false).Length > 0) {
                    List<string> names = new List<string>();
                    long bits = Convert.ToInt64(v);
                    // Flags values list every non-zero member fully set, e.g. A=1, B=2, C=4 with
                    // value 5 gives "[A, C]", and 0 gives "[]".
                    foreach (object e in Enum.GetValues(t)) { long b = Convert.ToInt64(e); if (b != 0 && (bits & b) == b) names.Add(e.ToString()); }
                    return "[" + string.Join(", ", names.ToArray()) + "]";
                }
                return v.ToString();
            }
            if (v is double || v is float || v is decimal) return Convert.ToDouble(v).ToString("R", CultureInfo.InvariantCulture).Replace("E", "E");
            // Currency keeps one to four decimals plus a c suffix, e.g. 12.5 gives "12.5c";
            // TDateTime uses a d suffix the same way.
            if (v is Currency) return ((double)(Currency)v).ToString("0.0###", CultureInfo.InvariantCulture) + "c";
            if (v is TDateTime) return ((double)(TDateTime)v).ToString("0.0##############", CultureInfo.InvariantCulture) + "d";
            if (t.IsPrimitive) return Convert.ToString(v, CultureInfo.InvariantCulture);
            return null;
        }

        /// <summary>A string as form text: printable runs in quotes, other characters as #nnn.</summary>
        public static string QuoteString(string S) {
            // Tracing "a'b", tab, "c" gives 'a''b'#9'c': quotes are doubled, and control
            // characters and DEL close the run and go out as #code; null or empty gives ''.
            if (string.IsNullOrEmpty(S)) return "''";
            StringBuilder b = new StringBuilder();
            bool open = false;
            foreach (char c in S) {
                if (c >= ' ' && c != '\x7F') {
                    if (!open) { b.Append('\''); open = true; }
                    b.Append(c == '\'' ? "''" : c.ToString());
                } else {
                    if (open) { b.Append('\''); open = false; }
                    b.Append('#').Append((int)c);
                }
            }
            if (open) b.Append('\'');
            return b.ToString();
        }

        /// <summary>
        /// Name waiting for the first value a DefineProperty callback writes; that value is written
        /// as "Name = value", and later ones are written bare.
        /// </summary>
        string FDefinedName;

        public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData) {
            // Nothing is written when HasData is false or there is no writer; the name carries the
            // current prefix.
            if (!HasData || WriteData == null) return;
            FDefinedName = FPrefix + Name;
            WriteData(this);
            FDefinedName = null;
        }

        public override void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData) {
            if (!HasData || WriteData == null) return;
            TMemoryStream m = new TMemoryStream();
            WriteData(m);
            StringBuilder hex = new StringBuilder();
            foreach (byte x in m.ToArray()) hex.Append(x.ToString("X2"));
            // Bytes become uppercase hex pairs in braces, e.g. 0A FF gives {0AFF}.
            Line(FPrefix + Name + " = {" + hex + "}");
        }

        void Value(string Text) {
            if (FDefinedName != null) { Line(FDefinedName + " = " + Text); FDefinedName = null; }
            else Line(Text);
        }

        public void WriteString(string Value) { this.Value(QuoteString(Value)); }
        public void WriteInteger(int Value) { this.Value(Value.ToString(CultureInfo.InvariantCulture)); }
        public void WriteInteger(long Value) { this.Value(Value.ToString(CultureInfo.InvariantCulture)); }
        public void WriteFloat(double Value) { this.Value(Value.ToString("R", CultureInfo.InvariantCulture)); }
        public void WriteBoolean(bool Value) { this.Value(Value ? "True" : "False"); }
        public void WriteIdent(string Ident) { this.Value(Ident); }
        public void WriteListBegin() { if (FDefinedName != null) { Line(FDefinedName + " = ("); FDefinedName = null; } else Line("("); FIndent++; }
        public void WriteListEnd() { FIndent--; Line(")"); }

        /// <summary>
        /// Unlike the collection branch of WriteProperty, this writes no angle brackets, every item
        /// ends with plain end, and the current FPrefix is kept.
        /// </summary>
        public void WriteCollection(TCollection Value) {
            for (int i = 0; i < Value.Count; i++) {
                Line("item");
                FIndent++;
                WriteProperties(Value.get_Items(i));
                FIndent--;
                Line("end");
            }
        }

        /// <summary>Raw bytes straight into the stream.</summary>
        public void Write(byte[] Buffer, long Count) {
            FlushBuffer();
            FStream.WriteBuffer(Buffer, (int)Count);
        }

        public void Write(int Value, int Size) {
            FlushBuffer();
            // Writes the first Size bytes of Value in the machine's byte order.
            FStream.WriteBuffer(BitConverter.GetBytes(Value), Size);
        }
    }
}
