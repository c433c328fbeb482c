/*
 * Builds a live component tree from form text in two stages. Parse turns TParser tokens into a
 * tree of Node, Prop and Value records. ReadRootComponent then walks that tree through ReadData
 * and ReadComponent, which share FNode (the block being read) and Parent as a cursor and restore
 * both after each child. Component names given as property values are held in FFixups and set only
 * in EndLoad, after every block is read. Properties an object defines for itself are offered
 * through ReadDefined, and their readers pull values with Take from FValue or from open lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>
    /// Reads a text form file into a component tree (Classes.TReader). Each `object Name: TClass`
    /// becomes a component of its registered class owned by the root, stored in the root's field of
    /// that name; `inherited` reuses the component already there. Properties are set by name
    /// (dotted paths reach sub-objects such as Font.Style); string lists fill TStrings, `&lt;item
    /// ... end&gt;` fills a TCollection, `{...}` binary data goes to a property the object defines
    /// for itself. `OnX = Method` binds the root's method of that name (a missing one is an error),
    /// and names of other components are resolved once the whole file is read.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TReader : TFiler {
        /// <summary>
        /// A parsed value whose Kind fixes the shape of Data. True, False and nil carry no Data;
        /// vaIdent holds a string, vaSet a List&lt;string&gt;, vaList a List&lt;Value&gt;,
        /// vaCollection a List&lt;List&lt;Prop&gt;&gt; and vaBinary a byte[]. Line is used in error
        /// messages.
        /// </summary>
        internal sealed class Value {
            public TValueType Kind;
            public object Data;
            public int Line;
        }

        /// <summary>
        /// One `Name = value` pair; Name may be a dotted path that SetProperty walks.
        /// </summary>
        internal sealed class Prop {
            public string Name;
            public Value Value;
        }

        /// <summary>
        /// One object block. Inherited or Inline records which keyword opened it, Name stays empty
        /// for a bare `object TClass`, and Children keeps nested blocks in file order.
        /// </summary>
        internal sealed class Node {
            public bool Inherited, Inline;
            public string Name = "", ClassName = "";
            public List<Prop> Props = new List<Prop>();
            public List<Node> Children = new List<Node>();
            public int Line;
        }

        /// <summary>
        /// A component reference held back until the whole file is read; ResolveFixups sets Member
        /// of Instance to the component found under Name.
        /// </summary>
        sealed class Fixup {
            public object Instance;
            public MemberInfo Member;
            public string Name;
        }

        /// <summary>
        /// IgnoreCase lets form names match members whatever their case, and NonPublic also reaches
        /// non-public members.
        /// </summary>
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;

        /// <summary>
        /// The block currently being read; ReadData moves it to each child and puts it back
        /// afterwards.
        /// </summary>
        Node FNode;
        /// <summary>
        /// The single value a DefineProperty reader may take; Take clears it, so a second read
        /// fails.
        /// </summary>
        Value FValue;
        /// <summary>
        /// One enumerator per open ReadListBegin, with the innermost on top; while any is open,
        /// Take reads from it instead of FValue.
        /// </summary>
        Stack<IEnumerator<Value>> FLists = new Stack<IEnumerator<Value>>();
        /// <summary>
        /// The property on offer during ReadDefined. FDefined becomes true once a Define*Property
        /// call has read it, so later matching calls are ignored.
        /// </summary>
        Prop FDefining;
        bool FDefined;
        /// <summary>
        /// Deferred component references, resolved and cleared in EndLoad.
        /// </summary>
        readonly List<Fixup> FFixups = new List<Fixup>();
        /// <summary>
        /// Every component passed to BeginLoad, in start order, so EndLoad can finish each of them.
        /// </summary>
        readonly List<Component> FLoaded = new List<Component>();
        /// <summary>
        /// Receives every new component and is searched for named ones; ReadRootComponent sets it
        /// to the root.
        /// </summary>
        public Component Owner;
        /// <summary>
        /// The component that new children get as parent; ReadData swaps it while its children are
        /// read.
        /// </summary>
        public Component Parent;

        public TReader(TStream Stream, int BufSize) : base(Stream, BufSize) {
        }

        // ------------------------------------------------------------------ parsing

        internal static Node Parse(string Text) {
            // The text is read as one top-level object block; tokens after that block's end are
            // not read.
            TParser p = new TParser(Text);
            Node n = ParseObject(p);
            return n;
        }

        static Node ParseObject(TParser p) {
            // The block must open with object, inherited or inline; any other token raises an
            // error that expects "object".
            Node n = new Node { Line = p.SourceLine };
            if (p.TokenSymbolIs("inherited")) n.Inherited = true;
            else if (p.TokenSymbolIs("inline")) n.Inline = true;
            else if (!p.TokenSymbolIs("object")) p.Error(SysUtils.Format(Consts.SCharExpected, new object[] { "object" }));
            p.NextToken();
            p.CheckToken(TParser.toSymbol);
            string first = p.TokenString;
            p.NextToken();
            // `object Name: TClass` gives both the name and the class, while a bare `object
            // TClass` leaves Name empty.
            if (p.Token == ':') {
                p.NextToken();
                p.CheckToken(TParser.toSymbol);
                n.Name = first;
                n.ClassName = p.TokenString;
                p.NextToken();
            } else n.ClassName = first;
            // A bracketed index after the header is skipped: the parser steps over one token and
            // then requires a closing ].
            if (p.Token == '[') {
                p.NextToken(); p.NextToken();
                p.CheckToken(']'); p.NextToken();
            }
            // Until end, each object, inherited or inline keyword starts a child block parsed
            // recursively, and anything else must be a property. Reaching the end of the file
            // first is an error.
            while (!p.TokenSymbolIs("end")) {
                if (p.Token == TParser.toEOF) p.Error(SysUtils.Format(Consts.SCharExpected, new object[] { "end" }));
                if (p.TokenSymbolIs("object") || p.TokenSymbolIs("inherited") || p.TokenSymbolIs("inline")) n.Children.Add(ParseObject(p));
                else n.Props.Add(ParseProp(p));
            }
            p.NextToken();
            return n;
        }

        static Prop ParseProp(TParser p) {
            // A property needs a symbol, then =, then a value; anything else raises through
            // CheckToken.
            p.CheckToken(TParser.toSymbol);
            Prop pr = new Prop { Name = p.TokenString };
            p.NextToken();
            p.CheckToken('=');
            p.NextToken();
            pr.Value = ParseValue(p);
            return pr;
        }

        /// <summary>
        /// Reads one value starting at the current token and leaves the parser on the token after
        /// it. Lists and collections call back into this method and ParseProp.
        /// </summary>
        static Value ParseValue(TParser p) {
            Value v = new Value { Line = p.SourceLine };
            switch (p.Token) {
                case TParser.toSymbol:
                    string s = p.TokenString;
                    // True, False and nil are matched case-insensitively. Any other bare symbol is
                    // kept as identifier text, to be resolved later as an enum, a constant, a
                    // component name or a method.
                    if (SysUtils.SameText(s, "True")) v.Kind = TValueType.vaTrue;
                    else if (SysUtils.SameText(s, "False")) v.Kind = TValueType.vaFalse;
                    else if (SysUtils.SameText(s, "nil")) v.Kind = TValueType.vaNil;
                    else { v.Kind = TValueType.vaIdent; v.Data = s; }
                    p.NextToken();
                    break;
                case TParser.toInteger:
                    v.Kind = TValueType.vaInt32; v.Data = p.TokenInt(); p.NextToken();
                    break;
                case TParser.toFloat:
                    // The parser's FloatType picks the kind: c gives currency, d date, s single,
                    // and anything else extended.
                    v.Kind = p.FloatType == 'c' ? TValueType.vaCurrency : p.FloatType == 'd' ? TValueType.vaDate : p.FloatType == 's' ? TValueType.vaSingle : TValueType.vaExtended;
                    v.Data = p.TokenFloat(); p.NextToken();
                    break;
                case TParser.toString: {
                    StringBuilder b = new StringBuilder(p.TokenString);
                    p.NextToken();
                    // String pieces joined by + are concatenated, so 'ab' + 'cd' yields abcd. Each
                    // piece after a + must be a string token.
                    while (p.Token == '+') {
                        p.NextToken();
                        p.CheckToken(TParser.toString);
                        b.Append(p.TokenString);
                        p.NextToken();
                    }
                    v.Kind = TValueType.vaString; v.Data = b.ToString();
                    break;
                }
                // A set keeps its element names as strings, so [fsBold, fsItalic] gives two
                // entries. Integer elements are accepted and commas are optional.
                case '[': {
                    List<string> set = new List<string>();
                    p.NextToken();
                    while (p.Token != ']') {
                        if (p.Token == TParser.toSymbol || p.Token == TParser.toInteger) set.Add(p.TokenString);
                        else p.CheckToken(TParser.toSymbol);
                        p.NextToken();
                        if (p.Token == ',') p.NextToken();
                    }
                    p.NextToken();
                    v.Kind = TValueType.vaSet; v.Data = set;
                    break;
                }
                // A parenthesized list may mix value kinds; commas are skipped when present.
                case '(': {
                    List<Value> list = new List<Value>();
                    p.NextToken();
                    while (p.Token != ')') {
                        if (p.Token == TParser.toEOF) p.CheckToken(')');
                        list.Add(ParseValue(p));
                        if (p.Token == ',') p.NextToken();
                    }
                    p.NextToken();
                    v.Kind = TValueType.vaList; v.Data = list;
                    break;
                }
                // Each collection item is a property list closed by end; a bracketed index after
                // item is skipped, as in an object header.
                case '<': {
                    List<List<Prop>> items = new List<List<Prop>>();
                    p.NextToken();
                    while (p.Token != '>') {
                        if (!p.TokenSymbolIs("item")) p.Error(SysUtils.Format(Consts.SCharExpected, new object[] { "item" }));
                        p.NextToken();
                        if (p.Token == '[') { p.NextToken(); p.NextToken(); p.CheckToken(']'); p.NextToken(); }
                        List<Prop> props = new List<Prop>();
                        while (!p.TokenSymbolIs("end")) {
                            if (p.Token == TParser.toEOF) p.CheckToken('>');
                            props.Add(ParseProp(p));
                        }
                        p.NextToken();
                        items.Add(props);
                    }
                    p.NextToken();
                    v.Kind = TValueType.vaCollection; v.Data = items;
                    break;
                }
                // Hex digits may span any number of tokens. They are joined and decoded two per
                // byte, so 0AFF gives bytes 10 and 255, and an odd count of digits is an error.
                case '{': {
                    StringBuilder hex = new StringBuilder();
                    p.NextToken();
                    while (p.Token != '}') {
                        if (p.Token == TParser.toEOF) p.CheckToken('}');
                        hex.Append(p.TokenString);
                        p.NextToken();
                    }
                    p.NextToken();
                    string h = hex.ToString();
                    if (h.Length % 2 != 0) p.Error(Consts.SInvalidBinary);
                    byte[] data = new byte[h.Length / 2];
                    for (int i = 0; i < data.Length; i++) data[i] = System.Convert.ToByte(h.Substring(i * 2, 2), 16);
                    v.Kind = TValueType.vaBinary; v.Data = data;
                    break;
                }
                // A minus sign negates the next value only when its Data is a long or a double;
                // any other data raises a number-expected error.
                case '-':
                    p.NextToken();
                    v = ParseValue(p);
                    if (v.Data is long) v.Data = -(long)v.Data;
                    else if (v.Data is double) v.Data = -(double)v.Data;
                    else p.Error(Consts.SNumberExpected);
                    break;
                default:
                    p.Error(Consts.SInvalidProperty);
                    break;
            }
            return v;
        }

        // ------------------------------------------------------------------ loading components

        string ReadAllText() {
            // Takes everything from the current position to the end as UTF-8, so the stream must
            // already sit at the start of the form text.
            byte[] b = new byte[FStream.Size - FStream.Position];
            FStream.ReadBuffer(b, b.Length);
            return Encoding.UTF8.GetString(b);
        }

        /// <summary>Reads the stream's form text into Root (created from the file's class when Root is null) and returns it.</summary>
        public Component ReadRootComponent(Component Root) {
            FNode = Parse(ReadAllText());
            // With no Root given, the class named by the top block is looked up and created with a
            // null owner through a one-argument constructor.
            if (Root == null) {
                Type t = Classes.FindClass(FNode.ClassName).InstanceType;
                Root = (Component)Activator.CreateInstance(t, new object[] { null });
            }
            this.Root = Root;
            LookupRoot = Root;
            Owner = Root;
            // The file's name is applied only when the root has none yet.
            if (TComponentHelper.get_Name(Root).Length == 0 && FNode.Name.Length > 0) TComponentHelper.set_Name(Root, FNode.Name);
            // The root is recorded first, so it is first in FLoaded and gets Loaded before the
            // components read after it.
            BeginLoad(Root);
            TComponentHelper.CallReadState(Root, this);
            // EndLoad runs after the whole tree is read, so references may point to components
            // declared later in the file.
            EndLoad();
            return Root;
        }

        void BeginLoad(Component c) {
            TComponentHelper.SetState(c, TComponentState.csLoading | TComponentState.csReading, true);
            FLoaded.Add(c);
        }

        /// <summary>
        /// Fixups are resolved while every component is still in csReading. The flag is then
        /// cleared on all of them before any Loaded call, so each Loaded sees finished references.
        /// </summary>
        void EndLoad() {
            ResolveFixups();
            foreach (Component c in FLoaded) TComponentHelper.SetState(c, TComponentState.csReading, false);
            foreach (Component c in FLoaded) TComponentHelper.CallLoaded(c);
            FLoaded.Clear();
        }

        /// <summary>Reads the properties and child objects of the current object into Instance (TComponent.ReadState's work).</summary>
        public void ReadData(Component Instance) {
            // The node is kept in a local because reading the children moves FNode to each child.
            Node node = FNode;
            Component oldParent = Parent;
            ReadProperties(Instance, node.Props);
            // Children are parented to GetChildParent() of an IVclComponent, or else to the
            // component itself.
            Parent = Instance is IVclComponent ? ((IVclComponent)Instance).GetChildParent() : Instance;
            try {
                foreach (Node child in node.Children) {
                    FNode = child;
                    ReadComponent(child);
                }
            } finally {
                FNode = node;
                Parent = oldParent;
            }
        }

        Component ReadComponent(Node node) {
            // A component of that name already owned by Owner is reused rather than created again.
            Component c = node.Name.Length > 0 ? TComponentHelper.FindComponent(Owner, node.Name) : null;
            if (c == null) {
                // `inherited` requires the component to exist already, so a missing one is an
                // error that gives the name and the line.
                if (node.Inherited) throw new EReadError(SysUtils.Format(Consts.SInvalidName, new object[] { node.Name }) + " (" + node.Line + ")");
                Type t = ClassFor(node);
                c = (Component)CreateComponent(t, Owner);
                // If the constructor did not make Owner the owner, the new component is inserted
                // into Owner here.
                if (TComponentHelper.get_Owner(c) != Owner) TComponentHelper.InsertComponent(Owner, c);
                if (node.Name.Length > 0) TComponentHelper.set_Name(c, node.Name);
                // The component is also stored in the owner's compatible field or property of the
                // same name, when one exists.
                StoreField(c, node.Name);
            }
            // Reused components go through BeginLoad too, so they also get Loaded.
            BeginLoad(c);
            SetParent(c, Parent);
            TComponentHelper.CallReadState(c, this);
            return c;
        }

        static object CreateComponent(Type t, Component AOwner) {
            // A constructor taking one Component receives the owner. Without one, the
            // parameterless constructor runs and ReadComponent attaches the owner afterwards.
            ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(Component) }, null);
            try {
                if (ctor != null) return ctor.Invoke(new object[] { AOwner });
                return Activator.CreateInstance(t, true);
            } catch (TargetInvocationException e) {
                // The reflection wrapper is removed, so callers see the constructor's own
                // exception.
                throw e.InnerException;
            }
        }

        /// <summary>The registered class of the object; an unregistered one is taken from the owner's field of that name.</summary>
        Type ClassFor(Node node) {
            // A registered class comes first. Otherwise the owner's field of the object's name is
            // used when its type's simple name equals the class name and it derives from
            // Component.
            __na21253d601aa31a4612b438b c = Classes.GetClass(node.ClassName);
            if (c != null) return c.InstanceType;
            FieldInfo f = node.Name.Length > 0 ? Owner.GetType().GetField(node.Name, AnyInstance) : null;
            if (f != null && SysUtils.SameText(f.FieldType.Name, node.ClassName) && typeof(Component).IsAssignableFrom(f.FieldType)) return f.FieldType;
            throw new EClassNotFound(SysUtils.Format(Consts.SClassNotFound, new object[] { node.ClassName }));
        }

        /// <summary>
        /// A field whose type can hold the component is preferred, then a writable, non-indexed
        /// property of compatible type; if neither exists, nothing is stored.
        /// </summary>
        void StoreField(Component c, string Name) {
            if (Name.Length == 0) return;
            FieldInfo f = Owner.GetType().GetField(Name, AnyInstance);
            if (f != null && f.FieldType.IsInstanceOfType(c)) { f.SetValue(Owner, c); return; }
            PropertyInfo p = Owner.GetType().GetProperty(Name, AnyInstance);
            if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0 && p.PropertyType.IsInstanceOfType(c)) p.SetValue(Owner, c, null);
        }

        /// <summary>
        /// A public, writable Parent property of compatible type is used when present; otherwise
        /// the parent is set through TComponentHelper.SetParentComponent.
        /// </summary>
        static void SetParent(Component c, Component AParent) {
            if (AParent == null) return;
            PropertyInfo p = c.GetType().GetProperty("Parent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            if (p != null && p.CanWrite && p.PropertyType.IsInstanceOfType(AParent)) p.SetValue(c, AParent, null);
            else TComponentHelper.SetParentComponent(c, AParent);
        }

        // ------------------------------------------------------------------ properties

        void ReadProperties(object Instance, List<Prop> Props) {
            foreach (Prop p in Props) {
                try { SetProperty(Instance, p); }
                catch (EReadError) { throw; }
                catch (EClassNotFound) { throw; }
                catch (Exception e) {
                    throw new EReadError("Error reading " + NameOf(Instance) + "." + p.Name + " (line " + p.Value.Line + "): " + e.Message, e);
                }
            }
        }

        /// <summary>
        /// Unnamed components and non-components are named by their type.
        /// </summary>
        static string NameOf(object Instance) {
            Component c = Instance as Component;
            return c != null && TComponentHelper.get_Name(c).Length > 0 ? TComponentHelper.get_Name(c) : Instance.GetType().Name;
        }

        /// <summary>Reads the current property (of the object being read) into AInstance.</summary>
        protected internal void ReadProperty(MarshalByRefObject AInstance) {
            // Does something only during a DefineProperties call started by ReadDefined; at any
            // other time nothing is read.
            if (FDefining != null) SetProperty(AInstance, FDefining);
        }

        void SetProperty(object Instance, Prop p) {
            // For a dotted name such as Font.Style, every part but the last is read as a member
            // value to step into. A missing or null step is an unknown-property error.
            string[] path = p.Name.Split('.');
            object target = Instance;
            for (int i = 0; i < path.Length - 1; i++) {
                MemberInfo m = FindMember(target.GetType(), path[i]);
                object next = m == null ? null : GetMember(target, m);
                if (next == null) throw new EReadError(SysUtils.Format(Consts.SUnknownProperty, new object[] { p.Name }) + " (line " + p.Value.Line + ")");
                target = next;
            }
            string name = path[path.Length - 1];
            MemberInfo member = FindMember(target.GetType(), name);
            // A name with no matching property, event or field is offered to DefineProperties
            // before it is reported as unknown.
            if (member == null) {
                if (ReadDefined(target, name, p)) return;
                throw new EReadError(SysUtils.Format(Consts.SUnknownProperty, new object[] { NameOf(target) + "." + name }) + " (line " + p.Value.Line + ")");
            }
            Type type = MemberType(member);
            Value v = p.Value;
            // Members of a delegate type are bound at once to a root method named by the value,
            // not through fixups.
            if (typeof(Delegate).IsAssignableFrom(type)) { SetMember(target, member, BindMethod(target, name, type, v)); return; }
            // Events have no readable value, so current stays null for them.
            object current = member is EventInfo ? null : GetMember(target, member);
            switch (v.Kind) {
                case TValueType.vaList:
                    // A list assigned to a TStrings member replaces its lines, with each item
                    // converted to text. A null TStrings member first gets a new TStringList.
                    if (current is TStrings || typeof(TStrings).IsAssignableFrom(type)) {
                        TStrings s = current as TStrings;
                        if (s == null) { s = new TStringList(); SetMember(target, member, s); }
                        s.BeginUpdate();
                        try {
                            s.Clear();
                            foreach (Value item in (List<Value>)v.Data) s.Add(System.Convert.ToString(item.Data, CultureInfo.InvariantCulture));
                        } finally { s.EndUpdate(); }
                        return;
                    }
                    // Other non-array lists are cleared and refilled in place; each item is
                    // converted to the list's first generic argument, or to object when the type
                    // is not generic.
                    if (current is IList && !type.IsArray) {
                        IList l = (IList)current;
                        l.Clear();
                        Type et = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                        foreach (Value item in (List<Value>)v.Data) l.Add(Convert(item, et, target));
                        return;
                    }
                    // Falls through to the general conversion at the end.
                    break;
                case TValueType.vaCollection:
                    // Collection items are read into the existing collection; a member that is not
                    // a collection falls through to conversion.
                    if (current is TCollection) { ReadCollection((TCollection)current, v); return; }
                    break;
                case TValueType.vaBinary:
                    // Binary data goes straight into a byte[] member; otherwise DefineProperties
                    // gets a chance to take it.
                    if (type == typeof(byte[])) { SetMember(target, member, v.Data); return; }
                    if (ReadDefined(target, name, p)) return;
                    break;
                case TValueType.vaIdent:
                case TValueType.vaNil:
                    // For reference-typed members other than string and object, nil clears the
                    // member and an identifier becomes a fixup. Value types, string and object go
                    // on to conversion instead.
                    if (!type.IsValueType && type != typeof(string) && type != typeof(object)) {
                        if (v.Kind == TValueType.vaNil) SetMember(target, member, null);
                        else FFixups.Add(new Fixup { Instance = target, Member = member, Name = (string)v.Data });
                        return;
                    }
                    break;
            }
            SetMember(target, member, Convert(v, type, target));
        }

        /// <summary>Offers the property to the object's DefineProperties; true when it read it.</summary>
        bool ReadDefined(object target, string name, Prop p) {
            // Set before DefineProperties runs, so the Define*Property callbacks know which
            // property is on offer; it is cleared afterwards even when a reader fails.
            FDefining = p;
            FDefined = false;
            try {
                TPersistentHelper.CallDefineProperties(target, this);
                return FDefined;
            } finally {
                FDefining = null;
            }
        }

        public override void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData) {
            // Acts only for the offered property, matched on the last part of its dotted name, and
            // only once per offer. The value is installed as FValue for the reader, and the
            // previous FValue is restored afterwards.
            if (FDefining == null || FDefined || ReadData == null || !SysUtils.SameText(LastName(FDefining.Name), Name)) return;
            Value saved = FValue;
            FValue = FDefining.Value;
            try { ReadData(this); } finally { FValue = saved; }
            FDefined = true;
        }

        public override void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData) {
            if (FDefining == null || FDefined || ReadData == null || !SysUtils.SameText(LastName(FDefining.Name), Name)) return;
            // A binary property needs {...} data; its bytes are copied into a memory stream that
            // is rewound to 0 before the reader gets it.
            if (FDefining.Value.Kind != TValueType.vaBinary) throw new EReadError(Consts.SInvalidBinary);
            TMemoryStream m = new TMemoryStream();
            byte[] b = (byte[])FDefining.Value.Data;
            m.Write(b, 0, b.Length);
            m.Position = 0;
            ReadData(m);
            FDefined = true;
        }

        /// <summary>
        /// With no dot, LastIndexOf returns -1 and the whole path is returned.
        /// </summary>
        static string LastName(string Path) { return Path.Substring(Path.LastIndexOf('.') + 1); }

        public void ReadCollection(TCollection Collection) {
            // Used from DefineProperty readers: the next value taken must be an item collection.
            Value v = Take();
            if (v.Kind != TValueType.vaCollection) throw new EReadError(Consts.SInvalidPropertyValue);
            ReadCollection(Collection, v);
        }

        void ReadCollection(TCollection Collection, Value v) {
            // Existing items are cleared and one item is added per parsed item, in order, inside
            // BeginUpdate and EndUpdate.
            Collection.BeginUpdate();
            try {
                Collection.Clear();
                foreach (List<Prop> props in (List<List<Prop>>)v.Data) ReadProperties(Collection.Add(), props);
            } finally { Collection.EndUpdate(); }
        }

        /// <summary>A delegate of the event's type on the root's method named by the value; a missing method is an error.</summary>
        Delegate BindMethod(object target, string EventName, Type DelegateType, Value v) {
            // nil leaves the event unbound; any value other than an identifier is rejected.
            if (v.Kind == TValueType.vaNil) return null;
            if (v.Kind != TValueType.vaIdent) throw new EReadError(Consts.SInvalidPropertyValue);
            string method = (string)v.Data;
            // Methods are looked up on LookupRoot, or on Root when that is null.
            object root = (object)LookupRoot ?? Root;
            MethodInfo invoke = DelegateType.GetMethod("Invoke");
            Type[] args = Array.ConvertAll(invoke.GetParameters(), a => a.ParameterType);
            MethodInfo m = null;
            // Each class from the root's own type down through its bases is searched for methods
            // it declares, so a match on the derived type wins. Names match case-insensitively and
            // the signature must fit the delegate.
            for (Type t = root.GetType(); t != null && m == null; t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (SysUtils.SameText(mi.Name, method) && Matches(mi, args, invoke.ReturnType)) { m = mi; break; }
            if (m == null)
                throw new EReadError(SysUtils.Format(Consts.SMethodNotFound, new object[] { method, root.GetType().Name, NameOf(target), EventName }));
            return Delegate.CreateDelegate(DelegateType, root, m);
        }

        /// <summary>
        /// A method fits when the parameter counts match, its return type can be assigned to the
        /// delegate's, and each parameter is either the identical by-ref type or, passed by value,
        /// accepts the delegate's argument type.
        /// </summary>
        static bool Matches(MethodInfo m, Type[] args, Type ret) {
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length != args.Length || !ret.IsAssignableFrom(m.ReturnType)) return false;
            for (int i = 0; i < ps.Length; i++) {
                Type pt = ps[i].ParameterType, at = args[i];
                if (pt.IsByRef != at.IsByRef) return false;
                if (pt.IsByRef ? pt != at : !pt.IsAssignableFrom(at)) return false;
            }
            return true;
        }

        /// <summary>
        /// Fixups are applied in recorded order; an unresolvable name raises, and the fixups after
        /// it are not applied.
        /// </summary>
        void ResolveFixups() {
            foreach (Fixup f in FFixups) {
                Component c = FindComponentByName(f.Name);
                if (c == null) throw new EReadError(SysUtils.Format(Consts.SUnknownProperty, new object[] { f.Name }) + ": " + Consts.SInvalidPropertyValue);
                SetMember(f.Instance, f.Member, c);
            }
            FFixups.Clear();
        }

        /// <summary>
        /// A dotted name such as Form2.Button1 starts at the root when the first part is the root's
        /// name, else at a component of that name under the root's owner, else at a global one. It
        /// then descends through owned components. A plain name is checked against the root, then
        /// its owned components, then global ones.
        /// </summary>
        Component FindComponentByName(string Name) {
            string[] parts = Name.Split('.');
            Component c = Root;
            if (parts.Length > 1) {
                c = null;
                if (Root != null && SysUtils.SameText(TComponentHelper.get_Name(Root), parts[0])) c = Root;
                else if (Root != null && TComponentHelper.get_Owner(Root) != null) c = TComponentHelper.FindComponent(TComponentHelper.get_Owner(Root), parts[0]);
                if (c == null) c = Classes.FindGlobalComponent(parts[0]);
                for (int i = 1; c != null && i < parts.Length; i++) c = TComponentHelper.FindComponent(c, parts[i]);
                return c;
            }
            if (Root != null && SysUtils.SameText(TComponentHelper.get_Name(Root), Name)) return Root;
            Component found = TComponentHelper.FindComponent(Root, Name);
            return found ?? Classes.FindGlobalComponent(Name);
        }

        // ------------------------------------------------------------------ members and conversions

        static MemberInfo FindMember(Type t, string Name) {
            PropertyInfo p = null;
            // When several properties share the name, the first non-indexed one found is used.
            try { p = t.GetProperty(Name, AnyInstance); } catch (AmbiguousMatchException) {
                foreach (PropertyInfo pi in t.GetProperties(AnyInstance)) if (SysUtils.SameText(pi.Name, Name) && pi.GetIndexParameters().Length == 0) { p = pi; break; }
            }
            // Indexed properties are passed over; an event and then a field of that name are tried
            // next.
            if (p != null && p.GetIndexParameters().Length == 0) return p;
            EventInfo e = t.GetEvent(Name, AnyInstance);
            if (e != null) return e;
            return t.GetField(Name, AnyInstance);
        }

        static Type MemberType(MemberInfo m) {
            if (m is PropertyInfo) return ((PropertyInfo)m).PropertyType;
            if (m is EventInfo) return ((EventInfo)m).EventHandlerType;
            return ((FieldInfo)m).FieldType;
        }

        static object GetMember(object target, MemberInfo m) {
            // Write-only properties read as null.
            if (m is PropertyInfo) return ((PropertyInfo)m).CanRead ? ((PropertyInfo)m).GetValue(target, null) : null;
            if (m is FieldInfo) return ((FieldInfo)m).GetValue(target);
            return null;
        }

        static void SetMember(object target, MemberInfo m, object value) {
            try {
                if (m is PropertyInfo) {
                    PropertyInfo p = (PropertyInfo)m;
                    // A read-only property cannot be set from the form file.
                    if (!p.CanWrite) throw new EReadError(Consts.SInvalidProperty + ": " + p.Name);
                    p.SetValue(target, value, null);
                } else if (m is FieldInfo) ((FieldInfo)m).SetValue(target, value);
                else {
                    EventInfo e = (EventInfo)m;
                    // Handlers are added, not replaced, and a null handler adds nothing.
                    if (value != null) e.AddEventHandler(target, (Delegate)value);
                }
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Turns a parsed value into the member type. Booleans become bool and object takes the
        /// data unchanged; enums accept names, sets or numbers; identifiers resolve through
        /// IdentToInt or a public static member; primitives use ChangeType; other types are tried
        /// through conversion operators.
        /// </summary>
        internal static object Convert(Value v, Type type, object context) {
            object data = v.Data;
            if (v.Kind == TValueType.vaTrue || v.Kind == TValueType.vaFalse) data = v.Kind == TValueType.vaTrue;
            if (type == typeof(object)) return data;
            if (type.IsEnum) {
                if (v.Kind == TValueType.vaIdent) return Enum.Parse(type, (string)data, true);
                if (v.Kind == TValueType.vaSet) {
                    long bits = 0;
                    // A set ORs the values of its names, so [A, C] with A = 1 and C = 4 gives 5.
                    foreach (string s in (List<string>)data) bits |= System.Convert.ToInt64(Enum.Parse(type, s, true));
                    return Enum.ToObject(type, bits);
                }
                return Enum.ToObject(type, System.Convert.ToInt64(data));
            }
            // A double is formatted with the invariant culture, so 1.5 becomes "1.5" whatever the
            // current culture.
            if (type == typeof(string)) return data is double ? ((double)data).ToString(CultureInfo.InvariantCulture) : System.Convert.ToString(data, CultureInfo.InvariantCulture);
            // A char takes the first character of the text, or '\0' when the text is empty.
            if (type == typeof(char)) { string s = System.Convert.ToString(data); return s.Length > 0 ? s[0] : '\0'; }
            if (v.Kind == TValueType.vaIdent) {
                int i;
                // An identifier known to IdentToInt becomes a long and goes on to the numeric
                // conversions; otherwise a public static field or property of that name on the
                // target type is returned.
                if (Classes.IdentToInt(type, (string)data, out i)) data = (long)i;
                else {
                    MemberInfo[] named = type.GetMember((string)data, BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase);
                    if (named.Length > 0 && named[0] is FieldInfo) return ((FieldInfo)named[0]).GetValue(null);
                    if (named.Length > 0 && named[0] is PropertyInfo) return ((PropertyInfo)named[0]).GetValue(null, null);
                    throw new EReadError(Consts.SInvalidPropertyValue + " '" + data + "'");
                }
            }
            if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(data, type, CultureInfo.InvariantCulture);
            Type source = data == null ? typeof(object) : data.GetType();
            // Long data tries operators taking int, long and then double, while other data tries
            // its own type and then double. The first op_Implicit or op_Explicit that returns
            // exactly the target type is invoked.
            foreach (Type from in data is long ? new Type[] { typeof(int), typeof(long), typeof(double) } : new Type[] { source, typeof(double) }) {
                foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public)) {
                    if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == type) {
                        ParameterInfo[] ps = m.GetParameters();
                        if (ps.Length == 1 && ps[0].ParameterType == from) return m.Invoke(null, new object[] { System.Convert.ChangeType(data, from, CultureInfo.InvariantCulture) });
                    }
                }
            }
            // Data already of the target type is returned unchanged; anything else is invalid.
            if (type.IsInstanceOfType(data)) return data;
            throw new EReadError(Consts.SInvalidPropertyValue);
        }

        // ------------------------------------------------------------------ value reading (DefineProperty readers)

        Value Take() {
            // Inside an open list, values come from the innermost list; reading past its end is a
            // read error.
            if (FLists.Count > 0) {
                IEnumerator<Value> e = FLists.Peek();
                if (!e.MoveNext()) throw new EReadError(Consts.SReadError);
                return e.Current;
            }
            // Outside lists, the single property value can be taken only once.
            if (FValue == null) throw new EReadError(Consts.SReadError);
            Value v = FValue;
            FValue = null;
            return v;
        }

        Value Peek() {
            // Inside a list no value is reported, so NextValue returns vaNull there.
            if (FLists.Count > 0) return null;
            return FValue;
        }

        public TValueType NextValue() {
            Value v = Peek();
            return v == null ? TValueType.vaNull : v.Kind;
        }

        public TValueType ReadValue() { return Take().Kind; }
        public int ReadInteger() { return System.Convert.ToInt32(Take().Data); }
        public long ReadInt64() { return System.Convert.ToInt64(Take().Data); }
        public double ReadFloat() { return System.Convert.ToDouble(Take().Data, CultureInfo.InvariantCulture); }
        /// <summary>
        /// Currency and dates go through a double, so any numeric value is accepted.
        /// </summary>
        public Currency ReadCurrency() { return (Currency)ReadFloat(); }
        public TDateTime ReadDate() { return (TDateTime)ReadFloat(); }
        /// <summary>
        /// True and False come back as their words.
        /// </summary>
        public string ReadIdent() { Value v = Take(); return v.Kind == TValueType.vaTrue ? "True" : v.Kind == TValueType.vaFalse ? "False" : System.Convert.ToString(v.Data); }
        public char ReadChar() { string s = ReadString(); return s.Length > 0 ? s[0] : '\0'; }

        public string ReadString() {
            Value v = Take();
            if (v.Kind != TValueType.vaString && v.Kind != TValueType.vaIdent) throw new EReadError(Consts.SInvalidPropertyValue);
            return (string)v.Data;
        }

        public bool ReadBoolean() {
            Value v = Take();
            if (v.Kind == TValueType.vaTrue) return true;
            if (v.Kind == TValueType.vaFalse) return false;
            throw new EReadError(Consts.SInvalidPropertyValue);
        }

        /// <summary>
        /// The list's items feed Take until ReadListEnd pops them, and lists can nest.
        /// </summary>
        public void ReadListBegin() {
            Value v = Take();
            if (v.Kind != TValueType.vaList) throw new EReadError(Consts.SInvalidPropertyValue);
            List<Value> l = (List<Value>)v.Data;
            FLists.Push(new PeekableEnumerator(l));
        }

        public bool EndOfList() {
            // Reports the end when no list is open; otherwise it checks whether another MoveNext
            // would pass the last item.
            return FLists.Count == 0 || ((PeekableEnumerator)FLists.Peek()).AtEnd;
        }

        public void ReadListEnd() {
            if (FLists.Count > 0) FLists.Pop();
        }

        /// <summary>
        /// AtEnd looks one position ahead, so EndOfList can be asked before the next item is taken;
        /// Current is valid only after a successful MoveNext.
        /// </summary>
        sealed class PeekableEnumerator : IEnumerator<Value> {
            readonly List<Value> FList;
            int FIndex = -1;
            public PeekableEnumerator(List<Value> List) { FList = List; }
            public bool AtEnd { get { return FIndex + 1 >= FList.Count; } }
            public Value Current { get { return FList[FIndex]; } }
            object IEnumerator.Current { get { return Current; } }
            public bool MoveNext() { FIndex++; return FIndex < FList.Count; }
            public void Reset() { FIndex = -1; }
            public void Dispose() { }
        }
    }
}
