/*
 * Describes named entries of three kinds: variables, types and constants. Each entry has a kind,
 * an ID and a base type. Each entry can be saved to and rebuilt from a TStreamHelper, and
 * TTypeHelper turns base types into index pairs and back. The base class writes a common header
 * first, and each subclass appends its own fields after it. The stream constructors must therefore
 * read the same items in the same order that SaveToStreamHelper writes them. The module number is
 * kept apart from that format.
 */
namespace Taldara.Rave {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Elrevia.Delphi;
	using Elrevia.Delphi.System;
	using Elrevia.Vcl;
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEID
	
	/// <summary>
	/// 	<para>TBaseID
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEID")]
	public partial class TBaseID {
		/// <summary>
		/// Type of the entry; may be null, which SaveToStreamHelper writes as the index pair 0,0.
		/// </summary>
		protected internal TBaseType FBaseType;
		
		protected internal string FID;
		
		protected internal TIDKind FIDKind;
		
		/// <summary>
		/// Module number; it is not part of the stream format, so an entry loaded from a stream
		/// keeps the default 0 until Module is assigned.
		/// </summary>
		protected internal int FModule;
		
		/// <summary>
		/// Virtual so TVarID can mirror the value into its address; the Module setter always goes
		/// through here.
		/// </summary>
		protected internal virtual void SetModule(int Value) {
			FModule = Value;
		}
		
		/// <summary>
		/// 	<para>Instance Constructor
		/// 	</para>
		/// </summary>
		public TBaseID(TIDKind AIDKind, string AID, TBaseType ABaseType) {
			FIDKind = AIDKind;
			FID = AID;
			FBaseType = ABaseType;
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TBaseID(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(TBaseID.BaseIDReadMode.None)] TBaseID.BaseIDReadMode b) : base() {
			// Read order must match SaveToStreamHelper exactly: kind byte, ID string, then the two
			// indices that TTypeHelper maps back to a type. Subclass stream constructors continue
			// reading right after this.
			FIDKind = (TIDKind)StreamHelper.ReadByte();
			FID = StreamHelper.ReadString();
			int Index1;
			int Index2;
			Index1 = StreamHelper.ReadIndex();
			Index2 = StreamHelper.ReadIndex();
			FBaseType = TypeHelper.IndexToType(Index1, Index2);
		}
		
		/// <summary>
		/// Writes the common header; overrides call this first and then append their own fields,
		/// which is the order their stream constructors read them back.
		/// </summary>
		public virtual void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper) {
			StreamHelper.Write((byte)FIDKind);
			StreamHelper.Write(FID);
			int Index1 = 0;
			int Index2 = 0;
			// A null type is written as the pair 0,0 rather than being passed to TypeToIndex.
			if (BaseType == null) {
				Index1 = 0;
				Index2 = 0;
			}
			else {
				TypeHelper.TypeToIndex(BaseType, ref Index1, ref Index2);
			}
			StreamHelper.WriteIndex(Index1);
			StreamHelper.WriteIndex(Index2);
		}
		
		[System.ComponentModel.Browsable(false)]
		public TBaseType BaseType {
			get {
				TBaseType b = FBaseType;
				return b;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public string ID {
			get {
				string b = FID;
				return b;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TIDKind IDKind {
			get {
				TIDKind b = FIDKind;
				return b;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int Module {
			get {
				int b = FModule;
				return b;
			}
			set {
				SetModule(value);
			}
		}
		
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
		/// Class-level members take the BaseIDFactory handle as Self and forward to TObjectHelper;
		/// the instance members below do the same with this.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TBaseID.BaseIDFactory Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TBaseID.BaseIDFactory Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.ClassRef) )]
		public static Elrevia.Delphi.ClassRef ClassParent(TBaseID.BaseIDFactory Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TBaseID.BaseIDFactory Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TBaseID.BaseIDFactory Self, Elrevia.Delphi.ClassRef AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TBaseID.BaseIDFactory Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TBaseID.BaseIDFactory Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Forces the class constructor of Units.RvLEID to run before this type is first used, so
		/// unit-level initialization is in place; every type in the file repeats this.
		/// </summary>
		static TBaseID() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEID).TypeHandle);
		}
		
		/// <summary>
		/// Its single value None is what the stream constructors pass along; TBaseID's constructor
		/// does not read it.
		/// </summary>
		public enum BaseIDReadMode : byte {
			None,
		}
	} // TBaseID
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEID
	
	/// <summary>
	/// 	<para>TVarID
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEID")]
	public class TVarID : TBaseID {
		/// <summary>
		/// TAddress is a value type (fields are set on it without allocation), so the copy returned
		/// by Address is independent of this field.
		/// </summary>
		protected internal TAddress FAddress;
		
		/// <summary>
		/// Keeps FModule and FAddress.Module in step; the cast to ushort keeps only the low 16
		/// bits, so 70000 becomes 4464. Assigning Address directly replaces FAddress.Module without
		/// touching FModule.
		/// </summary>
		protected internal override void SetModule(int Value) {
			base.SetModule(Value);
			FAddress.Module = (ushort)Value;
		}
		
		/// <summary>
		/// 	<para>Instance Constructor
		/// 	</para>
		/// </summary>
		public TVarID(string AID, TBaseType ABaseType, int AAddress, TAddressLoc AAddressLoc) : base(TIDKind.idVar, AID, ABaseType) {
			FAddress.Offset = AAddress;
			FAddress.Loc = AAddressLoc;
			// A new variable starts in module 0 whatever its location.
			FAddress.Module = 0;
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TVarID(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(TBaseID.BaseIDReadMode.None)] TBaseID.BaseIDReadMode b) : base(TypeHelper, StreamHelper, TBaseID.BaseIDReadMode.None) {
			// Appended after the base header: the offset as an index, then the location as one
			// byte, matching SaveToStreamHelper.
			FAddress.Offset = StreamHelper.ReadIndex();
			FAddress.Loc = (TAddressLoc)StreamHelper.ReadByte();
		}
		
		public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper) {
			base.SaveToStreamHelper(TypeHelper, StreamHelper);
			StreamHelper.WriteIndex(FAddress.Offset);
			StreamHelper.Write((byte)FAddress.Loc);
		}
		
		[System.ComponentModel.Browsable(false)]
		public TAddress Address {
			get {
				TAddress b = FAddress;
				return b;
			}
			set {
				FAddress = value;
			}
		}
		
		static TVarID() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEID).TypeHandle);
		}
	} // TVarID
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEID
	
	/// <summary>
	/// 	<para>TTypeID
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEID")]
	public class TTypeID : TBaseID {
		
		/// <summary>
		/// 	<para>Instance Constructor
		/// 	</para>
		/// </summary>
		public TTypeID(string AID, TBaseType ABaseType) : base(TIDKind.idType, AID, ABaseType) {
		}
		
		static TTypeID() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEID).TypeHandle);
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TTypeID(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(TBaseID.BaseIDReadMode.None)] TBaseID.BaseIDReadMode b) : base(TypeHelper, StreamHelper, b) {
		}
	} // TTypeID
	
	//----------------------------------------------------------------------------
	// Taldara.Rave.RvLEID
	
	/// <summary>
	/// 	<para>TConstID
	/// 	</para>
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvLEID")]
	public class TConstID : TBaseID, System.IDisposable {
		/// <summary>
		/// Holds the caller's array itself; the constructor stores the reference without copying,
		/// so later changes by the caller show through Data.
		/// </summary>
		public byte[] FData;
		
		public int FDataSize;
		
		protected internal bool Disposed_;
		
		/// <summary>
		/// 	<para>Instance Constructor
		/// 	</para>
		/// </summary>
		public TConstID(string AID, TBaseType ABaseType, ref byte[] AData, int ADataSize) : base(TIDKind.idConst, AID, ABaseType) {
			FDataSize = ADataSize;
			FData = AData;
		}
		
		/// <summary>
		/// 	<para>Overloaded
		/// 	</para>
		/// </summary>
		[Elrevia.Delphi.TIdentifier( "CreateFromStreamHelper")]
		public TConstID(TTypeHelper TypeHelper, TStreamHelper StreamHelper, [In, DefaultParameterValue(TBaseID.BaseIDReadMode.None)] TBaseID.BaseIDReadMode b) : base(TypeHelper, StreamHelper, TBaseID.BaseIDReadMode.None) {
			// After the base header the stream carries the byte count and then the data, which is
			// read into FData.
			FDataSize = StreamHelper.ReadIndex();
			StreamHelper.Read(ref FData, DataSize);
		}
		
		public override void SaveToStreamHelper(TTypeHelper TypeHelper, TStreamHelper StreamHelper) {
			base.SaveToStreamHelper(TypeHelper, StreamHelper);
			// DataSize, not the array's length, is passed as the byte count for both the count and
			// the data write.
			StreamHelper.WriteIndex(DataSize);
			StreamHelper.Write(Data, DataSize);
		}
		
		public virtual void Dispose() {
			if (!Disposed_) {
				Disposed_ = true;
			}
		}
		
		public void GetData(ref object Buffer) {
		}
		
		[System.ComponentModel.Browsable(false)]
		public byte[] Data {
			get {
				byte[] b = FData;
				return b;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public int DataSize {
			get {
				int b = FDataSize;
				return b;
			}
		}
		
		static TConstID() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvLEID).TypeHandle);
		}
	} // TConstID
}
