/*
 * Declares database-layer support types: an update error that carries a code, a previous code, a
 * context and an inner exception, and releases that exception on Dispose; a list that records
 * every unmanaged block it hands out and frees the remaining ones on Dispose; a plain
 * screen/application holder; a client-to-handler entry whose event keeps one handler; and data
 * records for packet attributes, overlapped date/time storage and expression nodes. Most classes
 * also repeat the same set of instance and class-level helpers, each forwarding to TObjectHelper
 * with the instance or a factory value as Self. Disposal is guarded by a per-object flag, so a
 * second Dispose call does nothing.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
namespace Elrevia.Vcl {
	[TUnitName("Elrevia.Vcl.Db")]
	public class EUpdateError : EDatabaseError, IDisposable {
		/// <summary>
		/// ErrCode and PrevError are stored exactly as given, with no range check, so zero or
		/// negative codes pass through unchanged.
		/// </summary>
		internal int FErrorCode;
		internal int FPreviousError;
		internal string FContext;
		/// <summary>
		/// E is held here rather than passed to the base constructor, so the base InnerException
		/// stays unset and OriginalException is the only way to reach it.
		/// </summary>
		internal Exception FOriginalException;
		protected internal bool Disposed_;
		public EUpdateError(string NativeError, string Context, int ErrCode, int PrevError, Exception E) : base(NativeError) /* Instance constructor for Delphi constructor */ {
			FContext = Context;
			FErrorCode = ErrCode;
			FPreviousError = PrevError;
			FOriginalException = E;
			return;
		}
		/// <summary>
		/// Releases the held original exception once; the Disposed_ flag makes repeated calls
		/// no-ops.
		/// </summary>
		public virtual void Dispose() {
			if (Disposed_ != true) {
				// A ref argument needs an object-typed variable, so the field is copied out,
				// released, then reassigned from whatever the call leaves behind; the as cast
				// turns any non-Exception value into null.
				object _SysUtils_FreeAndNil_arg_ = FOriginalException;
				SysUtils.FreeAndNil(ref _SysUtils_FreeAndNil_arg_);
				FOriginalException = _SysUtils_FreeAndNil_arg_ as Exception;
				// The flag is set only after the release returns, so if the release throws, the
				// flag stays false and a later Dispose tries again.
				Disposed_ = true;
			}
			return;
		}
		/// <summary>
		/// Browsable(false) keeps these read-only error properties out of designer property grids.
		/// </summary>
		[Browsable(false)]
		public string Context {
			get {
				string Result = FContext;
				return Result;
			}
		}
		[Browsable(false)]
		public int ErrorCode {
			get {
				int Result = FErrorCode;
				return Result;
			}
		}
		[Browsable(false)]
		public int PreviousError {
			get {
				int Result = FPreviousError;
				return Result;
			}
		}
		[Browsable(false)]
		public Exception OriginalException {
			get {
				Exception Result = FOriginalException;
				return Result;
			}
		}
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TDBBufferList : object, IDisposable {
		/// <summary>
		/// Holds each pointer handed out by the allocation helpers, boxed as object, until
		/// FreeHGlobal or FreeList releases it.
		/// </summary>
		internal TList FList;
		protected internal bool Disposed_;
		/// <summary>
		/// Frees every recorded block, then the list itself. With Count = 3, _stop is 2 and becomes
		/// 3, so indexes 0, 1 and 2 are freed; with Count = 0, _stop is -1, the guard fails and no
		/// block is touched.
		/// </summary>
		protected void FreeList() {
			if (FList != null) {
				int I = 0;
				int _stop = FList.Count - 1;
				int _var = I;
				if (_var <= _stop) {
					// The do-while tests for inequality after incrementing, so bumping _stop by
					// one makes the last valid index run before the loop exits.
					_stop++;
					do {
						// Each entry is unboxed back to IntPtr before release. Marshal.FreeHGlobal
						// does nothing for IntPtr.Zero, so zero entries recorded from null strings
						// are harmless here.
						System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)FList[_var]);
						_var++;
					} while (_var != _stop);
				}
				// The list is released only after its contents, because the pointers are read from
				// it inside the loop.
				object _SysUtils_FreeAndNil_arg_ = FList;
				SysUtils.FreeAndNil(ref _SysUtils_FreeAndNil_arg_);
				FList = _SysUtils_FreeAndNil_arg_ as TList;
			}
			return;
		}
		public TDBBufferList() : base() /* Instance constructor for Delphi constructor */ {
			FList = new TList();
			return;
		}
		public virtual void Dispose() {
			if (Disposed_ != true) {
				FreeList();
				// Asks the runtime not to run a finalizer for this object, since its blocks have
				// already been released at this point.
				System.GC.SuppressFinalize(this);
				Disposed_ = true;
			}
			return;
		}
		/// <summary>
		/// Allocates Size bytes of unmanaged memory. Marshal.AllocHGlobal throws
		/// OutOfMemoryException when memory is short, and in that case nothing is added to the
		/// list.
		/// </summary>
		public IntPtr AllocHGlobal(int Size) {
			IntPtr Result;
			Result = System.Runtime.InteropServices.Marshal.AllocHGlobal(Size);
			FList.Add(Result);
			return Result;
		}
		/// <summary>
		/// Releases the block and drops it from the list. The removal keeps a later FreeList from
		/// freeing the same pointer a second time.
		/// </summary>
		public void FreeHGlobal(IntPtr Ptr) {
			System.Runtime.InteropServices.Marshal.FreeHGlobal(Ptr);
			FList.Remove(Ptr);
			return;
		}
		/// <summary>
		/// Copies S as a null-terminated ANSI string. A null S gives IntPtr.Zero, which is still
		/// recorded.
		/// </summary>
		public IntPtr StringToHGlobalAnsi(string S) {
			IntPtr Result;
			Result = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(S);
			FList.Add(Result);
			return Result;
		}
		/// <summary>
		/// Copies S using the platform's default character width and records the pointer like the
		/// other helpers.
		/// </summary>
		public IntPtr StringToHGlobalAuto(string S) {
			IntPtr Result;
			Result = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto(S);
			FList.Add(Result);
			return Result;
		}
		/// <summary>
		/// Copies S as null-terminated UTF-16, so "ab" takes (2 + 1) × 2 = 6 bytes; the pointer is
		/// recorded for later release.
		/// </summary>
		public IntPtr StringToHGlobalUni(string S) {
			IntPtr Result;
			Result = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(S);
			FList.Add(Result);
			return Result;
		}
		/// <summary>
		/// Free and the methods after it only forward to TObjectHelper, passing this instance as
		/// the target.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ObjectClassType))]
		public ObjectClassType ClassType() {
			ObjectClassType Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		[TMethod(4u)]
		public static string ClassName(DbBufferListFactory Self) {
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool ClassNameIs(DbBufferListFactory Self, [In] string Name) {
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(ObjectClassType))]
		public static ObjectClassType ClassParent(DbBufferListFactory Self) {
			ObjectClassType Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		[TMethod(4u)]
		public static global::System.Type ClassInfo(DbBufferListFactory Self) {
			global::System.Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool InheritsFrom(DbBufferListFactory Self, ObjectClassType AClass) {
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(DbBufferListFactory Self, [In] string AName) {
			MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		[TMethod(4u)]
		public static string MethodName(DbBufferListFactory Self, MemberInfo ACode) {
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		/// <summary>
		/// FieldAddress and Dispatch forward to TObjectHelper with this instance; Message is passed
		/// by reference, so the helper can replace it.
		/// </summary>
		public object FieldAddress([In] string AName) {
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[StructLayout(LayoutKind.Auto)]
	internal struct BufferHeader /* Record */ {
		public ushort Count;
		public ushort HType;
		public int Size;
	}
	internal partial class DbScreenApp : object, IDBScreen, IDBApplication {
		public DbScreenApp() : base() /* Instance constructor for Delphi default constructor */ {
			return;
		}
		public TDBScreenCursor FCursor;
		public string FTitle;
		public TDBScreenCursor GetCursor() {
			TDBScreenCursor Result = FCursor;
			return Result;
		}
		public void SetCursor(TDBScreenCursor Cursor) {
			FCursor = Cursor;
			return;
		}
		public string GetTitle() {
			string Result = FTitle;
			return Result;
		}
		/// <summary>
		/// Returns immediately; no message queue is processed.
		/// </summary>
		public void ProcessMessages() {
			return;
		}
		public void SetTitle([In] string Value) {
			FTitle = Value;
			return;
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ObjectClassType))]
		public ObjectClassType ClassType() {
			ObjectClassType Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		[TMethod(4u)]
		public static string ClassName(DbScreenAppClass Self) {
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool ClassNameIs(DbScreenAppClass Self, [In] string Name) {
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(ObjectClassType))]
		public static ObjectClassType ClassParent(DbScreenAppClass Self) {
			ObjectClassType Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		[TMethod(4u)]
		public static global::System.Type ClassInfo(DbScreenAppClass Self) {
			global::System.Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool InheritsFrom(DbScreenAppClass Self, ObjectClassType AClass) {
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(DbScreenAppClass Self, [In] string AName) {
			MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		[TMethod(4u)]
		public static string MethodName(DbScreenAppClass Self, MemberInfo ACode) {
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		public object FieldAddress([In] string AName) {
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class EDatabaseError : Exception {
		/// <summary>
		/// These factory methods build the exception through ExceptionHelper and return it; the
		/// caller still has to throw it.
		/// </summary>
		[TMethod(4u)]
		public static Exception CreateFmt(DatabaseErrorFactory Self, [In] string Msg, [In] params object[] Args) {
			Exception Result;
			Result = ExceptionHelper.CreateFmt(Self, Msg, Args);
			return Result;
		}
		[TMethod(4u)]
		public static Exception CreateHelp(DatabaseErrorFactory Self, [In] string Msg, int AHelpContext) {
			Exception Result;
			Result = ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
			return Result;
		}
		[TMethod(4u)]
		public static Exception CreateFmtHelp(DatabaseErrorFactory Self, [In] string Msg, [In] object[] Args, int AHelpContext) {
			Exception Result;
			Result = ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
			return Result;
		}
		[TMethod(4u)]
		public static Exception CreateRes(DatabaseErrorFactory Self, [In] string Msg) {
			Exception Result;
			Result = ExceptionHelper.CreateRes(Self, Msg);
			return Result;
		}
		[TMethod(4u)]
		public static Exception CreateResFmt(DatabaseErrorFactory Self, [In] string Msg, [In] params object[] Args) {
			Exception Result;
			Result = ExceptionHelper.CreateResFmt(Self, Msg, Args);
			return Result;
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ObjectClassType))]
		public ObjectClassType ClassType() {
			ObjectClassType Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		[TMethod(4u)]
		public static string ClassName(DatabaseErrorFactory Self) {
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool ClassNameIs(DatabaseErrorFactory Self, [In] string Name) {
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(ObjectClassType))]
		public static ObjectClassType ClassParent(DatabaseErrorFactory Self) {
			ObjectClassType Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		[TMethod(4u)]
		public static global::System.Type ClassInfo(DatabaseErrorFactory Self) {
			global::System.Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool InheritsFrom(DatabaseErrorFactory Self, ObjectClassType AClass) {
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(DatabaseErrorFactory Self, [In] string AName) {
			MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		[TMethod(4u)]
		public static string MethodName(DatabaseErrorFactory Self, MemberInfo ACode) {
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		public object FieldAddress([In] string AName) {
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// The three CLR-style constructors pass straight to System.Exception, so message and inner
		/// exception are set the usual .NET way.
		/// </summary>
		public EDatabaseError() : base() /* Instance constructor for CLR constructor */ {
			return;
		}
		public EDatabaseError(string message) : base(message) /* Instance constructor for CLR constructor */ {
			return;
		}
		public EDatabaseError(string message, Exception innerException) : base(message, innerException) /* Instance constructor for CLR constructor */ {
			return;
		}
	}
	[TUnitName("Elrevia.Vcl.Db")]
	public partial class TClientEntry : object {
		internal object FClient;
		internal TConnectChangeEvent FEvent;
		public TClientEntry([In] object AClient, [In] TConnectChangeEvent AEvent) : base() /* Instance constructor for Delphi constructor */ {
			FClient = AClient;
			FEvent = AEvent;
			return;
		}
		[Browsable(false)]
		public object Client {
			get {
				object Result = FClient;
				return Result;
			}
			set {
				FClient = value;
				return;
			}
		}
		/// <summary>
		/// Synchronized makes each accessor lock on this instance, so reads and writes of FEvent
		/// from different threads are serialized.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TConnectChangeEvent get_ConnectChangeEvent() {
			TConnectChangeEvent Result = FEvent;
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_ConnectChangeEvent(TConnectChangeEvent Value) {
			FEvent = Value;
			return;
		}
		[Browsable(false)]
		public event TConnectChangeEvent ConnectChangeEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_ConnectChangeEvent(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				// Remove clears the handler only when value equals the one stored, so removing a
				// handler that was replaced earlier leaves the current one in place.
				if (get_ConnectChangeEvent() == value) {
					set_ConnectChangeEvent(null);
				}
			}
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ObjectClassType))]
		public ObjectClassType ClassType() {
			ObjectClassType Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		[TMethod(4u)]
		public static string ClassName(ClientEntryFactory Self) {
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool ClassNameIs(ClientEntryFactory Self, [In] string Name) {
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(ObjectClassType))]
		public static ObjectClassType ClassParent(ClientEntryFactory Self) {
			ObjectClassType Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		[TMethod(4u)]
		public static global::System.Type ClassInfo(ClientEntryFactory Self) {
			global::System.Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool InheritsFrom(ClientEntryFactory Self, ObjectClassType AClass) {
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(ClientEntryFactory Self, [In] string AName) {
			MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		[TMethod(4u)]
		public static string MethodName(ClientEntryFactory Self, MemberInfo ACode) {
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		public object FieldAddress([In] string AName) {
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[StructLayout(LayoutKind.Auto)]
	[TUnitName("Elrevia.Vcl.Db")]
	public struct TPacketAttribute /* Record */ {
		public string Name;
		public object Value;
		public bool IncludeInDelta;
	}
	/// <summary>
	/// Explicit layout with every field at offset 0 and a total size of 8 makes this a union: only
	/// one reading of the bytes is meaningful at a time.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)]
	[TUnitName("Elrevia.Vcl.Db")]
	public struct TDateTimeRec /* Variant Record */ {
		[FieldOffset(0)]
		public int Date;
		/// <summary>
		/// Time occupies the same four bytes as Date, so writing either changes the other.
		/// </summary>
		[FieldOffset(0)]
		public int Time;
		/// <summary>
		/// DateTime spans all 8 bytes, so writing it overwrites the bytes read by Date and Time,
		/// and writing Date or Time alters part of DateTime.
		/// </summary>
		[FieldOffset(0)]
		public double DateTime;
	}
	[TUnitName("Elrevia.Vcl.DBCommon")]
	public partial class TExprNode : object {
		public TExprNode FNext;
		public TExprNodeKind FKind;
		public bool FPartial;
		public TCANOperator FOperator;
		public object FData;
		public TExprNode FLeft;
		public TExprNode FRight;
		public TFieldType FDataType;
		public int FDataSize;
		public TList FArgs;
		public TExprScopeKind FScopeKind;
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(ObjectClassType))]
		public ObjectClassType ClassType() {
			ObjectClassType Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		[TMethod(4u)]
		public static string ClassName(ExprNodeFactory Self) {
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool ClassNameIs(ExprNodeFactory Self, [In] string Name) {
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(ObjectClassType))]
		public static ObjectClassType ClassParent(ExprNodeFactory Self) {
			ObjectClassType Result;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		[TMethod(4u)]
		public static global::System.Type ClassInfo(ExprNodeFactory Self) {
			global::System.Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		[TMethod(4u)]
		public static bool InheritsFrom(ExprNodeFactory Self, ObjectClassType AClass) {
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(ExprNodeFactory Self, [In] string AName) {
			MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		[TMethod(4u)]
		public static string MethodName(ExprNodeFactory Self, MemberInfo ACode) {
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		public object FieldAddress([In] string AName) {
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
