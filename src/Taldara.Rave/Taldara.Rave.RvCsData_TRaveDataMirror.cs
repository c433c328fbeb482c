/*
 * Defines an item that pairs a string, DataValue, with a target section, SectionMirror, and a
 * fallback flag, IsDefault. TRaveDataMirrorSection scans lists of these items to choose its
 * Mirror. The properties only store and return their backing fields, with no checks. The
 * persistence and object-level members each pass the instance, or the nested factory as Self, to
 * TPersistentHelper or TObjectHelper. The factory and the static constructors run the RvCsData
 * unit's class constructor before either type is used.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using System.ComponentModel;

using Elrevia.Vcl;
using Elrevia.Delphi;

namespace Taldara.Rave
{
  // unit RvCsData

  // implementation uses
  //   RvClass
  // ;

  [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvCsData")]
  public partial class TRaveDataMirror : System.MarshalByRefObject, Elrevia.Vcl.IPersistent
  {
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CLSCompliantAttribute(false)]
    public partial class MirrorClassFactory : Elrevia.Delphi.ClassRef
    {
      /// <summary>
      /// Records TRaveDataMirror's runtime type handle in the inherited FInstanceTypeHandle, which
      /// ties this factory to the type that CreateInstance builds.
      /// </summary>
      public MirrorClassFactory()
      {
        FInstanceTypeHandle = (typeof(Taldara.Rave.TRaveDataMirror)).TypeHandle;
      }
      
      /// <summary>
      /// Runs once, before the factory is first used. It stores a new factory in yz, then forces
      /// TRaveDataMirror's static constructor. That constructor in turn runs the RvCsData unit's
      /// class constructor, so unit setup is done before any item is built.
      /// </summary>
      static MirrorClassFactory()
      {
        yz = new Taldara.Rave.TRaveDataMirror.MirrorClassFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Taldara.Rave.TRaveDataMirror)).TypeHandle);
      }

      /// <summary>
      /// Goes through the parameterless constructor, so the TPersistentHelper setup there runs for
      /// every item made by the factory.
      /// </summary>
      public virtual object CreateInstance()
      {
        return new Taldara.Rave.TRaveDataMirror();
      }
    }
    public TRaveDataMirror() : 
        base()
    {
      // Runs once per instance from the only constructor, so it happens before any of the
      // forwarding members below can be reached.
      Elrevia.Vcl.TPersistentHelper.Create(((System.MarshalByRefObject)(this)));
    }
    
    /// <summary>
    /// Compared in TRaveDataMirrorSection.InitData against the section's field value, either with
    /// WideCompareStr or with RaveCompareText depending on CompareCase. It is stored exactly as
    /// given.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public string DataValue
    {
      get
      {
        string Result = default(string);
        Result = FDataValue;
        return Result;
      }
      
      set
      {
        FDataValue = value;
        return;
      }
    }
    
    /// <summary>
    /// In InitData the SectionMirror of the first item with this flag set becomes the fallback. It
    /// is used only when no item's DataValue matches.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    public bool IsDefault
    {
      get
      {
        bool Result = default(bool);
        Result = FIsDefault;
        return Result;
      }
      
      set
      {
        FIsDefault = value;
        return;
      }
    }
    
    /// <summary>
    /// The section that becomes Mirror when this item is selected. TRaveDataMirrorSection.Changing
    /// replaces it when the referenced component is swapped for another.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public Taldara.Rave.TRaveSection SectionMirror
    {
      get
      {
        Taldara.Rave.TRaveSection Result = default(Taldara.Rave.TRaveSection);
        Result = FSectionMirror;
        return Result;
      }
      
      set
      {
        FSectionMirror = value;
        return;
      }
    }
    
    /// <summary>
    /// The explicit IPersistent members forward to protected virtual counterparts. A subclass
    /// override is therefore honoured whether the call comes through the interface or directly.
    /// </summary>
    void Elrevia.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
    {
      AssignTo(Dest);
    }
    
    /// <summary>
    /// The default behaviour passes this instance and Dest to TPersistentHelper; DefineProperties
    /// and GetOwner below follow the same pattern.
    /// </summary>
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      Elrevia.Vcl.TPersistentHelper.AssignTo(((System.MarshalByRefObject)(this)), Dest);
    }
    
    void Elrevia.Vcl.IPersistent.DefineProperties(Elrevia.Vcl.TFiler Filer)
    {
      DefineProperties(Filer);
    }
    
    protected internal virtual void DefineProperties(Elrevia.Vcl.TFiler Filer)
    {
      Elrevia.Vcl.TPersistentHelper.DefineProperties(((System.MarshalByRefObject)(this)), Filer);
    }
    
    System.MarshalByRefObject Elrevia.Vcl.IPersistent.GetOwner()
    {
      System.MarshalByRefObject Result = default(System.MarshalByRefObject);
      Result = GetOwner();
      return Result;
    }
    
    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      System.MarshalByRefObject Result = default(System.MarshalByRefObject);
      Result = Elrevia.Vcl.TPersistentHelper.GetOwner(((System.MarshalByRefObject)(this)));
      return Result;
    }
    
    /// <summary>
    /// Nothing here copies DataValue, SectionMirror or IsDefault itself.
    /// TRaveDataMirrorSection.SetDataMirrors copies those three properties by hand.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source)
    {
      Elrevia.Vcl.TPersistentHelper.Assign(((System.MarshalByRefObject)(this)), Source);
      return;
    }
    
    public virtual string GetNamePath()
    {
      string Result = default(string);
      Result = Elrevia.Vcl.TPersistentHelper.GetNamePath(((System.MarshalByRefObject)(this)));
      return Result;
    }
    
    public virtual Elrevia.Vcl.IDesignerNotify GetRootDesigner()
    {
      Elrevia.Vcl.IDesignerNotify Result = default(Elrevia.Vcl.IDesignerNotify);
      Result = Elrevia.Vcl.TPersistentHelper.GetRootDesigner(((System.MarshalByRefObject)(this)));
      return Result;
    }
    
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(((System.Object)(this)));
      return;
    }
    
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
    public Elrevia.Delphi.ClassRef ClassType()
    {
      Elrevia.Delphi.ClassRef Result = default(Elrevia.Delphi.ClassRef);
      Result = Elrevia.Delphi.TObjectHelper.ClassType(((System.Object)(this)));
      return Result;
    }
    
    /// <summary>
    /// These class-level members take the factory as Self instead of an instance, so they can be
    /// called without creating an item. Each one only forwards to the TObjectHelper method of the
    /// same name.
    /// </summary>
    [Elrevia.Delphi.TMethodAttribute((uint)4u)]
    public static string ClassName(Taldara.Rave.TRaveDataMirror.MirrorClassFactory Self)
    {
      string Result = default(string);
      Result = Elrevia.Delphi.TObjectHelper.ClassName(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute((uint)4u)]
    public static bool ClassNameIs(Taldara.Rave.TRaveDataMirror.MirrorClassFactory Self, [System.Runtime.InteropServices.InAttribute()] string Name)
    {
      bool Result = default(bool);
      Result = Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      return Result;
    }
    
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef))]
    [Elrevia.Delphi.TMethodAttribute((uint)4u)]
    public static Elrevia.Delphi.ClassRef ClassParent(Taldara.Rave.TRaveDataMirror.MirrorClassFactory Self)
    {
      Elrevia.Delphi.ClassRef Result = default(Elrevia.Delphi.ClassRef);
      Result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute((uint)4u)]
    public static System.Type ClassInfo(Taldara.Rave.TRaveDataMirror.MirrorClassFactory Self)
    {
      System.Type Result = default(System.Type);
      Result = Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute((uint)4u)]
    public static bool InheritsFrom(Taldara.Rave.TRaveDataMirror.MirrorClassFactory Self, Elrevia.Delphi.ClassRef AClass)
    {
      bool Result = default(bool);
      Result = Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute((uint)4u)]
    public static System.Reflection.MemberInfo MethodAddress(Taldara.Rave.TRaveDataMirror.MirrorClassFactory Self, [System.Runtime.InteropServices.InAttribute()] string AName)
    {
      System.Reflection.MemberInfo Result = default(System.Reflection.MemberInfo);
      Result = Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
      return Result;
    }
    
    [Elrevia.Delphi.TMethodAttribute((uint)4u)]
    public static string MethodName(Taldara.Rave.TRaveDataMirror.MirrorClassFactory Self, System.Reflection.MemberInfo ACode)
    {
      string Result = default(string);
      Result = Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
      return Result;
    }
    
    /// <summary>
    /// FieldAddress and Dispatch act on this instance rather than on the factory. Dispatch passes
    /// Message by reference, so the helper can replace it.
    /// </summary>
    public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
    {
      object Result = default(object);
      Result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
      return Result;
    }
    
    public void Dispatch( ref object Message)
    {
      Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
      return;
    }
    
    /// <summary>
    /// Makes the RvCsData unit's class constructor run before this type's first use; the factory's
    /// static constructor triggers this one.
    /// </summary>
    static TRaveDataMirror()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Taldara.Rave.Units.RvCsData)).TypeHandle);
    }

  }
}
