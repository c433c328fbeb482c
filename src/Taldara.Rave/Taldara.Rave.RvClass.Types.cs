using System;
using System.Collections.Generic;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>A sizing handle of a selected control in the designer.</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class TRavePip
    {
        public int Index;
        public TRaveRect OrigRect;
    }

    /// <summary>Listener of a component conversation (TRaveComponent.AddListener).</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public delegate void TRaveListenEvent(TRaveComponent Speaker, object Msg);

    /// <summary>Base of the classes that only make a type distinct.</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class TUniqueTypeModifier
    {
    }

    [TUnitName("Taldara.Rave.RvClass")]
    public delegate void TImportConflictEvent(TRaveComponent OldItem, ref string NewName);

    /// <summary>A compile progress report of the scripting engine.</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class TRaveCompileStatus
    {
        public string ErrorMsg;
        public int Line;
        public int Col;
    }

    /// <summary>A list of method pointers the listeners of a conversation are called through.</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class TRaveMethodList : TList
    {
        public void AddMethod(TMethod Method)
        {
            Add(Method);
        }

        public void RemoveMethod(TMethod Method)
        {
            for (int I = Count - 1; I >= 0; I--)
            {
                if (this[I] is TMethod && ((TMethod)this[I]).Equals(Method))
                {
                    Delete(I);
                    break;
                }
            }
        }
    }

    /// <summary>A list of TRaveComponent (the pages of a report, the members of a group).</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class TRaveComponentList : TList
    {
        public object get_Items(int Index)
        {
            return this[Index];
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }

    /// <summary>
    /// A list of persistent items a component owns and streams (mail merge items, data mirrors);
    /// descendants say which item class to create when the list is read back.
    /// </summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class TRavePersistentList : TList
    {
        public virtual MarshalByRefObject CreateItem(string ItemClass, Component RootOwner)
        {
            return null;
        }

        public object get_Items(int Index)
        {
            return this[Index];
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }

    /// <summary>The read and write procs one TRaveFiler.OverrideProperty call records for a property name.</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class RavePropertyDescriptor
    {
        public string Name;
        public TRaveReaderProc ReadProc;
        public TRaveWriterProc WriteProc;

        public RavePropertyDescriptor(string AName, TRaveReaderProc AReadProc, TRaveWriterProc AWriteProc)
        {
            Name = AName;
            ReadProc = AReadProc;
            WriteProc = AWriteProc;
        }
    }

    /// <summary>The module a Rave class was registered under (RvClass.RaveModuleClassList).</summary>
    [TUnitName("Taldara.Rave.RvClass")]
    public class RaveDefinitionHolder
    {
        public string ModuleName;
    }
}
