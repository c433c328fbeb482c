/*
 * Defines type descriptions: integer ranges, records, function signatures with their parameters,
 * and classes with fields, methods and properties. A function type keeps an owned list of
 * parameters. It works out each parameter's frame address from that parameter's position in the
 * list. A class type can have a parent class. It searches its parent chain when looking up a
 * member. It adds up field sizes along the chain to get an instance size, and caches that result.
 * Each type and member has a stream constructor that reads its fields in the order its
 * SaveToStreamHelper writes them. Base types are always written as two indices that TTypeHelper
 * maps to and from objects.
 */
namespace Taldara.Rave {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using Elrevia.Delphi;
	using Elrevia.Delphi.System;
	using Elrevia.Vcl;
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEType
	
	/// <summary>
	/// 	<para>TRange
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")]
	public partial class TRange {
		
		/// <summary>
		/// 	<para>Low
		/// 	</para>
		/// </summary>
		public int Low;
		
		/// <summary>
		/// 	<para>High
		/// 	</para>
		/// </summary>
		public int High;
		
		/// <summary>
		/// 	<para>BaseType
		/// 	</para>
		/// </summary>
		public TBaseType BaseType;
		
		/// <summary>
		/// 	<para>Instance Destructor
		/// 	</para>
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef) )]
		public Elrevia.Delphi.ClassRef ClassType() {
			
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// As in the other plain classes here, the class-level members forward to TObjectHelper
		/// with the RangeClassHandle as Self.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TRange.RangeClassHandle Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TRange.RangeClassHandle Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef) )]
		public static Elrevia.Delphi.ClassRef ClassParent(TRange.RangeClassHandle Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TRange.RangeClassHandle Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TRange.RangeClassHandle Self, Elrevia.Delphi.ClassRef AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TRange.RangeClassHandle Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TRange.RangeClassHandle Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TRange() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEType).TypeHandle);
		}
	} // TRange
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEType
	
	/// <summary>
	/// 	<para>TRecordType
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")]
	public class TRecordType : TStructureType {
		
		public TRecordType() : base() {
			// Marks this structure as a record.
			FTypeStruc = TTypeStruc.tsRecord;
		}
		
		static TRecordType() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEType).TypeHandle);
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TRecordType(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(default(TBaseType.CreateOption))] TBaseType.CreateOption b) : base(TypeHelper, StreamHelper, b) {
		}
	} // TRecordType
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEType
	
	/// <summary>
	/// 	<para>TFuncType
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")]
	public class TFuncType : TBaseType, System.IDisposable {
		/// <summary>
		/// Parameters in declaration order, each a TFuncParam owned by this type and freed in
		/// Dispose.
		/// </summary>
		protected internal TList ParamList;
		
		protected internal TBaseType FResultType;
		
		protected internal bool Disposed_;
		
		protected internal TFuncParam GetParam(int Index) {
			TFuncParam b;
			// Indices from 0 to Params-1 return the stored parameter; anything else, including
			// negatives, returns null instead of throwing.
			if (Index >= 0 && (uint)Index < Params) {
				b = this.ParamList[Index] as TFuncParam;
			}
			else {
				b = ((TFuncParam)null);
			}
			return b;
		}
		
		protected internal TAddress GetParamAddr(int Index) {
			TAddress b;
			b.Loc = TAddressLoc.alBP;
			b.Module = 0;
			b.Offset = 12; // 8 bytes on stack for virtuals, 1 longword for return addr.
			// Parameters sit above the fixed 12 bytes, 4 bytes each, with the last one nearest:
			// with 3 parameters, index 0 gets 12 + 2*4 = 20 and index 2 gets 12.
			if (Index >= 0 && (uint)Index < Params) {
				b.Offset += (Params - (Index + 1)) * 4;
			}
			else {
				// An out-of-range index gets the slot just past the first parameter; with 3
				// parameters that is 12 + 3*4 = 24.
				b.Offset += Params * 4;
			}
			return b;
		}
		
		protected internal ushort GetParams() {
			// Narrowed to ushort; Params and both range checks above use this value.
			ushort b = (ushort)ParamList.Count;
			return b;
		}
		
		/// <summary>
		/// 	<para>Instance Constructor
		/// 	</para>
		/// </summary>
		public TFuncType() : base(TTypeKind.tkFunction) {
			FTypeStruc = TTypeStruc.tsFunction;
			ParamList = new TList();
		}
		
		/// <summary>
		/// 	<para>Instance Destructor
		/// 	</para>
		/// </summary>
		public virtual void Dispose() {
			// Frees every parameter before the list itself; the Disposed_ flag makes any later
			// call do nothing.
			if (!Disposed_) {
				int Index;
				int Last;
				Index = 0;
				Last = this.ParamList.Count - 1;
				if (Last >= Index) {
					Last = Last + 1;
					do {
						TFuncParam Param;
						Param = this.ParamList[Index] as TFuncParam;
						TObjectHelper.Free(Param);
						Index++;
					} while (!(Index == Last));
				}
				object List;
				List = ParamList;
				// FreeAndNil works through an object reference, so the list is passed via a local
				// and the nulled result is copied back, leaving ParamList null.
				Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref List);
				ParamList = List as TList;
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TFuncType(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(default(TBaseType.CreateOption))] TBaseType.CreateOption b) : base(TypeHelper, StreamHelper, default(TBaseType.CreateOption)) {
			// Sets up the same empty list as the plain constructor before parameters are read into
			// it.
			FTypeStruc = TTypeStruc.tsFunction;
			ParamList = new TList();
			int Count;
			int Remaining;
			TFuncParam ParamData;
			int Index1;
			int Index2;
			// Stream layout: a count, then per parameter its ID, a kind byte, a type index pair,
			// the default value and the offset, then the result type pair; a count below 1 skips
			// the loop.
			Count = StreamHelper.ReadIndex();
			Remaining = Count;
			if (Count >= 1) {
				do {
					string ParamID;
					TParamType ParamType;
					ParamID = StreamHelper.ReadString();
					ParamType = (TParamType)StreamHelper.ReadByte();
					// AddParam appends the parameter with a null type, which is filled from the
					// index pair read right after.
					ParamData = AddParam(ParamID, ParamType);
					Index1 = StreamHelper.ReadIndex();
					Index2 = StreamHelper.ReadIndex();
					ParamData.BaseType = TypeHelper.IndexToType(Index1, Index2);
					ParamData.DefaultValue = StreamHelper.ReadIndex();
					ParamData.Offset = StreamHelper.ReadIndex();
					Remaining--;
				} while (!(Remaining == 0));
			}
			Index1 = StreamHelper.ReadIndex();
			Index2 = StreamHelper.ReadIndex();
			// The result type pair comes last, after all parameters.
			ResultType = TypeHelper.IndexToType(Index1, Index2);
		}
		
		/// <summary>
		/// Each new parameter starts with no type, default value 0 and offset 0, and is appended,
		/// so its index equals the previous Params.
		/// </summary>
		public TFuncParam AddParam(string AID, TParamType AParamType) {
			TFuncParam b;
			b = new TFuncParam();
			b.ID = AID;
			b.BaseType = null;
			b.ParamType = AParamType;
			b.DefaultValue = 0;
			b.Offset = 0;
			ParamList.Add(b);
			return b;
		}
		
		[System.Runtime.CompilerServices.IndexerName("Param")]
		[System.ComponentModel.Browsable(false)]
		public TFuncParam this[int Index] {
			get {
				TFuncParam b = GetParam(Index);
				return b;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public TAddress get_ParamAddr(int Index) {
			TAddress b = GetParamAddr(Index);
			return b;
		}
		
		[System.ComponentModel.Browsable(false)]
		public ushort Params {
			get {
				ushort b = GetParams();
				return b;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TBaseType ResultType {
			get {
				TBaseType b = FResultType;
				return b;
			}
			set {
				FResultType = value;
			}
		}
		
		static TFuncType() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEType).TypeHandle);
		}
	} // TFuncType
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEType
	
	/// <summary>
	/// 	<para>TFuncParam
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")]
	public partial class TFuncParam {
		
		/// <summary>
		/// 	<para>ID
		/// 	</para>
		/// </summary>
		public string ID;
		
		/// <summary>
		/// 	<para>BaseType
		/// 	</para>
		/// </summary>
		public TBaseType BaseType;
		
		/// <summary>
		/// 	<para>ParamType
		/// 	</para>
		/// </summary>
		public TParamType ParamType;
		
		/// <summary>
		/// 	<para>DefaultValue
		/// 	</para>
		/// </summary>
		public int DefaultValue;
		
		/// <summary>
		/// 	<para>Offset
		/// 	</para>
		/// </summary>
		public int Offset;
		
		/// <summary>
		/// 	<para>Instance Destructor
		/// 	</para>
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef) )]
		public Elrevia.Delphi.ClassRef ClassType() {
			
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(TFuncParam.FuncParamClassHandle Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TFuncParam.FuncParamClassHandle Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef) )]
		public static Elrevia.Delphi.ClassRef ClassParent(TFuncParam.FuncParamClassHandle Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TFuncParam.FuncParamClassHandle Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TFuncParam.FuncParamClassHandle Self, Elrevia.Delphi.ClassRef AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TFuncParam.FuncParamClassHandle Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TFuncParam.FuncParamClassHandle Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TFuncParam() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEType).TypeHandle);
		}
	} // TFuncParam
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEType
	
	/// <summary>
	/// 	<para>TClassType
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")]
	public class TClassType : TStructureType {
		
		/// <summary>
		/// Cached instance size, -1 until computed; the stream constructor loads it directly.
		/// </summary>
		protected internal int FRaveInstanceSize;
		
		protected internal TClassType FRaveClassParent;
		
		protected internal string FRaveClassName;
		
		protected internal override int GetSize() {
			// A value of class type reports a fixed size of 4 whatever its members; the layout
			// size of an instance comes from RaveInstanceSize instead.
			int b = 4;
			return b;
		}
		
		/// <summary>
		/// FRaveInstanceSize of -1 means not yet computed. The size is the parent's instance size
		/// plus the Size of every field entry's BaseType in TypeList; for example, a parent of 8 plus two
		/// fields of size 4 gives 16. The result is cached, so members added later are not
		/// counted.
		/// </summary>
		protected internal int GetRaveInstanceSize() {
			int Index;
			int Last;
			if (FRaveInstanceSize == -1) {
				if (RaveClassParent != null) {
					// Asking the parent goes up the chain, computing and caching each ancestor's
					// size in turn.
					FRaveInstanceSize = RaveClassParent.RaveInstanceSize;
				}
				else {
					FRaveInstanceSize = 0;
				}
				Index = 0;
				Last = this.TypeList.Count - 1;
				if (Last >= Index) {
					Last = Last + 1;
					do {
						TStructureMember MemberData;
						object MemberObject;
						MemberObject = this.FTypeList.get_Objects(Index);
						MemberData = MemberObject as TStructureMember;
						// Only field entries are added here; methods and properties take no
						// instance space.
						if (MemberData.MemberType == TMemberType.mtField) {
							// A field whose type is a class adds 4 through GetSize, not the
							// instance size of that class.
							FRaveInstanceSize += MemberData.BaseType.Size;
						}
						Index++;
					} while (!(Index == Last));
				}
			}
			int Result;
			Result = FRaveInstanceSize;
			return Result;
		}
		
		/// <summary>
		/// 	<para>Instance Constructor
		/// 	</para>
		/// </summary>
		public TClassType(TClassType AClassParent, string AClassName) {
			FRaveClassParent = AClassParent;
			FRaveClassName = AClassName;
			// -1 marks the instance size as not yet computed.
			FRaveInstanceSize = -1;
			FTypeStruc = TTypeStruc.tsClass;
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TClassType(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(default(TBaseType.CreateOption))] TBaseType.CreateOption b) : base(TypeHelper, StreamHelper, default(TBaseType.CreateOption)) {
			FTypeStruc = TTypeStruc.tsClass;
			int Index1;
			int Index2;
			// Reads the parent's index pair first but resolves it only after the name and size,
			// matching the write order in SaveToStreamHelper; the cast requires the pair to name a
			// class type.
			Index1 = StreamHelper.ReadIndex();
			Index2 = StreamHelper.ReadIndex();
			FRaveClassName = StreamHelper.ReadString();
			// The stored size is taken as is, so GetRaveInstanceSize will not recompute it after
			// loading.
			FRaveInstanceSize = StreamHelper.ReadIndex();
			FRaveClassParent = (TClassType)TypeHelper.IndexToType(Index1, Index2);
		}
		
		public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper) {
			int Index1 = 0;
			int Index2 = 0;
			base.SaveToStreamHelper(TypeHelper, StreamHelper);
			// No parent is written as the pair 0,0.
			if (RaveClassParent != null) {
				TypeHelper.TypeToIndex(RaveClassParent, ref Index1, ref Index2);
				StreamHelper.WriteIndex(Index1);
				StreamHelper.WriteIndex(Index2);
			}
			else {
				StreamHelper.WriteIndex(0);
				StreamHelper.WriteIndex(0);
			}
			StreamHelper.Write(FRaveClassName);
			// Reading RaveInstanceSize here computes and caches the size if it is still -1, so the
			// stream carries a computed value.
			StreamHelper.WriteIndex(RaveInstanceSize);
		}
		
		/// <summary>
		/// Searches this class's own members first and the parent chain only on failure, so a
		/// member here hides one with the same ID in an ancestor.
		/// </summary>
		public override bool FindMember(string ID, TScopeSet ValidScopes, ref int Offset, ref TStructureMember Member, ref int Index) {
			bool b;
			b = base.FindMember(ID, ValidScopes, ref Offset, ref Member, ref Index);
			if (!b && RaveClassParent != null) {
				b = RaveClassParent.FindMember(ID, ValidScopes, ref Offset, ref Member, ref Index);
			}
			return b;
		}
		
		/// <summary>
		/// Members are stored in FTypeList under their ID with the member as the attached object;
		/// GetRaveInstanceSize counts only those marked mtField.
		/// </summary>
		public TClassMember AddField(string ID, TBaseType BaseType, TScope Scope) {
			TClassMember b;
			b = new TClassMember();
			b.MemberType = TMemberType.mtField;
			b.BaseType = BaseType;
			b.Scope = Scope;
			b.StructureType = this;
			FTypeList.AddObject(ID, b);
			return b;
		}
		
		/// <summary>
		/// Same pattern as AddField, marked mtMethod and carrying the given Options.
		/// </summary>
		public TMethodMember AddMethod(string ID, TBaseType BaseType, TScope Scope, TMethodOptionsSet Options) {
			TMethodMember b;
			b = new TMethodMember();
			b.MemberType = TMemberType.mtMethod;
			b.BaseType = BaseType;
			b.Scope = Scope;
			b.Options = Options;
			b.StructureType = this;
			FTypeList.AddObject(ID, b);
			return b;
		}
		
		/// <summary>
		/// ReadIndex and WriteIndex are stored as given and later streamed as two indices by
		/// TPropertyMember.
		/// </summary>
		public TPropertyMember AddProperty(string ID, TBaseType BaseType, TScope Scope, int ReadIndex, int WriteIndex) {
			TPropertyMember b;
			b = new TPropertyMember();
			b.MemberType = TMemberType.mtProperty;
			b.BaseType = BaseType;
			b.Scope = Scope;
			b.ReadIndex = ReadIndex;
			b.WriteIndex = WriteIndex;
			b.StructureType = this;
			FTypeList.AddObject(ID, b);
			return b;
		}
		
		[System.ComponentModel.Browsable(false)]
		public TClassType RaveClassParent {
			get {
				TClassType b = FRaveClassParent;
				return b;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string RaveClassName {
			get {
				string b = FRaveClassName;
				return b;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int RaveInstanceSize {
			get {
				int b = GetRaveInstanceSize();
				return b;
			}
		}
		
		static TClassType() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEType).TypeHandle);
		}
	} // TClassType
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEType
	
	/// <summary>
	/// 	<para>TClassMember
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")]
	public class TClassMember : TStructureMember {
		
		/// <summary>
		/// Visibility of the member, streamed as one byte after the base member data.
		/// </summary>
		protected internal TScope FScope;
		
		public TClassMember() {
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TClassMember(TTypeHelper TypeHelper, TStreamHelper StreamHelper, TStructureType Structure, [In, DefaultParameterValue(default(TStructureMember.StructureMemberReadMode))] TStructureMember.StructureMemberReadMode b) : base(TypeHelper, StreamHelper, Structure, default(TStructureMember.StructureMemberReadMode)) {
			TScope AScope;
			// The scope byte follows the base member data, matching SaveToStreamHelper.
			AScope = (TScope)StreamHelper.ReadByte();
			FScope = AScope;
		}
		
		public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper) {
			base.SaveToStreamHelper(TypeHelper, StreamHelper);
			StreamHelper.WriteByte((byte)FScope);
		}
		
		[System.ComponentModel.Browsable(false)]
		public TScope Scope {
			get {
				TScope b = FScope;
				return b;
			}
			set {
				FScope = value;
			}
		}
		
		static TClassMember() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEType).TypeHandle);
		}
	} // TClassMember
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEType
	
	/// <summary>
	/// 	<para>TMethodMember
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")]
	public class TMethodMember : TClassMember {
		
		protected internal TMethodOptionsSet FOptions;
		
		public TMethodMember() {
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TMethodMember(TTypeHelper TypeHelper, TStreamHelper StreamHelper, TStructureType Structure, [In, DefaultParameterValue(default(TStructureMember.StructureMemberReadMode))] TStructureMember.StructureMemberReadMode b) : base(TypeHelper, StreamHelper, Structure, default(TStructureMember.StructureMemberReadMode)) {
			// The stream holds one byte here, written as 0 by SaveToStreamHelper; it is read and
			// discarded so later data stays in place, and Options start empty after loading.
			FOptions = (TMethodOptionsSet)(0);
			StreamHelper.ReadByte();
		}
		
		public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper) {
			base.SaveToStreamHelper(TypeHelper, StreamHelper);
			StreamHelper.WriteByte(0);
		}
		
		[System.ComponentModel.Browsable(false)]
		public TMethodOptionsSet Options {
			get {
				TMethodOptionsSet b = FOptions;
				return b;
			}
			set {
				FOptions = value;
			}
		}
		
		static TMethodMember() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEType).TypeHandle);
		}
	} // TMethodMember
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEType
	
	/// <summary>
	/// 	<para>TPropertyMember
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEType")]
	public class TPropertyMember : TClassMember {
		
		protected internal int FReadIndex;
		
		protected internal int FWriteIndex;
		
		public TPropertyMember() {
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TPropertyMember(TTypeHelper TypeHelper, TStreamHelper StreamHelper, TStructureType Structure, [In, DefaultParameterValue(default(TStructureMember.StructureMemberReadMode))] TStructureMember.StructureMemberReadMode b) : base(TypeHelper, StreamHelper, Structure, default(TStructureMember.StructureMemberReadMode)) {
			// Read and write indices follow the scope byte written by TClassMember, in the same
			// order SaveToStreamHelper writes them.
			FReadIndex = StreamHelper.ReadIndex();
			FWriteIndex = StreamHelper.ReadIndex();
		}
		
		public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper) {
			base.SaveToStreamHelper(TypeHelper, StreamHelper);
			StreamHelper.WriteIndex(FReadIndex);
			StreamHelper.WriteIndex(FWriteIndex);
		}
		
		[System.ComponentModel.Browsable(false)]
		public int ReadIndex {
			get {
				int b = FReadIndex;
				return b;
			}
			set {
				FReadIndex = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int WriteIndex {
			get {
				int b = FWriteIndex;
				return b;
			}
			set {
				FWriteIndex = value;
			}
		}
		
		static TPropertyMember() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEType).TypeHandle);
		}
	} // TPropertyMember
}
