/*
 * Reads the component tree that RvClass writes. ReadComponent creates each component from its
 * stored class name, sets its parent and name, and then calls ReadProperties and ReadChildren,
 * which call ReadComponent again for each child. ReadProperties first asks the instance to
 * register its defined and overridden properties. It then reads names until an empty one, and
 * sends each value to a registered procedure, an override, or ReadProperty by reflection.
 * Component references are not set at once: AddForwardRef queues them by name with the owning
 * project. FDefined and FOverrideList are shared, so nested reads save and restore them.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>
    /// Reads what TRaveWriter writes (RvClass): a component record (0, class name, name, properties,
    /// child count, children), a property block (8, then name/value pairs ending with an empty name)
    /// and the tagged values (0 identifier, 1/2/3 integers, 4 char, 5 float, 6 string, 7 set,
    /// 9 component list, 10 persistent list). Defined properties are a size and the bytes their
    /// reader procedure reads.
    /// </summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public partial class TRaveReader : TRaveFiler
    {
        /// <summary>
        /// Belongs to the ReadProperties call currently running; outside such a call it holds
        /// whatever the outermost call saved, so DefineProperty registrations made then are
        /// dropped.
        /// </summary>
        protected internal TRaveReaderDefined FDefined;
        /// <summary>
        /// A reference name that starts with "*" is resolved in this project instead of the project
        /// of the root owner.
        /// </summary>
        public TRaveProjectManager MasterProject;
        /// <summary>
        /// When this is true, each named component read is also registered through
        /// RvClass.AddComponent.
        /// </summary>
        public bool AddComponents;

        public TRaveReader(TStreamHelper AStreamHelper) : base(AStreamHelper)
        {
            FIsReader = true;
        }

        /// <summary>The procedures DefineProperties registers for the instance being read, by name.</summary>
        protected internal sealed class TRaveReaderDefined
        {
            /// <summary>
            /// Each entry stores the property name, with its reader procedure as the entry's
            /// object, so ReadProperties can find it with IndexOf.
            /// </summary>
            public readonly TStringList Names = new TStringList();
        }

        public override void DefineProperty([System.Runtime.InteropServices.In] string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
        {
            // Only the read side is kept; WriteData and HasData play no part in reading.
            if (ReadData != null && FDefined != null) FDefined.Names.AddObject(Name, ReadData);
        }

        public override void DefineBinaryProperty([System.Runtime.InteropServices.In] string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
        {
            if (ReadData != null && FDefined != null) FDefined.Names.AddObject(Name, ReadData);
        }

        public string ReadString() { return StreamHelper.ReadString(); }

        /// <summary>Reads a component record into Instance itself (its class and name are skipped).</summary>
        public void ReadIntoComponent(TRaveComponent Instance)
        {
            // Reads the tag, class name and name and discards them, which keeps the stream aligned
            // with ReadComponent's layout.
            StreamHelper.ReadByte();
            StreamHelper.ReadString();
            StreamHelper.ReadString();
            // FRootOwner is the component that AddForwardRef takes the project from.
            FRootOwner = TComponentHelper.get_Owner(Instance) as TRaveComponent;
            ReadProperties(Instance);
            ReadChildren(Instance);
        }

        /// <summary>Reads a component record into a new component of the stored class, owned by AOwner.</summary>
        public TRaveComponent ReadComponent(Component AOwner, TRaveComponent AParent)
        {
            StreamHelper.ReadByte();
            string ClassName = StreamHelper.ReadString();
            string Name = StreamHelper.ReadString();
            // Looks up the class registered under the stored name and lets its class reference
            // create the instance, owned by AOwner.
            TRaveComponent Result = (Classes.FindClass(ClassName) as TRaveComponent.RaveComponentClass).CreateInstance(AOwner) as TRaveComponent;
            if (AParent != null) Result.Parent = AParent;
            // Set before the properties are read, so references queued for this component use its
            // owner's project. Each child overwrites the field in turn.
            FRootOwner = AOwner as TRaveComponent;
            // A component stored without a name keeps the name it had after creation and is not
            // registered.
            if (!string.IsNullOrEmpty(Name))
            {
                Result.Name = Name;
                if (AddComponents) RvClass.AddComponent(Result);
            }
            ReadProperties(Result);
            ReadChildren(Result);
            return Result;
        }

        protected internal void ReadChildren(TRaveComponent Parent)
        {
            // This count comes from TRaveWriter.WriteChildren.
            int Count = StreamHelper.ReadIndex();
            // A project item owns its children; any other component passes its own owner down. So
            // a nested tree below a project item is owned entirely by that item.
            Component Owner = Parent is TRaveProjectItem ? (Component)Parent : TComponentHelper.get_Owner(Parent);
            for (int I = 0; I < Count; I++) ReadComponent(Owner, Parent);
        }

        public void ReadProperties(MarshalByRefObject Instance)
        {
            // Skips the tag 8 that opens the property block.
            StreamHelper.ReadByte();
            // Nested blocks (tags 8 and 10) call this method again, so the caller's registrations
            // are saved and restored in the finally block.
            TRaveReaderDefined SaveDefined = FDefined;
            FDefined = new TRaveReaderDefined();
            // Cleared so that OverrideProperties starts from an empty list for this instance.
            FOverrideList = null;
            if (Instance is TRaveComponent)
            {
                ((TRaveComponent)Instance).OverrideProperties(this);
                ((TRaveComponent)Instance).DefineProperties(this);
            }
            // Kept in a local because a nested ReadProperties resets FOverrideList to null. The
            // loop puts it back before each property is read.
            TStringList Overrides = FOverrideList;
            try
            {
                string Name = StreamHelper.ReadString();
                while (Name != "")
                {
                    FOverrideList = Overrides;
                    TRaveReaderProc ReadData = null;
                    TRaveWriterProc WriteData = null;
                    // Registered defined properties are checked first, then overrides, and only
                    // then plain reflection.
                    int Index = FDefined.Names.IndexOf(Name);
                    if (Index >= 0)
                        ReadDefined(FDefined.Names.get_Objects(Index));
                    else if (PropertyOverride(Name, ref ReadData, ref WriteData) && ReadData != null)
                        ReadData(this);
                    else
                        ReadProperty(Instance, TypInfo.GetPropInfo(Instance.GetType(), Name));
                    Name = StreamHelper.ReadString();
                }
            }
            finally
            {
                // This call owns the override list built for it and frees it whatever way the loop
                // ends.
                if (Overrides != null) Overrides.Free();
                FOverrideList = null;
                FDefined = SaveDefined;
            }
        }

        void ReadDefined(object Proc)
        {
            // The procedure reads from a private memory stream holding exactly Size bytes, so it
            // cannot read past its own data in the project stream.
            int Size = StreamHelper.ReadIndex();
            byte[] Buffer = new byte[Size];
            StreamHelper.Read(ref Buffer, Size);
            TMemoryStream MS = new TMemoryStream();
            try
            {
                MS.Write(Buffer, Size);
                MS.Position = 0;
                // A binary property's procedure gets the raw stream; a TReaderProc gets a TReader
                // wrapped around it with a 1024-byte buffer.
                if (Proc is TStreamProc) ((TStreamProc)Proc)(MS);
                else
                {
                    TReader R = new TReader(MS, 1024);
                    try { ((TReaderProc)Proc)(R); }
                    finally { R.Free(); }
                }
            }
            finally
            {
                MS.Free();
            }
        }

        /// <summary>Reads one tagged value into PropInfo of Instance (a value of an unknown property is read and dropped).</summary>
        public void ReadProperty(MarshalByRefObject Instance, MemberInfo PropInfo)
        {
            byte Tag = StreamHelper.ReadByte();
            PropertyInfo P = PropInfo as PropertyInfo;
            switch (Tag)
            {
                case 0:
                {
                    string Id = StreamHelper.ReadString();
                    if (P == null) break;
                    // Enums and booleans take the identifier as a value name; for any other type
                    // the identifier is treated as a component name and resolved later.
                    if (P.PropertyType.IsEnum || P.PropertyType == typeof(bool))
                        TypInfo.SetOrdProp(Instance, P, TypInfo.GetEnumValue(P.PropertyType, Id));
                    else
                        AddForwardRef(Id, Instance, P, 0);
                    break;
                }
                case 1: { int V = StreamHelper.ReadIndex(); if (P != null) SetNumber(Instance, P, V); break; }
                // Negative numbers are stored as their magnitude under tag 2: a stored 5 becomes
                // -5. Tag 3 carries a raw 32-bit integer.
                case 2: { int V = -StreamHelper.ReadIndex(); if (P != null) SetNumber(Instance, P, V); break; }
                case 3: { int V = 0; StreamHelper.Read(ref V); if (P != null) SetNumber(Instance, P, V); break; }
                case 4: { char C = '\0'; StreamHelper.Read(ref C); if (P != null) TypInfo.SetOrdProp(Instance, P, C); break; }
                case 5: { double D = StreamHelper.ReadExtended(); if (P != null) TypInfo.SetFloatProp(Instance, P, D); break; }
                case 6: { string S = StreamHelper.ReadString(); if (P != null) TypInfo.SetStrProp(Instance, P, S); break; }
                case 7:
                {
                    // Each member name sets the bit at its enum ordinal: members with ordinals 0
                    // and 2 give Bits 5. An empty name ends the set.
                    int Bits = 0;
                    for (string S = StreamHelper.ReadString(); S != ""; S = StreamHelper.ReadString())
                        if (P != null) Bits |= 1 << TypInfo.GetEnumValue(TypInfo.GetTypeData(P.PropertyType).CompType(), S);
                    if (P != null) TypInfo.SetOrdProp(Instance, P, Bits);
                    break;
                }
                case 8:
                    // Steps back one byte so that the nested ReadProperties reads the tag 8
                    // itself.
                    StreamHelper.Stream.Position = StreamHelper.Stream.Position - 1;
                    ReadProperties(P == null ? null : (MarshalByRefObject)TypInfo.GetObjectProp(Instance, P));
                    break;
                case 9:
                {
                    TRaveComponentList List = P == null ? null : TypInfo.GetObjectProp(Instance, P) as TRaveComponentList;
                    for (string S = StreamHelper.ReadString(); S != ""; S = StreamHelper.ReadString())
                        if (List != null) { List.Add(null); AddForwardRef(S, List, null, List.Count - 1); }
                    break;
                }
                case 10:
                {
                    TRavePersistentList List = P == null ? null : TypInfo.GetObjectProp(Instance, P) as TRavePersistentList;
                    for (string S = StreamHelper.ReadString(); S != ""; S = StreamHelper.ReadString())
                    {
                        // Each item is created from its class name with the default constructor.
                        // Its properties are read even when List is null, so the stream stays
                        // aligned.
                        MarshalByRefObject Item = Activator.CreateInstance(Classes.FindClass(S).InstanceType) as MarshalByRefObject;
                        ReadProperties(Item);
                        if (List != null) List.Add(Item);
                    }
                    break;
                }
                default:
                    // Any tag other than 0 to 10 raises an error, because the rest of the stream
                    // cannot be interpreted.
                    RvDefine.RaveError(RpDefine.Trans("Invalid property value in project stream."));
                    break;
            }
        }

        static void SetNumber(MarshalByRefObject Instance, PropertyInfo P, int Value)
        {
            // Float properties receive the value as a float, and ordinal properties receive it as
            // an ordinal. A reference-type property is set to null whatever the number is.
            if (P.PropertyType == typeof(double) || P.PropertyType == typeof(float)) TypInfo.SetFloatProp(Instance, P, Value);
            else if (!P.PropertyType.IsValueType) P.SetValue(Instance, null);
            else TypInfo.SetOrdProp(Instance, P, Value);
        }

        /// <summary>A component reference is read by name and set by the project once every component is loaded (FreeForwardRefs).</summary>
        void AddForwardRef(string Name, object Instance, MemberInfo PropInfo, int Param)
        {
            // If there is no root owner and the name has no "*", there is no project, and the
            // reference is not queued.
            TRaveProjectManager Project = (FRootOwner != null ? FRootOwner.Project : null) as TRaveProjectManager;
            // For example, "*Report1" is queued as "Report1" in MasterProject.
            if (Name.StartsWith("*") && MasterProject != null) { Project = MasterProject; Name = Name.Substring(1); }
            if (Project != null) Project.AddForwardRef(Name, FRootOwner, Instance, PropInfo, Param);
        }
    }
}
