/*
 * Receives SQL trace records as window messages on a hidden window, filters them by trace flag and
 * passes each accepted record to one handler. The constructor allocates that window and registers
 * the monitor with the shared hook from IBSQLMonitor.MonitorHook(). SetEnabled and Dispose then
 * unregister it, and they apply the same design-time test so the register and unregister calls
 * stay paired. In the designer no window is allocated and the hook is never called. Most remaining
 * members forward to TComponentHelper, TPersistentHelper or TObjectHelper so the class behaves as
 * a full component while deriving directly from System.ComponentModel.Component.
 */
namespace Elrevia
{
	namespace Vcl
	{
		using Elrevia.Delphi;
		using Elrevia.Vcl.Units;
		using Elrevia.Vcl;
		using System.ComponentModel;
		using System.IO;
		using System.Runtime.CompilerServices;
		using System.Runtime.InteropServices;

		[TUnitNameAttribute("Elrevia.Vcl.IBSQLMonitor")]
		public partial class TIBCustomSQLMonitor : System.ComponentModel.Component, System.IDisposable, Elrevia.Vcl.__nee4b568280f14116b953c323, Elrevia.Vcl.__n529e580687b6b2426e710764
		{
			/// <summary>
			/// Window procedure for the hidden window; AllocateHWnd binds it in the constructor, so
			/// it runs only for instances created outside design mode.
			/// </summary>
			internal void MonitorWndProc(ref TMessage Message)
			{
				switch(Message.Msg)
				{
					// Trace-record message: LParam carries a pointer to unmanaged memory that
					// holds one record, and this case takes that memory over.
					case 1025:
						// Copies the unmanaged record into a managed b object, so the fields read
						// below stay valid after the block is freed.
						b lEvent = Marshal.PtrToStructure((System.IntPtr)Message.LParam, typeof(b)) as b;
						// With no handler attached the record is dropped, but the unmanaged block
						// is still freed below.
						if (FOnSQLEvent != null)
						{
							/*with*/
							do
							{
								// The record's data type is a flag ordinal that is checked against
								// FTraceFlags.
								TTraceFlag n = lEvent.FDataType;
								// Tests bit n of FTraceFlags as a 16-bit mask; ordinals of 16 or
								// more give 0 and are dropped. Example: n = 3 builds mask 8, so
								// the handler fires only if bit 3 of FTraceFlags is set.
								if ((((byte)n) < 16 ? ((ushort) FTraceFlags & (1 << (byte) n)) : 0) != 0)
									FOnSQLEvent(lEvent.FMsg, lEvent.FTimeStamp);
							}
							while(false);
						}
						// Runs whether or not the record passed the filter, so every posted block
						// is released exactly once, here; without it each message would leak its
						// block.
						Marshal.FreeHGlobal(Message.LParam);
						break;
					// This message id makes the monitor free itself through Free.
					case 45089:
						Free();
						break;
					default:
						// Every other message goes to the default window procedure; its return
						// value is not stored back into Message.Result.
						Windows.DefWindowProc(FHWnd, (uint) Message.Msg, Message.WParam, Message.LParam);
						break;
				}
			}
			
			/// <summary>
			/// Creates the component under AOwner and, outside design mode, makes it live right
			/// away: window allocated, registered, enabled.
			/// </summary>
			public TIBCustomSQLMonitor(System.ComponentModel.Component AOwner)
			{
				TComponentHelper.Create(this,AOwner);
				// Default mask turns on all ten listed trace categories, so every kind of record
				// passes the filter until TraceFlags is changed.
				FTraceFlags = (TTraceFlags.tfQPrepare | TTraceFlags.tfQExecute | TTraceFlags.tfQFetch | TTraceFlags.tfError | TTraceFlags.tfStmt | TTraceFlags.tfConnect | TTraceFlags.tfTransact | TTraceFlags.tfBlob | TTraceFlags.tfService | TTraceFlags.tfMisc);
				FEnabled = true;
				// The designer gets neither a window nor a hook registration; Dispose and
				// SetEnabled use the same test so their calls match.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == default(TComponentState))
				{
					FHWnd = Elrevia.Vcl.Units.WinUtils.AllocateHWnd(new TWndMethod(MonitorWndProc));
					// Registration matches FEnabled, which was set to true just above; SetEnabled
					// relies on that pairing when it later toggles.
					IBSQLMonitor.MonitorHook().RegisterMonitor(this);
				}
			}
			
			/// <summary>
			/// Disposed_ makes repeated calls do nothing, so the hook is unregistered and the
			/// window released at most once.
			/// </summary>
			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == default(TComponentState))
					{
						// A disabled monitor was already unregistered by SetEnabled, so
						// unregistering only when enabled avoids a second unregister call.
						if (FEnabled)
							IBSQLMonitor.MonitorHook().UnregisterMonitor(this);
						
						// The window is released after the monitor has left the hook, and only
						// outside design mode, where it was allocated.
						Elrevia.Vcl.Units.WinUtils.DeallocateHWnd(FHWnd);
					}
					base.Dispose();
					Disposed_ = true;
				}
			}
			
			/// <summary>
			/// Passes the monitor to the hook's ReleaseMonitor; FEnabled, the window and Disposed_
			/// are left unchanged.
			/// </summary>
			public void Release()
			{
				IBSQLMonitor.MonitorHook().ReleaseMonitor(this);
			}
			
			/// <summary>
			/// Returns early when the value is unchanged, so register and unregister calls always
			/// alternate. In design mode only the flag changes.
			/// </summary>
			internal void SetEnabled([In]bool Value)
			{
				if (Value != FEnabled)
				{
					FEnabled = Value;
					if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == default(TComponentState))
					{
						if (FEnabled)
							IBSQLMonitor.MonitorHook().RegisterMonitor(this);
						else
							IBSQLMonitor.MonitorHook().UnregisterMonitor(this);
					}
				}
			}
			
			/// <summary>
			/// Synchronized methods lock on the instance, so reads and writes of the handler
			/// through these accessors are serialized.
			/// </summary>
			[MethodImpl(MethodImplOptions.Synchronized)]
			protected internal TSQLEvent get_OnSQL()
			{
				TSQLEvent Result = FOnSQLEvent; return Result;
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			protected internal void set_OnSQL(TSQLEvent Value)
			{
				FOnSQLEvent = Value;
			}
			
			/// <summary>
			/// Holds a single handler. Add replaces rather than combines: adding A then B leaves
			/// only B. Remove clears the handler only if the given delegate is the current one, so
			/// removing A afterwards does nothing.
			/// </summary>
			[System.ComponentModel.BrowsableAttribute(false)]
			protected internal event TSQLEvent OnSQL
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add{set_OnSQL(value);}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove{if ((object)get_OnSQL() == (object)value) set_OnSQL(null);}
			}
			
			/// <summary>
			/// Plain field access; the message filter reads FTraceFlags on every record, so a
			/// change applies from the next message on.
			/// </summary>
			protected internal TTraceFlags TraceFlags
			{
				get{ TTraceFlags Result = FTraceFlags; return Result;}
				set{FTraceFlags = value;}
			}
			
			/// <summary>
			/// The setter goes through SetEnabled so that hook registration follows the flag;
			/// writing FEnabled directly would skip it.
			/// </summary>
			protected internal bool Enabled
			{
				get{ bool Result = FEnabled; return Result;}
				[param: In]
				set{SetEnabled(value);}
			}
			
			/// <summary>
			/// The hidden window from AllocateHWnd; in design mode the constructor never assigns
			/// it, so it stays at the field's default value.
			/// </summary>
			[System.ComponentModel.BrowsableAttribute(false)]
			public uint Handle
			{
				[return: HWND]
				get{ uint Result = FHWnd; return Result;}
			}
			
			/// <summary>
			/// Name handling is wholly delegated to TComponentHelper; get_Name and set_Name go
			/// through the virtual GetName and SetName so overrides take effect.
			/// </summary>
			[return: Elrevia.Vcl.TComponentNameAttribute()]
			protected internal string GetName()
			{
				string Result = TComponentHelper.GetName(this); return Result;
			}
			
			[return: Elrevia.Vcl.TComponentNameAttribute()]
			public string get_Name()
			{
				string Result = this.GetName(); return Result;
			}
			
			protected internal virtual void SetName([In]  [Elrevia.Vcl.TComponentNameAttribute()] string NewName)
			{
				TComponentHelper.SetName(this, NewName);
			}
			/// <summary>
			/// The explicit interface member calls the virtual method, so callers through the
			/// interface also reach any override.
			/// </summary>
			void __nee4b568280f14116b953c323.SetName(string NewName)
			{
				this.SetName(NewName);
			}
			
			public void set_Name([In]  [Elrevia.Vcl.TComponentNameAttribute()] string NewName)
			{
				this.SetName(NewName);
			}
			
			/// <summary>
			/// Tells the streaming system whether Name is written, as TComponentHelper decides.
			/// </summary>
			public bool stored_Name()
			{
				return TComponentHelper.stored_Name(this);
			}
			
			[return: Elrevia.Vcl.VariantAttribute()]
			protected internal object GetTag()
			{
				object Result = TComponentHelper.GetTag(this); return Result;
			}
			
			/// <summary>
			/// Tag is stored by TComponentHelper rather than in a field of this class.
			/// </summary>
			[Elrevia.Vcl.VariantAttribute()]
			[System.ComponentModel.BrowsableAttribute(true)]
			public object Tag
			{
				[return: Elrevia.Vcl.VariantAttribute()]
				get{ object Result = this.GetTag(); return Result;}
				[param: Elrevia.Vcl.VariantAttribute()]
				set{this.SetTag(value);}
			}
			
			protected internal void SetTag([Elrevia.Vcl.VariantAttribute()] object Value)
			{
				TComponentHelper.SetTag(this, Value);
			}
			
			protected internal void ChangeName([In]  [Elrevia.Vcl.TComponentNameAttribute()] string NewName)
			{
				TComponentHelper.ChangeName(this, NewName);
			}
			
			/// <summary>
			/// Streaming, child and notification hooks each pair a virtual method with an explicit
			/// interface member that calls it, so overrides apply both ways.
			/// </summary>
			protected internal virtual void DefineProperties(TFiler Filer)
			{
				TComponentHelper.DefineProperties(this, Filer);
			}
			void __n529e580687b6b2426e710764.DefineProperties(TFiler Filer)
			{
				this.DefineProperties(Filer);
			}
			protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
			{
				TComponentHelper.GetChildren(this, Proc, Root);
			}
			void __nee4b568280f14116b953c323.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
			{
				this.GetChildren(Proc, Root);
			}
			
			protected internal virtual System.ComponentModel.Component GetChildOwner()
			{
				System.ComponentModel.Component Result = TComponentHelper.GetChildOwner(this); return Result;
			}
			System.ComponentModel.Component __nee4b568280f14116b953c323.GetChildOwner()
			{
				System.ComponentModel.Component Result = this.GetChildOwner(); return Result;
			}
			
			protected internal virtual System.ComponentModel.Component GetChildParent()
			{
				System.ComponentModel.Component Result = TComponentHelper.GetChildParent(this); return Result;
			}
			System.ComponentModel.Component __nee4b568280f14116b953c323.GetChildParent()
			{
				System.ComponentModel.Component Result = this.GetChildParent(); return Result;
			}
			
			protected internal virtual System.MarshalByRefObject GetOwner()
			{
				System.MarshalByRefObject Result = TComponentHelper.GetOwner(this); return Result;
			}
			System.MarshalByRefObject __n529e580687b6b2426e710764.GetOwner()
			{
				System.MarshalByRefObject Result = this.GetOwner(); return Result;
			}
			
			protected internal TComponentSite GetSiteObject()
			{
				TComponentSite Result = TComponentHelper.GetSiteObject(this); return Result;
			}
			
			/// <summary>
			/// Handler that TComponentHelper can attach to a component's disposal; it only
			/// forwards.
			/// </summary>
			protected internal void HandleDisposed(object Sender, System.EventArgs Args)
			{
				TComponentHelper.HandleDisposed(this, Sender, Args);
			}
			
			protected internal virtual void Loaded()
			{
				TComponentHelper.Loaded(this);
			}
			void __nee4b568280f14116b953c323.Loaded()
			{
				this.Loaded();
			}
			
			protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
			{
				TComponentHelper.Notification(this, AComponent, Operation);
			}
			void __nee4b568280f14116b953c323.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
			{
				this.Notification(AComponent, Operation);
			}
			
			protected internal virtual void PaletteCreated()
			{
				TComponentHelper.PaletteCreated(this);
			}
			void __nee4b568280f14116b953c323.PaletteCreated()
			{
				this.PaletteCreated();
			}
			
			protected internal virtual void ReadState(TReader Reader)
			{
				TComponentHelper.ReadState(this, Reader);
			}
			void __nee4b568280f14116b953c323.ReadState(TReader Reader)
			{
				this.ReadState(Reader);
			}
			
			protected internal void SetAncestor(bool Value)
			{
				TComponentHelper.SetAncestor(this, Value);
			}
			
			/// <summary>
			/// SetChildren defaults to true, so design state also passes to owned components unless
			/// the caller says otherwise.
			/// </summary>
			protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
			{
				TComponentHelper.SetDesigning(this, Value, SetChildren);
			}
			
			protected internal void SetInline(bool Value)
			{
				TComponentHelper.SetInline(this, Value);
			}
			
			protected internal void SetDesignInstance(bool Value)
			{
				TComponentHelper.SetDesignInstance(this, Value);
			}
			
			protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
			{
				TComponentHelper.SetChildOrder(this, Child, Order);
			}
			void __nee4b568280f14116b953c323.SetChildOrder(System.ComponentModel.Component Child, int Order)
			{
				this.SetChildOrder(Child, Order);
			}
			
			protected internal virtual void Updating()
			{
				TComponentHelper.Updating(this);
			}
			void __nee4b568280f14116b953c323.Updating()
			{
				this.Updating();
			}
			
			protected internal virtual void Updated()
			{
				TComponentHelper.Updated(this);
			}
			void __nee4b568280f14116b953c323.Updated()
			{
				this.Updated();
			}
			
			protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In]  string CurName, [In]  string NewName)
			{
				TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
			}
			void __nee4b568280f14116b953c323.ValidateRename(System.ComponentModel.Component AComponent, [In]  string CurName, [In]  string NewName)
			{
				this.ValidateRename(AComponent, CurName, NewName);
			}
			
			protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
			{
				TComponentHelper.ValidateContainer(this, AComponent);
			}
			void __nee4b568280f14116b953c323.ValidateContainer(System.ComponentModel.Component AComponent)
			{
				this.ValidateContainer(AComponent);
			}
			
			protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
			{
				TComponentHelper.ValidateInsert(this, AComponent);
			}
			void __nee4b568280f14116b953c323.ValidateInsert(System.ComponentModel.Component AComponent)
			{
				this.ValidateInsert(AComponent);
			}
			
			protected internal virtual void WriteState(TWriter Writer)
			{
				TComponentHelper.WriteState(this, Writer);
			}
			void __nee4b568280f14116b953c323.WriteState(TWriter Writer)
			{
				this.WriteState(Writer);
			}
			
			/// <summary>
			/// Ownership operations act on the components this instance owns, all through
			/// TComponentHelper.
			/// </summary>
			public void DestroyComponents()
			{
				TComponentHelper.DestroyComponents(this);
			}
			
			public void Destroying()
			{
				TComponentHelper.Destroying(this);
			}
			
			public virtual bool ExecuteAction(TBasicAction Action)
			{
				bool Result = TComponentHelper.ExecuteAction(this, Action); return Result;
			}
			
			public System.ComponentModel.Component FindComponent([In]  string AName)
			{
				System.ComponentModel.Component Result = TComponentHelper.FindComponent(this, AName); return Result;
			}
			
			public void FreeNotification(System.ComponentModel.Component AComponent)
			{
				TComponentHelper.FreeNotification(this, AComponent);
			}
			
			public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
			{
				TComponentHelper.RemoveFreeNotification(this, AComponent);
			}
			
			public TComponentEnumerator GetEnumerator()
			{
				TComponentEnumerator Result = TComponentHelper.GetEnumerator(this); return Result;
			}
			
			public virtual System.ComponentModel.Component GetParentComponent()
			{
				System.ComponentModel.Component Result = TComponentHelper.GetParentComponent(this); return Result;
			}
			
			public virtual string GetNamePath()
			{
				string Result = TComponentHelper.GetNamePath(this); return Result;
			}
			
			public virtual bool HasParent()
			{
				bool Result = TComponentHelper.HasParent(this); return Result;
			}
			
			public void InsertComponent(System.ComponentModel.Component AComponent)
			{
				TComponentHelper.InsertComponent(this, AComponent);
			}
			
			public void RemoveComponent(System.ComponentModel.Component AComponent)
			{
				TComponentHelper.RemoveComponent(this, AComponent);
			}
			
			public virtual void SetParentComponent(System.ComponentModel.Component Value)
			{
				TComponentHelper.SetParentComponent(this, Value);
			}
			
			public void SetSubComponent(bool IsSubComponent)
			{
				TComponentHelper.SetSubComponent(this, IsSubComponent);
			}
			
			public virtual bool UpdateAction(TBasicAction Action)
			{
				bool Result = TComponentHelper.UpdateAction(this, Action); return Result;
			}
			
			public bool IsImplementorOf([In]  [Elrevia.Delphi.IInterfaceAttribute()] object I)
			{
				bool Result = TComponentHelper.IsImplementorOf(this, I); return Result;
			}
			
			public bool ReferenceInterface([In]  [Elrevia.Delphi.IInterfaceAttribute()] object I, TOperation Operation)
			{
				bool Result = TComponentHelper.ReferenceInterface(this, I, Operation); return Result;
			}
			
			/// <summary>
			/// Static helpers act on any component passed in, not on this instance.
			/// </summary>
			public static void ChangeComponentName(System.ComponentModel.Component Instance, [In]  string NewName)
			{
				TComponentHelper.ChangeComponentName(Instance, NewName);
			}
			
			public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
			{
				TComponentHelper.SetComponentParent(Instance, Parent);
			}
			
			/// <summary>
			/// Copying between persistent objects goes through TPersistentHelper; AssignTo is also
			/// exposed through the interface below.
			/// </summary>
			protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
			{
				TPersistentHelper.AssignTo(this, Dest);
			}
			void __n529e580687b6b2426e710764.AssignTo(System.MarshalByRefObject Dest)
			{
				this.AssignTo(Dest);
			}
			public virtual void Assign(System.MarshalByRefObject Source)
			{
				TPersistentHelper.Assign(this, Source);
			}
			
			public virtual IDesignerNotify GetRootDesigner()
			{
				IDesignerNotify Result = TPersistentHelper.GetRootDesigner(this); return Result;
			}
			
			/// <summary>
			/// Called by MonitorWndProc when the self-free message arrives, as well as by outside
			/// callers.
			/// </summary>
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
			public Elrevia.Delphi.__na21253d601aa31a4612b438b ClassType()
			{
				Elrevia.Delphi.__na21253d601aa31a4612b438b Result = TObjectHelper.ClassType(this); return Result;
			}
			
			/// <summary>
			/// Class-level methods take the MetaClass reference explicitly in place of an instance
			/// and forward it to TObjectHelper.
			/// </summary>
			[Elrevia.Delphi.TMethodAttribute(4u)]
			public static string ClassName(MetaClass Self)
			{
				string Result = TObjectHelper.ClassName(Self); return Result;
			}
			
			[Elrevia.Delphi.TMethodAttribute(4u)]
			public static bool ClassNameIs(MetaClass Self, [In]  string Name)
			{
				bool Result = TObjectHelper.ClassNameIs(Self, Name); return Result;
			}
			
			[Elrevia.Delphi.TMethodAttribute(4u)]
			[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(Elrevia.Delphi.__na21253d601aa31a4612b438b))]
			public static Elrevia.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
			{
				Elrevia.Delphi.__na21253d601aa31a4612b438b Result = TObjectHelper.ClassParent(Self); return Result;
			}
			
			[Elrevia.Delphi.TMethodAttribute(4u)]
			public static System.Type ClassInfo(MetaClass Self)
			{
				System.Type Result = TObjectHelper.ClassInfo(Self); return Result;
			}
			
			[Elrevia.Delphi.TMethodAttribute(4u)]
			public static bool InheritsFrom(MetaClass Self, Elrevia.Delphi.__na21253d601aa31a4612b438b AClass)
			{
				bool Result = TObjectHelper.InheritsFrom(Self, AClass); return Result;
			}
			
			[Elrevia.Delphi.TMethodAttribute(4u)]
			public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In]  string AName)
			{
				System.Reflection.MemberInfo Result = TObjectHelper.MethodAddress(Self, AName); return Result;
			}
			
			[Elrevia.Delphi.TMethodAttribute(4u)]
			public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
			{
				string Result = TObjectHelper.MethodName(Self, ACode); return Result;
			}
			
			/// <summary>
			/// Instance reflection helpers forward this object to TObjectHelper.
			/// </summary>
			public object FieldAddress([In]  string AName)
			{
				object Result = TObjectHelper.FieldAddress(this, AName); return Result;
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			
			/// <summary>
			/// Class-reference object for this type: gn holds a single instance made by the static
			/// constructor, and Create builds a new monitor from it.
			/// </summary>
			[System.Runtime.InteropServices.ComVisibleAttribute(false), 
			System.CLSCompliantAttribute(false)]
			public class MetaClass : Elrevia.Delphi.__na21253d601aa31a4612b438b
			{
				public static MetaClass gn;
				public MetaClass()
				: base()
				{
					// Records this type's handle in FInstanceTypeHandle, tying the reference to
					// TIBCustomSQLMonitor.
					FInstanceTypeHandle = typeof(TIBCustomSQLMonitor).TypeHandle;
				}
				static MetaClass()
				{
					gn = new MetaClass();
				}
				
				/// <summary>
				/// Runs the public constructor, so a monitor built here allocates its window and
				/// registers with the hook like any other.
				/// </summary>
				public virtual object Create(System.ComponentModel.Component AOwner)
				{
					object Result = new TIBCustomSQLMonitor(AOwner); return Result;
				}
				
				protected internal virtual void UpdateRegistry(bool Register, [In]  string ClassID, [In]  string ProgID)
				{
					// Registry updates go to TComponentHelper with the metaclass in place of an
					// instance.
					TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
				}
			}
			
			// Class 'TIBCustomSQLMonitor'
		}
		
		// NameSpace 'Elrevia.Vcl'
	}
}
