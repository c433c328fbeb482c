/*
 * Keeps the symbol tables of a script module. TScopeManager ties a module (TRCPUModule) to a
 * TTypeManager, which holds the module's types in insertion order with 1-based indices, and to a
 * TIDManager, which holds named identifiers in a list kept sorted for binary search. Scopes chain
 * through a parent, so FindID looks in the local scope first and then outward. AddVar places
 * variables in the module's data area, or at negative stack offsets for nested scopes. Saving and
 * loading go through a TStreamHelper, types before identifiers, and each item's stream constructor
 * re-reads the leading tag byte that was peeked to choose its class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvLEModule")]
	public partial class TScopeManager : IDisposable
	{
		/// <summary>
		/// Running byte count of the variables laid out in this scope. AddVar uses it to place the
		/// next variable and then advances it by that variable's size; DataSize exposes it.
		/// </summary>
		internal int DataIdx;
		protected internal TRCPUModule FOwner;
		protected internal TScopeManager FParent;
		protected internal TTypeManager FTypeManager;
		protected internal TIDManager FIDManager;
		/// <summary>
		/// Stack of object variables whose class members are visible without qualification; index 0
		/// is the most recently pushed.
		/// </summary>
		protected internal TList FObjectScope;
		/// <summary>
		/// Set once Dispose has run, so a second call does nothing.
		/// </summary>
		protected internal bool Disposed_;

		/// <summary>
		/// Registers itself as the owner's scope before building the managers. The owner's
		/// TypeHelper is shared by the type and ID managers, and types added later get the owner
		/// module as their Owner.
		/// </summary>
		public TScopeManager(TScopeManager AParent, TRCPUModule AOwner)
			: base()
		{
			FOwner = AOwner;
			FParent = AParent;
			Owner.FScope = this;
			ClearData();
			FTypeManager = new TTypeManager(Owner, Owner.TypeHelper);
			FIDManager = new TIDManager(Owner.TypeHelper);
			FObjectScope = new TList();
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// FreeAndNil takes a ref object, so each field goes through an object local, and
				// the null it leaves is cast back into the typed field.
				object ScopeList = FObjectScope;
				SysUtils.FreeAndNil(ref ScopeList);
				FObjectScope = ((TList)ScopeList);
				
				object IDs = FIDManager;
				SysUtils.FreeAndNil(ref IDs);
				FIDManager = ((TIDManager)IDs);
				
				object Types = FTypeManager;
				SysUtils.FreeAndNil(ref Types);
				FTypeManager = ((TTypeManager)Types);
				
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reads types before identifiers, the same order SaveToStreamHelper writes them, so the
		/// two methods must change together.
		/// </summary>
		public void LoadFromStreamHelper(TStreamHelper StreamHelper)
		{
			FTypeManager.LoadFromStreamHelper(StreamHelper);
			FIDManager.LoadFromStreamHelper(StreamHelper);
		}

		public void SaveToStreamHelper(TStreamHelper StreamHelper)
		{
			// Only a root scope, one with no parent, can be saved; a nested one is reported
			// through RaiseError before anything is written.
			if (FParent != null)
			{
				RvLEUtil.RaiseError(RpDefine.Trans("Cannot save a nested module state."));
			}
			FTypeManager.SaveToStreamHelper(StreamHelper);
			FIDManager.SaveToStreamHelper(StreamHelper);
		}

		/// <summary>
		/// Looks in this scope's ID manager first and walks to the parent only when the name is
		/// absent here, so a local name hides the same name further out. Returns null when no scope
		/// in the chain has it.
		/// </summary>
		public TBaseID FindID(string ID)
		{
			TBaseID Result;
			TBaseID Found = IDManager.Find(ID);
			if (Found == null)
			{
				if (Parent != null)
				{
					Found = Parent.FindID(ID);
				}
				else
				{
					Found = null;
				}
			}
			Result = ( Found);
			
			return Result;
		}

		/// <summary>
		/// When the name already exists in this scope, frees the object it just built, leaves the
		/// existing entry as it is and returns null. AddOp, AddFunc and AddConst follow the same
		/// pattern.
		/// </summary>
		public TTypeID AddType(string ID, TBaseType BaseType)
		{
			TTypeID Result;
			TTypeID InputV = new TTypeID(ID, BaseType);
			TTypeID Output = (TTypeID)IDManager.Add(InputV);
			if (Output == null)
			{
				InputV.Free();
			}
			Result = ( Output);
			
			return Result;
		}

		public TVarID AddVar(string ID, TBaseType BaseType)
		{
			TVarID Result;
			TVarID IDObject;
			// A nested scope places each variable at a negative offset that covers its own size,
			// while the root scope uses positive offsets into the data area. For sizes 4 then 8, a
			// nested scope gives offsets -4 and -12 and a root scope gives 0 and 4; DataIdx ends
			// at 12 in both cases.
			if (Parent != null)
			{
				IDObject = new TVarID(ID, BaseType, -(DataIdx + BaseType.Size), TAddressLoc.alStack);
			}
			else
			{
				IDObject = new TVarID(ID, BaseType, DataIdx, TAddressLoc.alData);
			}
			TVarID Output = (TVarID)IDManager.Add(IDObject);
			// DataIdx grows only when the name was new, so a rejected duplicate takes no space.
			if (Output != null)
			{
				DataIdx += BaseType.Size;
			}
			else
			{
				IDObject.Free();
			}
			Result = ( Output);
			
			return Result;
		}

		public OpId AddOp(string ID, TOpKind OpKind)
		{
			OpId Result;
			OpId IDObject = new OpId(ID, OpKind);
			OpId Output = (OpId)IDManager.Add(IDObject);
			if (Output == null)
			{
				IDObject.Free();
			}
			Result = ( Output);
			
			return Result;
		}

		public TFuncID AddFunc(string ID, TBaseType BaseType)
		{
			TFuncID Result;
			TFuncID IDObject = new TFuncID(ID, BaseType);
			TFuncID Output = (TFuncID)IDManager.Add(IDObject);
			if (Output == null)
			{
				IDObject.Free();
			}
			Result = ( Output);
			
			return Result;
		}

		public TConstID AddConst(string ID, TBaseType BaseType, ref object Data)
		{
			TConstID Result;
			// The constant's data is a block of BaseType.Size bytes.
			byte[] DataBytes = Data as byte[];
			TConstID IDObject = new TConstID(ID, BaseType, ref DataBytes, BaseType.Size);
			TConstID Output = (TConstID)IDManager.Add(IDObject);
			if (Output == null)
			{
				IDObject.Free();
			}
			Result = ( Output);
			
			return Result;
		}

		/// <summary>
		/// Resets the layout counter, so the next variable starts at offset 0 in a root scope or at
		/// -Size in a nested one.
		/// </summary>
		public void ClearData()
		{
			DataIdx = 0;
		}

		/// <summary>
		/// Inserts at the front, so the latest object is searched first. Each push is paired with a
		/// PopObjectScope, which removes that same front entry.
		/// </summary>
		public void PushObjectScope(TVarID AObject)
		{
			FObjectScope.Insert(0, (object)AObject);
		}

		public void PopObjectScope()
		{
			FObjectScope.Delete(0);
		}

		public TVarID FindObjectScope(string ID)
		{
			int Idx = default(int);
			TStructureMember Member = default(TStructureMember);
			int Level = default(int);
			int Count = FObjectScope.Count;
			for (int I = 0; I < Count; I++)
			{
				// Each entry is treated as a variable of class type. The index, member and level
				// that FindMember reports are discarded; only whether the member exists matters.
				// Returns the innermost object that has a member named ID, or null.
				TVarID Obj = (TVarID)FObjectScope[I];
				if (((TClassType)Obj.BaseType).FindMember(ID, TScopeSet.ssAll, ref Idx, ref Member, ref Level))
				{
					return Obj;
				}
			}
			return null;
		}
		 [Browsable(false)] public TRCPUModule Owner => FOwner;

		 [Browsable(false)] public TScopeManager Parent => FParent;

		 [Browsable(false)] public TTypeManager TypeManager => FTypeManager;

		 [Browsable(false)] public TIDManager IDManager => FIDManager;

		 /// <summary>
		 /// Reads and writes DataIdx directly, so setting it moves where the next AddVar places its
		 /// variable.
		 /// </summary>
		 [Browsable(false)] public int DataSize { get { return DataIdx; } set { DataIdx = value; } }
		/// <summary>
		/// Free, ClassType and the static class-reference helpers below all forward to
		/// TObjectHelper; the static ones cast their factory argument to ClassRef.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(0x4U)]
		public static string ClassName(ScopeManagerFactory Self)
		{
			return TObjectHelper.ClassName((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool ClassNameIs(ScopeManagerFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ClassRef)Self, Name);
		}
		[TMethodAttribute(0x4U)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(ScopeManagerFactory Self)
		{
			return TObjectHelper.ClassParent((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static Type ClassInfo(ScopeManagerFactory Self)
		{
			return TObjectHelper.ClassInfo((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool InheritsFrom(ScopeManagerFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom((ClassRef)Self, AClass);
		}
		[TMethodAttribute(0x4U)]
		public static System.Reflection.MemberInfo MethodAddress(ScopeManagerFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ClassRef)Self, AName);
		}
		[TMethodAttribute(0x4U)]
		public static string MethodName(ScopeManagerFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassRef)Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the static constructor of RvLEModule before this class is first used.
		/// </summary>
		static TScopeManager()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvLEModule).TypeHandle);
		}
	}
	[TUnitName("Taldara.Rave.RvLEType")]
	public partial class TTypeManager : IDisposable
	{
		/// <summary>
		/// Owns its types: Clear and Dispose free every entry.
		/// </summary>
		internal TList TypeList;
		internal TTypeHelper TypeHelper;
		/// <summary>
		/// Stamped on each added type as its Owner.
		/// </summary>
		protected internal object FOwner;
		protected internal bool Disposed_;

		public TTypeManager(object AOwner, TTypeHelper ATypeHelper)
			: base()
		{
			FOwner = AOwner;
			TypeList = new TList();
			TypeHelper = ATypeHelper;
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Frees the types before the list that holds them.
				Clear();
				object Types = TypeList;
				SysUtils.FreeAndNil(ref Types);
				TypeList = ((TList)Types);
				Disposed_ = true;
			}
		}

		public void Clear()
		{
			// Frees and deletes from the end, so each Delete removes the last item and no entries
			// shift.
			TList L = TypeList;
			while (L.Count > 0)
			{
				TObjectHelper.Free(L[L.Count - 1]);
				L.Delete(L.Count - 1);
			}
		}

		public void LoadFromStreamHelper(TStreamHelper StreamHelper)
		{
			TTypeStruc TypeStruc;
			// ReadIndex gives the count, and the loop runs that many times, counting down. The
			// struc byte is only peeked, between SavePos and RestorePos, because the chosen
			// class's stream constructor reads it again as its first field.
			for (int I = StreamHelper.ReadIndex(); I >= 1; I--)
			{
				StreamHelper.SavePos();
				TypeStruc = (TTypeStruc)StreamHelper.ReadByte();
				StreamHelper.RestorePos();
				// TypeTypes maps the struc byte to the class to build. Loaded types are appended
				// after any already held, so their indices continue from the current count.
				Add(RvLEType.TypeTypes[(byte)TypeStruc].CreateFromStreamHelper(TypeHelper, StreamHelper, TBaseType.CreateOption.Default) as TBaseType);
			}
		}

		public void SaveToStreamHelper(TStreamHelper StreamHelper)
		{
			// Writes the count that ReadIndex expects, then each type in list order, so reloaded
			// indices match the saved ones.
			StreamHelper.WriteIndex(TypeList.Count);
			int Count = TypeList.Count;
			for (int I = 0; I < Count; I++)
			{
				((TBaseType)TypeList[I]).SaveToStreamHelper(TypeHelper, StreamHelper);
			}
		}

		public TBaseType Add(TBaseType BaseType)
		{
			TBaseType Result;
			BaseType.Owner = FOwner;
			// Index is 1-based: the first type gets 1 and the third gets 3, so Get(Index - 1)
			// returns the same type. Through SetOwner, the owner is stored only if the type has
			// none yet.
			BaseType.Index = TypeList.Count + 1;
			TypeList.Add(BaseType);
			Result = ( BaseType);
			
			return Result;
		}

		/// <summary>
		/// Takes a 0-based list position, which is one less than the type's Index.
		/// </summary>
		public TBaseType Get(int Index)
		{
			TBaseType Result;
			Result = ( (TBaseType)TypeList[Index]);
			
			return Result;
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(0x4U)]
		public static string ClassName(TypeManagerFactory Self)
		{
			return TObjectHelper.ClassName((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool ClassNameIs(TypeManagerFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ClassRef)Self, Name);
		}
		[TMethodAttribute(0x4U)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(TypeManagerFactory Self)
		{
			return TObjectHelper.ClassParent((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static Type ClassInfo(TypeManagerFactory Self)
		{
			return TObjectHelper.ClassInfo((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool InheritsFrom(TypeManagerFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom((ClassRef)Self, AClass);
		}
		[TMethodAttribute(0x4U)]
		public static System.Reflection.MemberInfo MethodAddress(TypeManagerFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ClassRef)Self, AName);
		}
		[TMethodAttribute(0x4U)]
		public static string MethodName(TypeManagerFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassRef)Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the static constructor of RvLEType before this class is first used.
		/// </summary>
		static TTypeManager()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvLEType).TypeHandle);
		}
	}
	[TUnitName("Taldara.Rave.RvLEID")]
	public partial class TIDManager : IDisposable
	{
		/// <summary>
		/// Kept sorted by name so Find can binary-search it; Add inserts at the position Find
		/// leaves behind.
		/// </summary>
		internal TList IDList;
		/// <summary>
		/// Insertion point left by the last Find call: the index where a missing name belongs, or
		/// where a found one sits.
		/// </summary>
		internal int IDIdx;
		internal TTypeHelper TypeHelper;
		protected internal bool Disposed_;

		public TIDManager(TTypeHelper ATypeHelper)
			: base()
		{
			IDList = new TList();
			TypeHelper = ATypeHelper;
		}

		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				Clear();
				object IDs = IDList;
				SysUtils.FreeAndNil(ref IDs);
				IDList = ((TList)IDs);
				Disposed_ = true;
			}
		}

		public void LoadFromStreamHelper(TStreamHelper StreamHelper)
		{
			TIDKind IDKind;
			for (int I = StreamHelper.ReadIndex(); I >= 1; I--)
			{
				StreamHelper.SavePos();
				IDKind = (TIDKind)StreamHelper.ReadByte();
				StreamHelper.RestorePos();
				// IDTypes maps the kind byte to the identifier class. Add places each one in
				// sorted position, whatever its place in the stream.
				Add(RvLEID.IDTypes[(byte)IDKind].CreateFromStreamHelper(TypeHelper, StreamHelper, default(TBaseID.BaseIDReadMode)) as TBaseID);
			}
		}

		public void SaveToStreamHelper(TStreamHelper StreamHelper)
		{
			StreamHelper.WriteIndex(IDList.Count);
			int Count = IDList.Count;
			for (int I = 0; I < Count; I++)
			{
				((TBaseID)IDList[I]).SaveToStreamHelper(TypeHelper, StreamHelper);
			}
		}

		public void Clear()
		{
			TList L = IDList;
			while (L.Count > 0)
			{
				TObjectHelper.Free(L[L.Count - 1]);
				L.Delete(L.Count - 1);
			}
		}

		/// <summary>
		/// Relies on Find setting IDIdx: the same lookup that rejects a duplicate also computes
		/// where the new name goes. No other Find may run between that lookup and the Insert.
		/// Returns null for a duplicate name.
		/// </summary>
		public TBaseID Add(TBaseID IDObject)
		{
			TBaseID Result;
			if (Find(IDObject.ID) != null)
			{
				Result = ( null);
			}
			else
			{
				Result = ( IDObject);
				IDList.Insert(IDIdx, IDObject);
			}
			
			return Result;
		}

		/// <summary>
		/// Binary search ordered by RpDefine.RaveCompareText. For IDs A, C, E and the name D, it
		/// probes C (greater, so L=2), then E (less, so H=1), and stops with IDIdx 2, so Add puts D
		/// between C and E. For F the last comparison is greater, so IDIdx becomes 3 and F is
		/// appended. On an empty list the loop is skipped and IDIdx stays 0.
		/// </summary>
		public TBaseID Find(string IDName)
		{
			int C, L, H;
			TBaseID I;
			L = 0;
			H = IDList.Count - 1;
			C = 0;
			IDIdx = 0;
			while (L <= H)
			{
				IDIdx = ( (L + H) / 2);
				I = (TBaseID)IDList[IDIdx];
				C = RpDefine.RaveCompareText(IDName, I.ID);
				if (C == 0)
				{
					return I;
				}
				else
				{
					if (C < 0)
					{
						H = IDIdx - 1;
					}
					else
					{
						L = IDIdx + 1;
					}
				}
			}
			// After a miss with C > 0, the last probe sorts below the name, so the slot is just
			// after it. With C < 0, the probe's own slot is the right one.
			if (C > 0)
			{
				IDIdx = ( IDIdx + 1);
			}
			return null;
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(0x4U)]
		public static string ClassName(IdManagerFactory Self)
		{
			return TObjectHelper.ClassName((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool ClassNameIs(IdManagerFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ClassRef)Self, Name);
		}
		[TMethodAttribute(0x4U)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(IdManagerFactory Self)
		{
			return TObjectHelper.ClassParent((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static Type ClassInfo(IdManagerFactory Self)
		{
			return TObjectHelper.ClassInfo((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool InheritsFrom(IdManagerFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom((ClassRef)Self, AClass);
		}
		[TMethodAttribute(0x4U)]
		public static System.Reflection.MemberInfo MethodAddress(IdManagerFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ClassRef)Self, AName);
		}
		[TMethodAttribute(0x4U)]
		public static string MethodName(IdManagerFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassRef)Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the static constructor of RvLEID before this class is first used.
		/// </summary>
		static TIDManager()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvLEID).TypeHandle);
		}
	}
	[TUnitName("Taldara.Rave.RvLEModule")]
	public abstract partial class TRaveCompiler
	{
		public TRaveCompiler()
			: base()
		{
		}

		/// <summary>
		/// Derived classes implement this; the base class only declares it, taking the source
		/// stream, its file name, the target module and the Definition flag.
		/// </summary>
		abstract public void CompileStream(TStream Stream, string FileName, TRCPUModule AModule, bool Definition);
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(0x4U)]
		public static string ClassName(RaveCompilerFactory Self)
		{
			return TObjectHelper.ClassName((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool ClassNameIs(RaveCompilerFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ClassRef)Self, Name);
		}
		[TMethodAttribute(0x4U)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(RaveCompilerFactory Self)
		{
			return TObjectHelper.ClassParent((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static Type ClassInfo(RaveCompilerFactory Self)
		{
			return TObjectHelper.ClassInfo((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool InheritsFrom(RaveCompilerFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom((ClassRef)Self, AClass);
		}
		[TMethodAttribute(0x4U)]
		public static System.Reflection.MemberInfo MethodAddress(RaveCompilerFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ClassRef)Self, AName);
		}
		[TMethodAttribute(0x4U)]
		public static string MethodName(RaveCompilerFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassRef)Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TRaveCompiler()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvLEModule).TypeHandle);
		}
	}
	[TUnitName("Taldara.Rave.RvLEType")]
	public partial class TBaseType
	{
		public enum CreateOption : byte
		{
			Default = 0
		}


		protected internal TTypeKind FTypeKind;
		protected internal TTypeStruc FTypeStruc;
		protected internal int FSize;
		protected internal object FOwner;
		protected internal int FIndex;

		/// <summary>
		/// Size goes through this virtual method, so a derived type can compute its size instead of
		/// returning the stored FSize.
		/// </summary>
		protected internal virtual int GetSize()
		{
			int Result;
			Result = ( FSize);
			
			return Result;
		}
		static TBaseType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvLEType).TypeHandle);
		}

		/// <summary>
		/// Sets the owner only once; while one is set, later assignments through Owner are ignored.
		/// </summary>
		protected internal void SetOwner(object Value)
		{
			if (FOwner == null)
			{
				FOwner = Value;
			}
		}

		public TBaseType(TTypeKind ATypeKind)
			: base()
		{
			FTypeStruc = TTypeStruc.tsSimple;
			FSize = 0;
			FTypeKind = ATypeKind;
			FOwner = null;
		}

		[TIdentifierAttribute("CreateFromStreamHelper")]
		public TBaseType(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In] [DefaultParameterValue(CreateOption.Default)] CreateOption Option)
			: base()
		{
			// Reads struc, size and kind in the same order SaveToStreamHelper writes them.
			FTypeStruc = (TTypeStruc)StreamHelper.ReadByte();
			StreamHelper.Read(ref FSize);
			FTypeKind = (TTypeKind)StreamHelper.ReadByte();
			FOwner = null;
		}

		/// <summary>
		/// Writes the struc byte first so that readers can peek it to choose the class. A derived
		/// type that writes more must keep its stream constructor in step.
		/// </summary>
		public virtual void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper)
		{
			StreamHelper.Write((byte)FTypeStruc);
			StreamHelper.Write(FSize);
			StreamHelper.Write((byte)FTypeKind);
		}
		/// <summary>
		/// In the base type, only the string kind reports that its data needs freeing.
		/// </summary>
		public virtual bool NeedFree()
		{
			bool Result;
			Result = ( TypeKind == TTypeKind.tkString);
			
			return Result;
		}
		/// <summary>
		/// Does nothing in the base type.
		/// </summary>
		public virtual void FreeData(object Data)
		{
		}
		 [Browsable(false)] public TTypeStruc TypeStruc => FTypeStruc;

		 [Browsable(false)] public int Size => GetSize();

		 [Browsable(false)] public int Index { get { return FIndex; } set { FIndex = value; } }

		 [Browsable(false)] public object Owner { get { return FOwner; } set { SetOwner(value); } }

		 [Browsable(false)] public TTypeKind TypeKind => FTypeKind;
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(0x4U)]
		public static string ClassName(BaseTypeFactory Self)
		{
			return TObjectHelper.ClassName((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool ClassNameIs(BaseTypeFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ClassRef)Self, Name);
		}
		[TMethodAttribute(0x4U)]
		[return: TAliasType(typeof(ClassRef))]
		public static ClassRef ClassParent(BaseTypeFactory Self)
		{
			return TObjectHelper.ClassParent((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static Type ClassInfo(BaseTypeFactory Self)
		{
			return TObjectHelper.ClassInfo((ClassRef)Self);
		}
		[TMethodAttribute(0x4U)]
		public static bool InheritsFrom(BaseTypeFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom((ClassRef)Self, AClass);
		}
		[TMethodAttribute(0x4U)]
		public static System.Reflection.MemberInfo MethodAddress(BaseTypeFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ClassRef)Self, AName);
		}
		[TMethodAttribute(0x4U)]
		public static string MethodName(BaseTypeFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassRef)Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[TUnitName("Taldara.Rave.RvLEType")]
	public class TMethodType : TFuncType
	{
		static TMethodType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvLEType).TypeHandle);
		}

		/// <summary>
		/// Both constructors forward unchanged to TFuncType, so this type stores and streams
		/// exactly like a function type.
		/// </summary>
		public TMethodType()
			: base()
		{
		}

		[TIdentifierAttribute("CreateFromStreamHelper")]
		public TMethodType(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In] [DefaultParameterValue(TBaseType.CreateOption.Default)] TBaseType.CreateOption Option)
			: base(TypeHelper, StreamHelper, Option)
		{
		}
	}
	[TUnitName("Taldara.Rave.RvLEUtil")]
	[StructLayout(LayoutKind.Auto)]
	[Elrevia.Delphi.TShortStringAttribute(255)]
	public struct TTKStr : IFormattable
	{
		public byte[] Data;

		public TTKStr(byte[] Value)
		{
			Data = Value;
		}

		/// <summary>
		/// Both implicit conversions hand over the same array reference without copying, so a
		/// change made through one view shows in the other.
		/// </summary>
		public static implicit operator TTKStr(byte[] Value)
		{
			TTKStr Result;
			Result.Data = ( Value);
			
			return Result;
		}

		public static implicit operator byte[](TTKStr Value)
		{
			byte[] Result;
			Result = ( Value.Data);
			
			return Result;
		}
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		override public string ToString()
		{
			string Result;
			Result = ( Elrevia.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(Data) );
			
			return Result;
		}
		public string ToString(string AFormat, IFormatProvider AProvider)
		{
			return Elrevia.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(Data, AFormat, AProvider) ;
		}

	}
}
