using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>
    /// A list of strings, each with an optional object (Classes.TStrings): Text, CommaText,
    /// DelimitedText, Names/Values, files and streams. Descendants hold the strings.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public abstract class TStrings : MarshalByRefObject, IPersistent, IEnumerable, IDisposable {
        int FUpdateCount;
        public char Delimiter = ',';
        public char QuoteChar = '"';
        public char NameValueSeparator = '=';
        public bool StrictDelimiter;
        public string LineBreak = "\r\n";

        protected internal abstract string Get(int Index);
        protected internal abstract int GetCount();
        public abstract void Clear();
        public abstract void Delete(int Index);
        public abstract void Insert(int Index, string S);

        protected internal virtual object GetObject(int Index) { return null; }
        protected internal virtual void PutObject(int Index, object AObject) { }
        protected internal virtual void SetUpdateState(bool Updating) { }

        protected internal virtual void Put(int Index, string S) {
            object o = GetObject(Index);
            Delete(Index);
            InsertObject(Index, S, o);
        }

        public virtual void Dispose() { }
        public void Free() { TObjectHelper.Free(this); }

        public static void Error(string Msg, int Data) {
            throw new EStringListError(SysUtils.Format(Msg, new object[] { Data }));
        }

        public int Count { get { return GetCount(); } }
        public string get_Strings(int Index) { return Get(Index); }
        public void set_Strings(int Index, string Value) { Put(Index, Value); }
        public object get_Objects(int Index) { return GetObject(Index); }
        public void set_Objects(int Index, object Value) { PutObject(Index, Value); }

        public string this[int Index] {
            get { return Get(Index); }
            set { Put(Index, value); }
        }

        public virtual int Add(string S) {
            int i = GetCount();
            Insert(i, S);
            return i;
        }

        public virtual int AddObject(string S, object AObject) {
            int i = Add(S);
            PutObject(i, AObject);
            return i;
        }

        public void Append(string S) { Add(S); }

        public virtual void AddStrings(TStrings Strings) {
            BeginUpdate();
            try { for (int i = 0; i < Strings.Count; i++) AddObject(Strings.Get(i), Strings.GetObject(i)); }
            finally { EndUpdate(); }
        }

        public virtual void InsertObject(int Index, string S, object AObject) {
            Insert(Index, S);
            PutObject(Index, AObject);
        }

        public void BeginUpdate() {
            if (FUpdateCount == 0) SetUpdateState(true);
            FUpdateCount++;
        }

        public void EndUpdate() {
            FUpdateCount--;
            if (FUpdateCount == 0) SetUpdateState(false);
        }

        protected internal int UpdateCount { get { return FUpdateCount; } }

        protected internal virtual int CompareStrings(string S1, string S2) {
            return SysUtils.AnsiCompareText(S1, S2);
        }

        public virtual int IndexOf(string S) {
            for (int i = 0; i < GetCount(); i++) if (CompareStrings(Get(i), S) == 0) return i;
            return -1;
        }

        public virtual int IndexOfName(string Name) {
            for (int i = 0; i < GetCount(); i++) {
                string s = Get(i);
                int p = s.IndexOf(NameValueSeparator);
                if (p >= 0 && CompareStrings(s.Substring(0, p), Name) == 0) return i;
            }
            return -1;
        }

        public int IndexOfObject(object AObject) {
            for (int i = 0; i < GetCount(); i++) if (GetObject(i) == AObject) return i;
            return -1;
        }

        public virtual void Exchange(int Index1, int Index2) {
            BeginUpdate();
            try {
                string s = Get(Index1); object o = GetObject(Index1);
                Put(Index1, Get(Index2)); PutObject(Index1, GetObject(Index2));
                Put(Index2, s); PutObject(Index2, o);
            } finally { EndUpdate(); }
        }

        public virtual void Move(int CurIndex, int NewIndex) {
            if (CurIndex == NewIndex) return;
            BeginUpdate();
            try {
                string s = Get(CurIndex); object o = GetObject(CurIndex);
                Delete(CurIndex);
                InsertObject(NewIndex, s, o);
            } finally { EndUpdate(); }
        }

        // ---- names and values

        public string get_Names(int Index) {
            string s = Get(Index);
            int p = s.IndexOf(NameValueSeparator);
            return p >= 0 ? s.Substring(0, p) : "";
        }

        public string get_Values(string Name) {
            int i = IndexOfName(Name);
            return i >= 0 ? Get(i).Substring(Name.Length + 1) : "";
        }

        /// <summary>Sets Name=Value; an empty Value removes the entry.</summary>
        public void set_Values(string Name, string Value) {
            int i = IndexOfName(Name);
            if (!string.IsNullOrEmpty(Value)) {
                if (i < 0) Add(Name + NameValueSeparator + Value);
                else Put(i, Name + NameValueSeparator + Value);
            } else if (i >= 0) Delete(i);
        }

        public string get_ValueFromIndex(int Index) {
            string s = Get(Index);
            int p = s.IndexOf(NameValueSeparator);
            return p >= 0 ? s.Substring(p + 1) : "";
        }

        public void set_ValueFromIndex(int Index, string Value) {
            if (!string.IsNullOrEmpty(Value)) Put(Index, get_Names(Index) + NameValueSeparator + Value);
            else Delete(Index);
        }

        // ---- whole-list texts

        [System.ComponentModel.Browsable(false)]
        public virtual string Text {
            get {
                StringBuilder b = new StringBuilder();
                for (int i = 0; i < GetCount(); i++) b.Append(Get(i)).Append(LineBreak);
                return b.ToString();
            }
            set {
                BeginUpdate();
                try {
                    Clear();
                    string v = value ?? "";
                    int start = 0;
                    for (int i = 0; i < v.Length; i++) {
                        if (v[i] != '\r' && v[i] != '\n') continue;
                        Add(v.Substring(start, i - start));
                        if (v[i] == '\r' && i + 1 < v.Length && v[i + 1] == '\n') i++;
                        start = i + 1;
                    }
                    if (start < v.Length) Add(v.Substring(start));
                } finally { EndUpdate(); }
            }
        }

        public string GetText() { return Text; }
        public void SetText(string Value) { Text = Value; }

        /// <summary>The strings joined by Delimiter; one that holds a space, QuoteChar or Delimiter is quoted.</summary>
        [System.ComponentModel.Browsable(false)]
        public string DelimitedText {
            get {
                int n = GetCount();
                if (n == 1 && Get(0).Length == 0) return new string(QuoteChar, 2);
                StringBuilder b = new StringBuilder();
                for (int i = 0; i < n; i++) {
                    string s = Get(i);
                    bool quote = false;
                    foreach (char c in s)
                        if (c == QuoteChar || c == Delimiter || c == '\0' || (!StrictDelimiter && c <= ' ')) { quote = true; break; }
                    if (i > 0) b.Append(Delimiter);
                    b.Append(quote ? SysUtils.AnsiQuotedStr(s, QuoteChar) : s);
                }
                return b.ToString();
            }
            set {
                BeginUpdate();
                try {
                    Clear();
                    string v = value ?? "";
                    int p = 0;
                    if (!StrictDelimiter) while (p < v.Length && v[p] >= '\x01' && v[p] <= ' ') p++;
                    while (p < v.Length) {
                        string s;
                        if (v[p] == QuoteChar) {
                            StringBuilder q = new StringBuilder();
                            p++;
                            while (p < v.Length) {
                                if (v[p] == QuoteChar) {
                                    if (p + 1 < v.Length && v[p + 1] == QuoteChar) { q.Append(QuoteChar); p += 2; continue; }
                                    p++;
                                    break;
                                }
                                q.Append(v[p++]);
                            }
                            s = q.ToString();
                        } else {
                            int p1 = p;
                            while (p < v.Length && (StrictDelimiter || v[p] > ' ') && v[p] != Delimiter) p++;
                            s = v.Substring(p1, p - p1);
                        }
                        Add(s);
                        if (!StrictDelimiter) while (p < v.Length && v[p] >= '\x01' && v[p] <= ' ') p++;
                        if (p < v.Length && v[p] == Delimiter) {
                            if (p + 1 == v.Length) Add("");
                            do { p++; } while (!StrictDelimiter && p < v.Length && v[p] >= '\x01' && v[p] <= ' ');
                        }
                    }
                } finally { EndUpdate(); }
            }
        }

        /// <summary>DelimitedText with ',' and '"' whatever Delimiter and QuoteChar hold.</summary>
        [System.ComponentModel.Browsable(false)]
        public string CommaText {
            get {
                char d = Delimiter, q = QuoteChar; bool sd = StrictDelimiter;
                Delimiter = ','; QuoteChar = '"'; StrictDelimiter = false;
                try { return DelimitedText; } finally { Delimiter = d; QuoteChar = q; StrictDelimiter = sd; }
            }
            set {
                char d = Delimiter, q = QuoteChar; bool sd = StrictDelimiter;
                Delimiter = ','; QuoteChar = '"'; StrictDelimiter = false;
                try { DelimitedText = value; } finally { Delimiter = d; QuoteChar = q; StrictDelimiter = sd; }
            }
        }

        // ---- files and streams

        public virtual void LoadFromFile(string FileName) {
            using (FileStream f = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Text = new System.IO.StreamReader(f, Encoding.Default, true).ReadToEnd();
        }

        public virtual void SaveToFile(string FileName) {
            File.WriteAllText(FileName, Text, Encoding.Default);
        }

        public virtual void LoadFromStream(TStream Stream) {
            byte[] b = new byte[Stream.Size - Stream.Position];
            Stream.ReadBuffer(b, b.Length);
            Text = Encoding.Default.GetString(b);
        }

        public virtual void LoadFromStream(TStream Stream, Encoding AEncoding) {
            byte[] b = new byte[Stream.Size - Stream.Position];
            Stream.ReadBuffer(b, b.Length);
            Text = AEncoding.GetString(b);
        }

        public virtual void SaveToStream(TStream Stream) {
            byte[] b = Encoding.Default.GetBytes(Text);
            Stream.WriteBuffer(b, b.Length);
        }

        // ---- TPersistent

        public virtual void Assign(MarshalByRefObject Source) {
            TStrings s = Source as TStrings;
            if (s == null) { TPersistentHelper.Assign(this, Source); return; }
            BeginUpdate();
            try {
                Clear();
                Delimiter = s.Delimiter; QuoteChar = s.QuoteChar; NameValueSeparator = s.NameValueSeparator; StrictDelimiter = s.StrictDelimiter;
                AddStrings(s);
            } finally { EndUpdate(); }
        }

        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
        void IPersistent.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        /// <summary>Form files hold the strings as the list property Strings = ( ... ).</summary>
        protected internal virtual void DefineProperties(TFiler Filer) {
            Filer.DefineProperty("Strings", ReadData, WriteData, Count > 0);
        }

        void ReadData(TReader Reader) {
            BeginUpdate();
            try {
                Clear();
                Reader.ReadListBegin();
                while (!Reader.EndOfList()) Add(Reader.ReadString());
                Reader.ReadListEnd();
            } finally { EndUpdate(); }
        }

        void WriteData(TWriter Writer) {
            Writer.WriteListBegin();
            for (int i = 0; i < Count; i++) Writer.WriteString(Get(i));
            Writer.WriteListEnd();
        }

        void IPersistent.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        protected internal virtual MarshalByRefObject GetOwner() { return null; }
        MarshalByRefObject IPersistent.GetOwner() { return GetOwner(); }

        public bool Equals(TStrings Strings) {
            if (Strings == null || Strings.Count != Count) return false;
            for (int i = 0; i < Count; i++) if (Get(i) != Strings.Get(i)) return false;
            return true;
        }

        public string[] ToStringArray() {
            string[] a = new string[Count];
            for (int i = 0; i < a.Length; i++) a[i] = Get(i);
            return a;
        }

        public IEnumerator GetEnumerator() { return ToStringArray().GetEnumerator(); }
    }
}
