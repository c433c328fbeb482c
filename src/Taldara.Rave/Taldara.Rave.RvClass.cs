/*
 * Serializes Rave components into a tagged binary stream through a TStreamHelper. TRaveFiler holds
 * that helper and a sorted list of per-property override handlers, and TRaveWriter does the
 * writing. The path runs WriteComponent, then WriteProperties, then WriteProperty, then the small
 * Write* methods, each of which puts a one-byte type tag before its value. Nested objects and
 * persistent-list items recurse back into WriteProperties. Each WriteProperties call resets the
 * shared FOverrideList, lets the instance register overrides into it, and frees it when done, so
 * the list lives for one property block only.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Drawing;
using System.Reflection;
using Taldara.Rave.Units;
namespace Taldara.Rave
{
    [TUnitName("Taldara.Rave.RvClass")]
    public partial class TRaveFiler
        : TFiler, IDisposable
    {
        /// <summary>
        /// Destination of all output; the TFiler base is given a null stream, so every byte goes
        /// through this helper.
        /// </summary>
        protected internal TStreamHelper FStreamHelper;
        /// <summary>
        /// Created lazily by OverrideProperty and kept sorted so PropertyOverride can look names up
        /// with Find.
        /// </summary>
        protected internal TStringList FOverrideList;
        protected internal bool FIsReader;
        /// <summary>
        /// Guard that makes Dispose run its body once; later calls do nothing.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// The base filer gets a null stream and a 16-byte buffer because it is never used for
        /// output here.
        /// </summary>
        public TRaveFiler(TStreamHelper AStreamHelper)
            : base((TStream)(TMemoryStream) null, 16)
        {
            FStreamHelper = AStreamHelper;
        }

        /// <summary>
        /// VIRTUAL METHOD: TRaveFiler << TObject
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

        public void OverrideProperty(string Name, TRaveReaderProc ReadData, TRaveWriterProc WriteData)
        {
            // Registers only when the handler for the filer's direction is present: ReadData when
            // IsReader is true, WriteData otherwise. A call with only the other handler is
            // dropped.
            if (IsReader && ReadData != null || !IsReader && WriteData != null)
            {
                if ((TStringList) null == FOverrideList)
                {
                    FOverrideList = new TStringList();
                    FOverrideList.Sorted = true;
                }
                // Each entry keeps both handlers under the property name, so one list can serve
                // reading and writing.
                OverrideList.AddObject(Name, (object) new RavePropertyDescriptor(Name, ReadData, WriteData));
            }
        }

        /// <summary>
        /// Returns false when no override list exists or the name is absent, leaving ReadData and
        /// WriteData unchanged. On a hit it copies both handlers out, so either may still be null.
        /// </summary>
        public bool PropertyOverride(string Name, ref TRaveReaderProc ReadData, ref TRaveWriterProc WriteData)
        {
            bool result;
            if ((TStringList) null != FOverrideList)
            {
                int i = 0;
                result = OverrideList.Find(Name, out i);
                if(result)
                {
                    RavePropertyDescriptor Local_ent = OverrideList.get_Objects(i) as RavePropertyDescriptor;
                    ReadData = Local_ent.ReadProc;
                    WriteData = Local_ent.WriteProc;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The base filer ignores defined properties; TRaveWriter overrides this to store them.
        /// </summary>
        public override void DefineProperty([In] string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
        {
        }

        public override void DefineBinaryProperty([In] string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
        {
        }

        public override void FlushBuffer()
        {
        }

        [ Browsable(false)]
        public bool IsReader
        {
            get
            {
                return FIsReader;
            }
        }

        [ Browsable(false)]
        public TStringList OverrideList
        {
            get
            {
                return FOverrideList;
            }
        }

        [ Browsable(false)]
        public TRaveComponent RootOwner
        {
            get
            {
                return FRootOwner;
            }
        }

        [ Browsable(false)]
        public TStreamHelper StreamHelper
        {
            get
            {
                return FStreamHelper;
            }
        }
    }


    [TUnitName("Taldara.Rave.RvClass")]
    public partial class TRaveWriter
        : TRaveFiler
    {
        protected internal  MarshalByRefObject DefineInstance;

        public TRaveWriter(TStreamHelper AStreamHelper) : base(AStreamHelper)
        {
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                base.Dispose();
                Disposed_ = true;
            }
        }

		/// <summary>
        /// VIRTUAL METHOD: TRaveWriter <= TRaveFiler
        /// </summary>
        /// <exclude/>
		/// <keyword id="RVSE"/>
        /// <keyword id="RaveSerialize"/>
        /// <keyword id="DefineProperty"/>
        public override void DefineProperty([In] string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData)
        {
            // Nothing is written unless there is a writer callback and HasData is true, so empty
            // custom data leaves no trace in the stream.
            if ((TWriterProc) null != WriteData && HasData)
            {
                TMemoryStream Local_MS = new TMemoryStream();
                try
                {
                    // The callback writes into a private memory stream through a TWriter with a
                    // 1024-byte buffer (sizeof(int) * 256), so the data's length is known before
                    // anything reaches StreamHelper.
                    TWriter Local_W = new TWriter(Local_MS, sizeof(int) * 256);
                    try
                    {
                        WriteData(Local_W);
                    }
                    finally
                    {
                        // The writer is freed before Local_MS.Size is read, so the size is taken
                        // after the writer is done with the stream.
                        Local_W.Free();
                    }
                    // Record layout is the property name, then the byte count as an index, then
                    // the raw bytes. A reader can skip the value by its length.
                    StreamHelper.Write(Name);
                    StreamHelper.WriteIndex((int) Local_MS.Size);
                    StreamHelper.Write(Local_MS.Memory, (int) Local_MS.Size);
                }
                finally
                {
                    Local_MS.Free();
                }
            }
        }

        /// <summary>
        /// VIRTUAL METHOD: TRaveWriter <= TRaveFiler
        /// </summary>
        /// <exclude/>
		/// <keyword id="RVSE"/>
        /// <keyword id="RaveSerialize"/>
        /// <keyword id="DefineBinaryProperty"/>
        public override void DefineBinaryProperty([In] string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData)
        {
            // Same record layout as DefineProperty, but the callback writes straight into the
            // memory stream with no TWriter around it.
            if ((TStreamProc) null != WriteData && HasData)
            {
                TMemoryStream Local_MS = new TMemoryStream();
                try
                {
                    WriteData(Local_MS);
                    StreamHelper.Write(Name);
                    StreamHelper.WriteIndex((int) Local_MS.Size);
                    StreamHelper.Write(Local_MS.Memory, (int) Local_MS.Size);
                }
                finally
                {
                    Local_MS.Free();
                }
            }
        }

        /// <summary>
        /// VIRTUAL METHOD: TRaveWriter <= TRaveFiler
        /// </summary>
        public override void FlushBuffer()
        {
        }

        /// <summary>
        /// NON-STATIC METHOD
        /// </summary>
		/// <param name="DoChildren">
        ///  Choose whether or not to write the sub-controls of the <see cref="TRaveComponent"/>.
        /// </param>
        public void WriteComponent(TRaveComponent Value, bool DoChildren)
        {
            TStreamHelper Local_sh = StreamHelper;
            {
                // Sets RootOwner, which QualifiedComponentName compares against to decide whether
                // a referenced component needs its owner's name as a prefix.
                FRootOwner = (TRaveComponent) TComponentHelper.get_Owner(Value);
                // A component record is a 0 byte, the class name, the component name, its property
                // block, then the children section.
                Local_sh.WriteByte(0);
                Local_sh.Write(TRaveComponent.ClassName(Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(Value) as TRaveComponent.RaveComponentClass));
                Local_sh.Write(Value.Name);
                WriteProperties(Value);
                if (DoChildren)
                {
                    WriteChildren(Value);
                }
                else
                {
                    // When children are skipped, an index of 0 is written in place of the children
                    // section.
                    Local_sh.WriteIndex(0);
                }
            }
        }

        /// <summary>
        /// NON-STATIC METHOD
        /// </summary>
        public void WritePropName(MemberInfo PropInfo)
        {
            // Writes only the name; the Write* call that follows adds the value with its tag.
            StreamHelper.Write(PropInfo.Name);
        }

        /// <summary>
        /// NON-STATIC METHOD
        /// </summary>
        public void WriteProperties(MarshalByRefObject Instance)
        {
            TStreamHelper Local_sh = StreamHelper;
            {
                // Tag 8 opens a property block; the empty string written after the loop closes it.
                Local_sh.WriteByte(8);
                // Clears any list left from an enclosing call so that only this instance's
                // OverrideProperties entries are seen.
                FOverrideList = (TStringList) null;
                if (Instance is TRaveComponent) ((Instance as TRaveComponent)).OverrideProperties(this);
                // Use a temporary pointer to FOverrideList, because it gets set to nil in DefineProperties() below!!
                TStringList Local_OVERRIDELIST_POINTER = FOverrideList;
                // Records which object's properties are being written while DefineProperties runs.
                DefineInstance = Instance;
                if (Instance is TRaveComponent) ((Instance as TRaveComponent)).DefineProperties(this);
                else if ((MarshalByRefObject) null != Instance)
                         // A class with no DefineProperties of its own (TPersistent's does nothing) is skipped.
                         Instance.GetType().GetMethod("DefineProperties", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(Instance, new object[] { this });
                // PropList may be null, so PropCount falls back to 0 and the loop does nothing.
                MemberInfo[] PropList = TypInfo.GetPropInfos(TObjectHelper.ClassInfo(TObjectHelper.ClassType(Instance)));
                int PropCount = (PropList??new MemberInfo[0]).Length;
                for (int i = 0; i < PropCount; i++)
                {
                    MemberInfo LocalPropInfo = PropList[i];
                    // A component's Name is skipped here because WriteComponent already wrote it
                    // just after the class name.
                    // Only published properties are saved: public ones are marked [Browsable(false)]
                    // and array properties are never published.
                    if ((!(Instance is Component) || string.CompareOrdinal(LocalPropInfo.Name, "Name") != 0) && ((PropertyInfo)LocalPropInfo).GetIndexParameters().Length == 0 && (Attribute.GetCustomAttribute(LocalPropInfo, typeof(BrowsableAttribute), true) as BrowsableAttribute)?.Browsable != false)
                    {
                        // Restored on each pass because an override callback or a nested
                        // WriteProperties call for an object-valued property sets FOverrideList to
                        // null.
                        FOverrideList = Local_OVERRIDELIST_POINTER;
                        TRaveReaderProc ReadData = null;
                        TRaveWriterProc WriteData = null;
                        // An override with a writer replaces normal handling completely, even for
                        // a property that is not stored. Without one, only stored properties are
                        // written.
                        if (PropertyOverride(LocalPropInfo.Name, ref ReadData, ref WriteData) && (TRaveWriterProc) null != WriteData)
                        {
                            WriteData(this);
                        }
                        else if (TypInfo.IsStoredProp(Instance, LocalPropInfo))
                        {
                            WriteProperty(Instance, LocalPropInfo);
                        }
                    }
                }
                Local_sh.Write("");
                // The list is freed here because this call created it; the next WriteProperties
                // call starts over from null.
                if ((TStringList) null != Local_OVERRIDELIST_POINTER)
                {
                    RvUtil.ClearStringList(Local_OVERRIDELIST_POINTER);
                    Local_OVERRIDELIST_POINTER.Free();
                }
            }
        }

        /// <exclude/>
        public void WriteProperty(MarshalByRefObject Instance, MemberInfo PropInfo)
        {
            {
                // Read-only properties and properties that are not stored are never written, since
                // they could not be restored on load.
                if (((PropInfo as PropertyInfo).GetSetMethod() == null) || !TypInfo.IsStoredProp(Instance, PropInfo)) return;
            }
            // The property's type kind picks the encoding; for each ordinal kind, a value equal to
            // the declared default is left out.
            Elrevia.Vcl.TTypeKind PropInfo_Type = TTypeInfoHelper.TypeKind(TPropInfoHelper.TypeInfo(PropInfo));
            switch (PropInfo_Type)
            {
            case Elrevia.Vcl.TTypeKind.tkInteger:
                int IntVal = TypInfo.GetOrdProp(Instance, PropInfo);
                // Example: an integer property with value 10 and default 0 writes its name, then
                // tag 1 with index 10. A value of 0 writes nothing.
                if (IntVal != TypInfo.GetOrdPropDefault(PropInfo))
                {
                    WritePropName(PropInfo);
                    WriteInteger(IntVal);
                }
                break;
            case Elrevia.Vcl.TTypeKind.tkChar:
                IntVal = TypInfo.GetOrdProp(Instance, PropInfo);
                if (IntVal != TypInfo.GetOrdPropDefault(PropInfo))
                {
                    WritePropName(PropInfo);
                    WriteChar((char) IntVal);
                }
                break;
            case Elrevia.Vcl.TTypeKind.tkEnumeration:
                IntVal = TypInfo.GetOrdProp(Instance, PropInfo);
                if (IntVal != TypInfo.GetOrdPropDefault(PropInfo))
                {
                    WritePropName(PropInfo);
                    // Enumerations are stored by name rather than ordinal; for example, ordinal 2
                    // writes tag 0 with the name at position 2.
                    WriteID(TypInfo.GetEnumName(TPropInfoHelper.TypeInfo(PropInfo), IntVal));
                }
                break;
            // Floats have no default check and are always written.
            case Elrevia.Vcl.TTypeKind.tkFloat:
                WritePropName(PropInfo);
                WriteFloat(TypInfo.GetFloatProp(Instance, PropInfo));
                break;
            case Elrevia.Vcl.TTypeKind.tkString:
                {
                    string StrVal = TypInfo.GetStrProp(Instance, PropInfo);
                    // Null and empty strings are both left out, so both read back as the
                    // property's unset value.
                    if (!string.IsNullOrEmpty(StrVal))
                    {
                        WritePropName(PropInfo);
                        WriteString(StrVal);
                    }
                }
                break;
            case Elrevia.Vcl.TTypeKind.tkSet:
                IntVal = TypInfo.GetOrdProp(Instance, PropInfo);
                if (IntVal != TypInfo.GetOrdPropDefault(PropInfo))
                {
                    WritePropName(PropInfo);
                    		// Tag 7 starts a set: the name of each member whose bit is on, then an
                    		// empty string. Example: IntVal 5 has bits 0 and 2 on, so it writes
                    		// the names at ordinals 0 and 2. Only bits 0 to 31 are examined.
                    		StreamHelper.WriteByte(7);
                    		for(int sInc = 0; sInc < 32; sInc++)
                    		{
                    			if((sInc < 32) ? (IntVal & 1 << sInc) != 0 : false)
                    			{
                    				StreamHelper.Write(TypInfo.GetEnumName(TypInfo.GetTypeData(TPropInfoHelper.TypeInfo(PropInfo)).CompType(), sInc));
                    			}
                    		}
                    		StreamHelper.Write("");
                }
                break;
            case Elrevia.Vcl.TTypeKind.tkClass:

                {
                    object ObjVal = TypInfo.GetObjectProp(Instance, PropInfo, (ClassRef) null);
                    if (null == ObjVal)
                    {
                        // A null object is written as integer 0 only when the declared default is
                        // neither 0 nor int.MinValue; otherwise nothing is written.
                        if (TypInfo.GetOrdPropDefault(PropInfo) != 0 && TypInfo.GetOrdPropDefault(PropInfo) != int.MinValue)
                        {
                            WritePropName(PropInfo);
                            WriteInteger(0);
                        }
                    }
                    else if (ObjVal is Component)
                    {
                        WritePropName(PropInfo);
                        WriteID(QualifiedComponentName(this, ObjVal as Component));
                    }
                    else if (ObjVal is MarshalByRefObject)
                    {
                        WritePropName(PropInfo);
                        // Other object values are written inline as a nested property block under
                        // this property's name.
                        WriteProperties(ObjVal as MarshalByRefObject);
                    }
                    else if (ObjVal is TRaveComponentList)
                    {
                        WritePropName(PropInfo);
                        		// Tag 9 holds a component list as qualified names, closed by an
                        		// empty string.
                        		StreamHelper.WriteByte(9);
                        		TRaveComponentList LocalLST = ObjVal as TRaveComponentList;
                        		for(int sInc = 0; sInc < LocalLST.Count; sInc++)
                        		{
                        			StreamHelper.Write(QualifiedComponentName(this, LocalLST.get_Items(sInc) as Component));
                        		}
                        		StreamHelper.Write("");
                    }
                    else if (ObjVal is TRavePersistentList)
                    {
                        WritePropName(PropInfo);
                        // Tag 10 holds a persistent list: a class name and a property block for
                        // each non-null item, closed by an empty string. Null items are skipped
                        // without leaving a placeholder.
                        StreamHelper.WriteByte(10);
                        {
                            TRavePersistentList LocalLST = ObjVal as TRavePersistentList;
                            for(int sInc = 0; sInc < LocalLST.Count; sInc++)
                            {
                            	object tempVar = LocalLST.get_Items(sInc);
                            	if(tempVar != null)
                            	{
                            		StreamHelper.Write(TObjectHelper.ClassName(TObjectHelper.ClassType(tempVar)));
                            		WriteProperties(tempVar as MarshalByRefObject);
                            	}
                            }
                        }
                        StreamHelper.Write("");
                    }
                    else RvDefine.RaveError(RpDefine.Trans("Attempt to write invalid class type."));
                }
                break;
            case Elrevia.Vcl.TTypeKind.tkLString:
            case Elrevia.Vcl.TTypeKind.tkWString:
                {
                    string StrVal = TypInfo.GetStrProp(Instance, PropInfo);
                    if (!string.IsNullOrEmpty(StrVal))
                    {
                        WritePropName(PropInfo);
                        WriteString(StrVal);
                    }
                }
                break;
            default:
                // A variant property named Tag is skipped silently; any other unhandled kind
                // raises an error that gives the numeric kind.
                if (!((PropInfo_Type == Elrevia.Vcl.TTypeKind.tkVariant) && string.CompareOrdinal(PropInfo.Name, "Tag") == 0)) RvDefine.RaveError(RpDefine.Trans("Attempt to write invalid property type.  TTypeKind = " + SysUtils.IntToStr((sbyte) (byte) PropInfo_Type)));
                break;
            }
        }

        public void WriteID(string Value)
        {
            TStreamHelper Local_sh = StreamHelper;
            {
                // Tag 0 marks an identifier: an enum name or a component reference.
                Local_sh.WriteByte(0);
                Local_sh.Write(Value);
            }
        }

        /// <summary>
        /// NON-STATIC METHOD
        /// </summary>
        public void WriteInteger(int Value)
        {
            TStreamHelper Local_sh = StreamHelper;
            {
                // Values from 0 to 268435455 use tag 1 with a compact index, and negatives down to
                // -268435455 use tag 2 with the magnitude. Example: -5 writes tag 2 and index 5,
                // while 300000000 falls through to tag 3 with a full int.
                if (Value >= 0 && Value < 268435456)
                {
                    Local_sh.WriteByte(1);
                    Local_sh.WriteIndex(System.Math.Abs(Value));
                }
                else if (Value < 0 && Value > -268435456)
                    {
                        Local_sh.WriteByte(2);
                        Local_sh.WriteIndex(System.Math.Abs(Value));
                    }
                else
                {
                    Local_sh.WriteByte(3);
                    Local_sh.Write(Value);
                }
            }
        }

        /// <summary>
        /// NON-STATIC METHOD
        /// </summary>
        public void WriteChar(char Value)
        {
            TStreamHelper Local_sh = StreamHelper;
            {
                Local_sh.WriteByte(4);
                Local_sh.Write(Value);
            }
        }

        /// <summary>
        /// NON-STATIC METHOD
        /// </summary>
        public void WriteFloat([Extended] double Value)
        {
            TStreamHelper Local_sh = StreamHelper;
            {
                Local_sh.WriteByte(5);
                // Tag 5 followed by the value in extended format.
                Local_sh.WriteExtended(Value);
            }
        }

        /// <summary>
        /// NON-STATIC METHOD
        /// </summary>
        public void WriteString(string Value)
        {
            TStreamHelper Local_sh = StreamHelper;
            {
                Local_sh.WriteByte(6);
                Local_sh.Write(Value);
            }
        }

        /// <summary>
        /// Returns null for a null component. Otherwise it returns the bare name, prefixed with
        /// "Owner." when the owner is neither RootOwner nor the project manager, then with "*" when
        /// the component's class reports UseMaster. Example: Text1 owned by Page2 while writing
        /// Page1 gives "Page2.Text1". RootOwner must already be set, because its Project is read.
        /// </summary>
        private static string QualifiedComponentName([In] TRaveWriter Self, Component C1)
        {
            string Result = null;
            if ((Component) null != C1)
            {
                Result = TComponentHelper.get_Name(C1);
                if (!Equals(Self.RootOwner, TComponentHelper.get_Owner(C1)) && !Equals(Self.RootOwner.Project as TRaveProjectManager, TComponentHelper.get_Owner(C1)))
                    Result = TComponentHelper.get_Name(TComponentHelper.get_Owner(C1)) + "." + Result;
                if (C1 is TRaveComponent && (Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(C1) as TRaveComponent.RaveComponentClass).UseMaster()) Result = "*" + Result;
            }
            return Result;
        }
    }//class TRaveWriter 
}
