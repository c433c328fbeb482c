/*
 * Keeps three shared lookup tables, each guarded by a lock on itself: a case-insensitive map from
 * class name or alias to class reference, a list of identifier-to-integer converters keyed by
 * type, and a list of global component finders. Form loading runs in three steps. FindFormText
 * finds an embedded resource, ReadComponentText feeds its UTF-8 bytes through a TReader into a
 * root component, and InitInheritedComponent repeats this along the type chain, ancestor first,
 * into the same instance. CollectionsEqual compares two collections by writing each through a
 * TWriter and comparing the resulting text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units {
    /// <summary>
    /// The Classes unit: the class registry that form files name their classes by, the hooks for
    /// top-level components and integer constants, and the entry points that load a component's
    /// form file (InitInheritedComponent reads the embedded `Type.dfm` text of each class from the
    /// ancestor down).
    /// </summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public sealed class Classes {
        public const int fmCreate = 0xFF00;
        public const string sLineBreak = "\r\n";

        public static TNotifyEvent ApplicationHandleException;
        public static TNotifyEvent ApplicationShowException;

        /// <summary>
        /// Keys compare ignoring case, and registering a second class under the same name or alias
        /// replaces the first without error.
        /// </summary>
        static readonly Dictionary<string, __na21253d601aa31a4612b438b> Registry = new Dictionary<string, __na21253d601aa31a4612b438b>(StringComparer.OrdinalIgnoreCase);
        static readonly List<KeyValuePair<Type, TIdentToInt>> IntConsts = new List<KeyValuePair<Type, TIdentToInt>>();
        static readonly List<TFindGlobalComponent> GlobalFinders = new List<TFindGlobalComponent>();

        static __na21253d601aa31a4612b438b Meta(Type AClass) {
            return Elrevia.Delphi.Units.System.GetMetaType(AClass.TypeHandle);
        }

        public static void RegisterClass(__na21253d601aa31a4612b438b AClass) {
            // The key is the short type Name without its namespace, so two classes of the same
            // name in different namespaces share one entry, and the later registration wins.
            lock (Registry) Registry[AClass.InstanceType.Name] = AClass;
        }

        public static void RegisterClass(Type AClass) { RegisterClass(Meta(AClass)); }

        public static void RegisterClasses(__na21253d601aa31a4612b438b[] AClasses) { foreach (var c in AClasses) RegisterClass(c); }
        public static void RegisterClasses(Type[] AClasses) { foreach (Type c in AClasses) RegisterClass(c); }

        public static void RegisterClassAlias(__na21253d601aa31a4612b438b AClass, string Alias) {
            lock (Registry) Registry[Alias] = AClass;
        }

        public static void RegisterClassAlias(Type AClass, string Alias) { RegisterClassAlias(Meta(AClass), Alias); }

        public static void UnRegisterClass(__na21253d601aa31a4612b438b AClass) {
            // Only the entry under the class's own name is removed; aliases that point to the
            // class stay registered.
            lock (Registry) Registry.Remove(AClass.InstanceType.Name);
        }

        /// <summary>Registers components for a designer palette; at run time that is class registration.</summary>
        public static void RegisterComponents(string Page, __na21253d601aa31a4612b438b[] ComponentClasses) { RegisterClasses(ComponentClasses); }
        public static void RegisterComponents(string Page, Type[] ComponentClasses) { RegisterClasses(ComponentClasses); }

        public static __na21253d601aa31a4612b438b GetClass(string AClassName) {
            __na21253d601aa31a4612b438b c;
            // A null name is looked up as the empty string, so the dictionary never throws on it
            // and the result is null unless something was registered under "".
            lock (Registry) return Registry.TryGetValue(AClassName ?? "", out c) ? c : null;
        }

        public static __na21253d601aa31a4612b438b FindClass(string ClassName) {
            __na21253d601aa31a4612b438b c = GetClass(ClassName);
            // Same lookup as GetClass, but a missing name throws EClassNotFound instead of
            // returning null.
            if (c == null) throw new EClassNotFound(SysUtils.Format(Consts.SClassNotFound, new object[] { ClassName }));
            return c;
        }

        /// <summary>Lets form files name the integer constants of AIntegerType (colours, cursors ...).</summary>
        public static void RegisterIntegerConsts(Type AIntegerType, TIdentToInt IdentToInt) {
            lock (IntConsts) IntConsts.Add(new KeyValuePair<Type, TIdentToInt>(AIntegerType, IdentToInt));
        }

        public static bool IdentToInt(Type AIntegerType, string Ident, out int Int) {
            // Converters are tried in registration order for the exact type only, and the first
            // one that returns true decides Int; Int stays 0 when none matches.
            Int = 0;
            lock (IntConsts)
                foreach (KeyValuePair<Type, TIdentToInt> p in IntConsts)
                    if (p.Key == AIntegerType && p.Value(Ident, ref Int)) return true;
            return false;
        }

        public static void RegisterFindGlobalComponentProc(TFindGlobalComponent AFindGlobalComponent) {
            lock (GlobalFinders) GlobalFinders.Add(AFindGlobalComponent);
        }

        public static Component FindGlobalComponent(string Name) {
            lock (GlobalFinders)
                foreach (TFindGlobalComponent f in GlobalFinders) {
                    // Finders are asked in registration order, and the first non-null component is
                    // returned.
                    Component c = f(Name);
                    if (c != null) return c;
                }
            return null;
        }

        /// <summary>Reads form text into Root with a TReader.</summary>
        public static Component ReadComponentText(string Text, Component Root) {
            TMemoryStream m = new TMemoryStream();
            byte[] b = Encoding.UTF8.GetBytes(Text);
            m.Write(b, 0, b.Length);
            // The stream is rewound after writing so the reader starts at the first byte; the
            // reader is freed even when reading throws.
            m.Position = 0;
            TReader r = new TReader(m, 4096);
            try { return r.ReadRootComponent(Root); }
            finally { r.Free(); }
        }

        /// <summary>The text of the form file embedded beside AClass (a resource named ...AClass.Name.dfm), or null.</summary>
        public static string FindFormText(Type AClass) {
            Assembly a = AClass.Assembly;
            string wanted = AClass.Name + ".dfm";
            string full = AClass.FullName + ".dfm";
            string found = null;
            // A resource named by the full type name plus ".dfm" wins at once; otherwise the first
            // name equal to Name.dfm or ending in ".Name.dfm" is kept, so for A.B.TForm1 the name
            // "A.B.TForm1.dfm" beats "Other.TForm1.dfm".
            foreach (string n in a.GetManifestResourceNames()) {
                if (string.Equals(n, full, StringComparison.OrdinalIgnoreCase)) { found = n; break; }
                if (found == null && (string.Equals(n, wanted, StringComparison.OrdinalIgnoreCase) || n.EndsWith("." + wanted, StringComparison.OrdinalIgnoreCase))) found = n;
            }
            if (found == null) return null;
            using (Stream s = a.GetManifestResourceStream(found))
            using (System.IO.StreamReader r = new System.IO.StreamReader(s, Encoding.UTF8, true))
                return r.ReadToEnd();
        }

        /// <summary>
        /// Loads Instance from the form files of its class and of its ancestors below RootAncestor
        /// (ancestor first); false when none of them has one.
        /// </summary>
        public static bool InitInheritedComponent(Component Instance, Type RootAncestor) {
            List<Type> chain = new List<Type>();
            // Insert at 0 puts ancestors first: for TForm2 derived from TForm1 derived from
            // RootAncestor, the chain is [TForm1, TForm2]. RootAncestor and Component themselves
            // are left out.
            for (Type t = Instance.GetType(); t != null && t != RootAncestor && t != typeof(Component); t = t.BaseType) chain.Insert(0, t);
            bool any = false;
            foreach (Type t in chain) {
                string text = FindFormText(t);
                // Classes without a form text are skipped, so the result is true if at least one
                // text was read.
                if (text == null) continue;
                ReadComponentText(text, Instance);
                any = true;
            }
            return any;
        }

        /// <summary>True when both collections hold the same items with the same property values.</summary>
        public static bool CollectionsEqual(TCollection C1, TCollection C2, Component Owner1, Component Owner2) {
            // Two nulls count as equal, while a single null does not.
            if (C1 == null || C2 == null) return C1 == C2;
            if (C1.Count != C2.Count) return false;
            return CollectionText(C1) == CollectionText(C2);
        }

        static string CollectionText(TCollection C) {
            TMemoryStream m = new TMemoryStream();
            TWriter w = new TWriter(m, 1024);
            w.WriteCollection(C);
            // The writer's buffer is flushed first so all written bytes are in the stream before
            // it is read back.
            w.FlushBuffer();
            return Encoding.UTF8.GetString(m.ToArray());
        }

        public static string LineStart(string Buffer, int BufPos) {
            // Searches back from BufPos - 1 for a newline and returns everything after it to the
            // end of the buffer; for "ab\ncd" with BufPos 5 the newline is at 2 and the result is
            // "cd". With no newline, i is -1 and the whole buffer comes back.
            int i = Buffer.LastIndexOf('\n', Math.Max(0, BufPos - 1));
            return Buffer.Substring(i + 1);
        }
    }
}
