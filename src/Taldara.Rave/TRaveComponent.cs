/*
 * Implements the base report component, which sits in the owner tree from Component and also in a
 * parent/child tree kept in FParent and reached through virtual AddChild, RemoveChild and
 * GetChild. Construction records the page, project and report found along the owner chain. Dispose
 * frees event objects, unregisters, destroys children and detaches, in that order. BeforePrint and
 * AfterPrint share a depth counter so their events fire once per outermost pass. Lock, selection
 * and unit conversion walk up Parent or read the project's UnitsFactor. RaveComponentClass is the
 * class reference that CreateChild uses to build children, and most other members forward to the
 * TComponentHelper, TPersistentHelper and TObjectHelper helpers.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;
using TComponentNameAttribute = Elrevia.Delphi.TComponentNameAttribute;

namespace Taldara.Rave
{
	[ToolboxItem(false)]
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvClass")]
	public partial class TRaveComponent : Component, IDisposable, IVclComponent, IPersistent
	{
		[ComVisible(false)]
		[TUnitNameAttribute("Taldara.Rave.RvClass")]
		[CLSCompliant(false)]
		public partial class RaveComponentClass : ClassRef
		{
			/// <summary>
			/// Class reference whose instance type is TRaveComponent.
			/// </summary>
			public RaveComponentClass()
			{
				FInstanceTypeHandle = typeof(TRaveComponent).TypeHandle;
			}

			/// <summary>
			/// Builds the shared instance in Instance2, then forces TRaveComponent's static
			/// constructor, which in turn runs RvClass's.
			/// </summary>
			static RaveComponentClass()
			{
				Instance2 = new TRaveComponent.RaveComponentClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRaveComponent).TypeHandle);
			}

			/// <summary>
			/// Class-level defaults: no master, and every parent class is accepted.
			/// </summary>
			protected internal virtual bool UseMaster()
			{
				bool result;
				result = false;
				return result;
			}

			protected internal virtual bool AcceptParent([Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))] ClassRef NewParent)
			{
				bool result;
				result = true;
				return result;
			}

			/// <summary>
			/// CreateChild builds children through this method, so the object created is whatever
			/// the forwarded call returns for this class reference.
			/// </summary>
			public virtual object CreateInstance(Component AOwner)
			{
				object result;
				// The class reference's own constructor: an instance of the class it stands for.
				result = __n44d8890f883820620ec58307(AOwner);
				return result;
			}

			protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In] string ClassID, [System.Runtime.InteropServices.In] string ProgID)
			{
				TComponentHelper.UpdateRegistry((ClassRef)this, Register, ClassID, ProgID);
			}
		}

		protected internal void DestroyEvents()
		{
			// Frees objects held in class-typed properties whose declared type inherits from
			// TRaveEvent's class reference. Dispose calls this first, while the properties can
			// still be read.
			MemberInfo[] propInfos = TypInfo.GetPropInfos(TObjectHelper.ClassInfo(ClassType()));
			// lastIndex is -1 for a null or empty list, so the loop does not run.
			int lastIndex = (propInfos != null ? propInfos.Length : 0) - 1;
			for (int index = 0; index <= lastIndex; index++)
			{
				MemberInfo propInfo = propInfos[index];
				// Only class-kind properties without index parameters are read. Each entry is cast
				// to PropertyInfo here, so GetPropInfos must return property members.
				if (TPropInfoHelper.TypeKind(propInfo) == Elrevia.Vcl.TTypeKind.tkClass && ((PropertyInfo)propInfo).GetIndexParameters().Length == 0)
				{
					object instance = TypInfo.GetObjectProp(this, propInfo, (ClassRef)null);
					if (instance != null)
					{
						TTypeData typeData = TypInfo.GetTypeData(TPropInfoHelper.TypeInfo(propInfo));
						// The property's declared type, not the runtime type of the stored object,
						// decides whether the object is freed.
						if (TObjectHelper.InheritsFrom(typeData.ClassType(), (ClassRef)TRaveEvent.TRaveEventClassInfo.eventPrototype))
						{
							TObjectHelper.Free(instance);
						}
					}
				}
			}
		}

		protected internal virtual bool AcceptChild([Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))] ClassRef NewChild)
		{
			bool result;
			// True only when rcsContainer is in FControlStyle; NewChild is not inspected.
			result = (FControlStyle & TRaveComponentStyleSet.rcsContainer) != 0;
			return result;
		}

		protected internal virtual void SetParent(TRaveComponent Value)
		{
			// Removes this component from the old parent's children, stores the new parent and
			// then adds itself to the new parent's children. Reassigning the same parent removes
			// it and adds it back, and a null Value just detaches.
			if (FParent != null)
			{
				Parent.RemoveChild(this);
			}

			FParent = Value;
			if (FParent != null)
			{
				Parent.AddChild(this);
			}
		}

		protected internal void SetVisible(bool Value)
		{
			// Runs the virtual Show or Hide only when the value actually changes.
			if (Value != Visible)
			{
				if (Value)
				{
					Show();
				}
				else
				{
					Hide();
				}
			}
		}

		protected internal virtual void AddChild(TRaveComponent Value)
		{
			// The base class accepts no children, so this always throws ERaveClass with this
			// class's name; a subclass must override AddChild to hold children.
			throw new ERaveClass(RpDefine.Trans(SysUtils.Format("Class cannot accept children classes: \"%s\"", new object[] {ClassName(ClassType() as RaveComponentClass)})));
		}

		protected internal virtual void RemoveChild(TRaveComponent Value)
		{
		}

		/// <summary>
		/// Base defaults describe an empty container: GetChild is null for any index and
		/// GetChildCount is zero.
		/// </summary>
		protected internal virtual TRaveComponent GetChild(int Index)
		{
			TRaveComponent result;
			result = null;
			return result;
		}

		protected internal virtual int GetChildCount()
		{
			int result;
			result = 0;
			return result;
		}

		/// <summary>
		/// Page extents are zero in the base class.
		/// </summary>
		protected internal virtual double GetPageLeft()
		{
			double result;
			result = 0;
			return result;
		}

		protected internal virtual double GetPageTop()
		{
			double result;
			result = 0;
			return result;
		}

		protected internal virtual double GetPageRight()
		{
			double result;
			result = 0;
			return result;
		}

		protected internal virtual double GetPageBottom()
		{
			double result;
			result = 0;
			return result;
		}

		protected internal virtual void SetName([System.Runtime.InteropServices.In] [TComponentName] string NewName)
		{
			// Outside the designer any name passes the first test, but inside it an empty name is
			// ignored. The upper-cased name wrapped in backticks must then be absent from the
			// keyword list, where Pos returns 0. Example: "End" becomes "`END`", is found and the
			// rename is silently skipped; "Ender" becomes "`ENDER`" and is accepted.
			if ((!RvDefine.InDesigner || !string.IsNullOrEmpty(NewName)) && Elrevia.Delphi.Units.System.Pos("`" + SysUtils.UpperCase(NewName) + "`", "`IMPORT`CONST`TYPE`VAR`FUNCTION`IMPLEMENTATION`END`CREATION`DESTRUCTION`") <= 0)
			{
				TComponentHelper.SetName(this, NewName);
				if (RvClass.RaveNameChangeProc != null)
				{
					// The global rename hook is told about the new name before the designer is
					// repainted.
					RvClass.RaveNameChangeProc.Invoke(this, NewName);
				}

				Invalidate();
			}
		}

		/// <summary>
		/// Routes interface renames to the virtual SetName, so the keyword filter and any override
		/// apply.
		/// </summary>
		void IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}

		protected internal virtual void OverrideProperties(TRaveFiler Filer)
		{
		}

		protected internal virtual void BeforePrint()
		{
			// The events fire only on the outermost entry, when the depth has just become 1.
			// Example: nested calls take the depth to 1, where the events fire, and then to 2,
			// where they are skipped.
			FPrintDepth += 1;
			if (FPrintDepth <= 1)
			{
				if (FOnBeforePrint != null)
				{
					FOnBeforePrint.Execute();
				}

				if (get_BeforePrintEvent() != null)
				{
					get_BeforePrintEvent().Invoke();
				}
			}
		}

		protected internal virtual void Print(TBaseReport Report)
		{
		}

		protected internal virtual void AfterPrint()
		{
			// The events fire when the depth returns to 0. Extra calls push it negative and fire
			// again each time, since the test is <= 0.
			FPrintDepth -= 1;
			if (FPrintDepth <= 0)
			{
				if (FOnAfterPrint != null)
				{
					FOnAfterPrint.Execute();
				}

				if (get_AfterPrintEvent() != null)
				{
					get_AfterPrintEvent().Invoke();
				}
			}
		}

		/// <summary>
		/// No-op in the base class; the reorder methods below pass 1 to 4 to a parent's SetDepth,
		/// which takes effect only in an override.
		/// </summary>
		protected internal virtual void SetDepth(TRaveComponent Control, int Adjustment)
		{
		}

		protected internal void SetLocked(bool Value)
		{
			// Plain stores with no repaint or notification.
			if (Value != FLocked)
			{
				FLocked = Value;
			}
		}

		protected internal void SetDevLocked(bool Value)
		{
			if (Value != FDevLocked)
			{
				FDevLocked = Value;
			}
		}

		protected internal void Speak(TRaveMethodList List, object Msg)
		{
			if (List != null)
			{
				// Invokes each invocable method in order with this component and Msg; a null list
				// is ignored, and an empty list gives lastIndex -1.
				int lastIndex = List.Count - 1;
				for (int index = 0; index <= lastIndex; index++)
				{
					TMethod method = (TMethod)List.get_Items(index);
					if (method.CanInvoke())
					{
						method.Invoke(new object[] {this, Msg});
					}
				}
			}
		}

		public virtual void SetParentComponent(Component Value)
		{
			// Only TRaveComponent values become the parent; any other Component leaves Parent
			// unchanged.
			if (Value is TRaveComponent)
			{
				Parent = (TRaveComponent)Value;
			}
		}

		public TRaveComponent(Component AOwner) : base()
		{
			// The Component base is set up first, so the owner chain exists before FindOwner walks
			// it.
			TComponentHelper.Create(this, AOwner);
			// Only a direct TRavePage owner sets FPage.
			if (AOwner is TRavePage)
			{
				FPage = AOwner as TRavePage;
			}
			else
			{
				FPage = null;
			}

			// A project manager is its own project and a report its own report. Otherwise both
			// come from the owner chain, and with a null owner they are left unassigned.
			if (this is TRaveProjectManager)
			{
				FProject = this as TRaveProjectManager;
			}
			else
			{
				if (this is TRaveReport)
				{
					FProject = (TRaveProjectItem)TRaveComponent.FindOwner(AOwner, TRaveProjectManager.ProjectManagerFactory.Instance);
					FReport = this as TRaveReport;
				}
				else
				{
					if (AOwner != null)
					{
						FProject = (TRaveProjectItem)TRaveComponent.FindOwner(AOwner, TRaveProjectManager.ProjectManagerFactory.Instance);
						FReport = (TRaveReport)TRaveComponent.FindOwner(AOwner, TRaveReport.ReportFactory.ve);
					}
				}
			}

			// Components start visible, and in the designer creation is announced through
			// NotifyChanging with null as the first argument.
			FVisible = true;
			if (RvDefine.InDesigner)
			{
				RvClass.NotifyChanging(null, this);
			}
		}

		public virtual void Dispose()
		{
			// Disposed_ makes repeated calls do nothing. Events are freed first, and then come
			// designer notification, unregistering, child destruction and detaching, all before
			// the Component base is disposed.
			if (!Disposed_)
			{
				DestroyEvents();
				if (RvDefine.InDesigner)
				{
					RvClass.NotifyChanging(this, null);
				}

				RvClass.DeleteComponent(this);
				DestroyChildren();
				// Goes through SetParent, so the old parent's RemoveChild runs.
				Parent = null;
				base.Dispose();
				Disposed_ = true;
			}
		}

		public virtual void Hide()
		{
			FVisible = false;
		}

		public void Invalidate()
		{
			// Repaints only when this component's page is displayed by the current designer.
			if (Page != null && Page.Designer != null && object.Equals(Page.Designer, RvClass.CurrentDesigner))
			{
				((TWinControl)RvClass.CurrentDesigner).Invalidate();
			}
		}

		public virtual void Show()
		{
			FVisible = true;
		}

		public virtual Component GetParentComponent()
		{
			Component result;
			result = FParent;
			return result;
		}

		public void MoveForward()
		{
			// Reorder requests are dropped for a component without a parent.
			if (Parent != null)
			{
				Parent.SetDepth(this, 3);
			}
		}

		public void MoveBehind()
		{
			if (Parent != null)
			{
				Parent.SetDepth(this, 2);
			}
		}

		public void BringToFront()
		{
			if (Parent != null)
			{
				Parent.SetDepth(this, 4);
			}
		}

		public void SendToBack()
		{
			if (Parent != null)
			{
				Parent.SetDepth(this, 1);
			}
		}

		public virtual bool AllowPrint()
		{
			bool result;
			// Visibility alone decides printing in the base class.
			result = Visible;
			return result;
		}

		public TRaveComponent CreateChild(TRaveComponent.RaveComponentClass AClassType, string ABaseName = "", double ALeft = 0, double ATop = 0, double AWidth = 0, double AHeight = 0)
		{
			TRaveComponent result;
			// A project item owns the new child itself; any other component gives ownership to its
			// own owner. Setting Parent then runs this component's AddChild, which throws in the
			// base class.
			if (this is TRaveProjectItem)
			{
				result = AClassType.CreateInstance(this) as TRaveComponent;
			}
			else
			{
				result = AClassType.CreateInstance(TComponentHelper.get_Owner(this)) as TRaveComponent;
			}

			result.Parent = this;
			// The caller's base name is saved because ABaseName is reused for the class-derived
			// name.
			string givenBaseName = ABaseName;
			ABaseName = ClassName(result.ClassType() as RaveComponentClass);
			// Drops a leading 'T' and then a leading "RAVE" in any letter case. Example:
			// "TRaveBitmap" becomes "RaveBitmap" and then "Bitmap".
			if (ABaseName[0] == 'T')
			{
				ABaseName = ABaseName.Remove(0, 1);
			}

			if (Elrevia.Delphi.Units.System.Pos("RAVE", SysUtils.UpperCase(ABaseName)) == 1)
			{
				ABaseName = ABaseName.Remove(0, 4);
			}

			// Without a caller name, the class-derived name is passed with false; otherwise
			// "given|derived" is passed with true. Project must be a TRaveProjectManager, since
			// the cast result is dereferenced.
			if (string.IsNullOrEmpty(givenBaseName))
			{
				result.Name = (Project as TRaveProjectManager).GetUniqueName(ABaseName, (TRaveComponent)TComponentHelper.get_Owner(result), false);
			}
			else
			{
				result.Name = (Project as TRaveProjectManager).GetUniqueName(givenBaseName + "|" + ABaseName, (TRaveComponent)TComponentHelper.get_Owner(result), true);
			}

			// Left and Top are always set; a zero width or height leaves the control's own value.
			if (result is TRaveControl)
			{
				TRaveControl control = result as TRaveControl;
				control.Left = ALeft;
				control.Top = ATop;
				if (AWidth != 0)
				{
					control.Width = AWidth;
				}

				if (AHeight != 0)
				{
					control.Height = AHeight;
				}
			}

			// The child is registered only after the parent, name and geometry are set.
			RvClass.AddComponent(result);
			return result;
		}

		public bool IsLocked()
		{
			bool result;
			// True when this component or any ancestor has Locked or DevLocked set.
			result = Locked || DevLocked;
			if (!result && Parent != null)
			{
				result = Parent.IsLocked();
			}

			return result;
		}

		public bool IsLocker()
		{
			bool result;
			// True only when this component is locked and no ancestor is, so only the topmost lock
			// in a chain reports true.
			result = Locked || DevLocked;
			if (result && Parent != null)
			{
				result = !Parent.IsLocked();
			}

			return result;
		}

		public TRaveComponent GetLocker()
		{
			TRaveComponent result;
			// The parent's answer takes precedence, so the result is the highest locked component
			// in the chain, or null when nothing is locked. Example: with a locked page and a
			// locked child, the child's GetLocker returns the page.
			if (Parent != null)
			{
				result = Parent.GetLocker();
			}
			else
			{
				result = null;
			}

			if (result == null && (Locked || DevLocked))
			{
				result = this;
			}

			return result;
		}

		public double XU2I(double Value)
		{
			double result;
			// Divides by UnitsFactor and throws OverflowException on a NaN or infinite result.
			// Example: 4 with factor 2 gives 2, and factor 0 throws.
			result = Value / (Project as TRaveProjectManager).UnitsFactor;
			if (double.IsNaN(result) || double.IsInfinity(result))
			{
				throw new OverflowException();
			}

			return result;
		}

		public double YU2I(double Value)
		{
			double result;
			// Same calculation as XU2I, used for vertical values.
			result = Value / (Project as TRaveProjectManager).UnitsFactor;
			if (double.IsNaN(result) || double.IsInfinity(result))
			{
				throw new OverflowException();
			}

			return result;
		}

		public double XI2U(double Value)
		{
			double result;
			// Multiplies by UnitsFactor, which undoes XU2I. Example: 2 with factor 2 gives 4.
			result = Value * (Project as TRaveProjectManager).UnitsFactor;
			if (double.IsNaN(result) || double.IsInfinity(result))
			{
				throw new OverflowException();
			}

			return result;
		}

		public double YI2U(double Value)
		{
			double result;
			// Same calculation as XI2U, used for vertical values.
			result = Value * (Project as TRaveProjectManager).UnitsFactor;
			if (double.IsNaN(result) || double.IsInfinity(result))
			{
				throw new OverflowException();
			}

			return result;
		}

		public virtual bool CanSelect(TRaveComponent Item)
		{
			bool result;
			// Defers up the parent chain, and the root answers true.
			if (Parent != null)
			{
				result = Parent.CanSelect(Item);
			}
			else
			{
				result = true;
			}

			return result;
		}

		public virtual void PrintParams(ref double HDelta, ref double VDelta)
		{
		}

		/// <summary>
		/// The listener hooks are empty and Habla is false, so a base component takes part in no
		/// conversation.
		/// </summary>
		public virtual void AddListener(string Conversation, TRaveListenEvent ListenMethod)
		{
		}

		public virtual void RemoveListener(string Conversation, TRaveListenEvent ListenMethod)
		{
		}

		public virtual bool Habla(string Conversation)
		{
			bool result;
			result = false;
			return result;
		}

		/// <summary>
		/// The page-edge properties read the virtual GetPage* methods, which are zero in the base
		/// class.
		/// </summary>
		[Browsable(false)]
		public double PageLeft
		{
			get
			{
				double result;
				result = GetPageLeft();
				return result;
			}
		}

		[Browsable(false)]
		public double PageTop
		{
			get
			{
				double result;
				result = GetPageTop();
				return result;
			}
		}

		[Browsable(false)]
		public double PageRight
		{
			get
			{
				double result;
				result = GetPageRight();
				return result;
			}
		}

		[Browsable(false)]
		public double PageBottom
		{
			get
			{
				double result;
				result = GetPageBottom();
				return result;
			}
		}

		/// <summary>
		/// Exposed as Child and backed by GetChild, which is null in the base class.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Child")]
		[Browsable(false)]
		public TRaveComponent this[int Index]
		{
			get
			{
				TRaveComponent result;
				result = GetChild(Index);
				return result;
			}
		}

		[Browsable(false)]
		public int ChildCount
		{
			get
			{
				int result;
				result = GetChildCount();
				return result;
			}
		}

		[Browsable(false)]
		public int ChildIndex
		{
			get
			{
				int result;
				result = GetChildIndex();
				return result;
			}
		}

		[Browsable(false)]
		public TRaveComponentStyleSet ControlStyle
		{
			get
			{
				TRaveComponentStyleSet result;
				result = FControlStyle;
				return result;
			}
			set
			{
				FControlStyle = value;
			}
		}

		[Browsable(false)]
		public bool DonePrinting
		{
			get
			{
				bool result;
				result = GetDonePrinting();
				return result;
			}
		}

		/// <summary>
		/// Page, Report and Project are read-only and hold what the constructor found.
		/// </summary>
		[Browsable(false)]
		public TRavePage Page
		{
			get
			{
				TRavePage result;
				result = FPage;
				return result;
			}
		}

		[Browsable(false)]
		public TRaveProjectItem Report
		{
			get
			{
				TRaveProjectItem result;
				result = FReport;
				return result;
			}
		}

		[Browsable(false)]
		public TRaveProjectItem Project
		{
			get
			{
				TRaveProjectItem result;
				result = FProject;
				return result;
			}
		}

		/// <summary>
		/// Assignment runs SetParent, which keeps both parents' child lists in step.
		/// </summary>
		[Browsable(false)]
		public TRaveComponent Parent
		{
			get
			{
				TRaveComponent result;
				result = FParent;
				return result;
			}
			set
			{
				SetParent(value);
			}
		}

		/// <summary>
		/// Each callback is held in one field behind accessors marked Synchronized, which lock on
		/// this instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRaveCallback get_BeforeReportEvent()
		{
			TRaveCallback result;
			result = FBeforeReportEvent;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeReportEvent(TRaveCallback Value)
		{
			FBeforeReportEvent = Value;
		}

		/// <summary>
		/// Adding replaces the stored delegate, so at most one is held. Removing uses delegate ==,
		/// which compares target and method, so an equal but distinct delegate also clears it.
		/// </summary>
		[Browsable(false)]
		public event TRaveCallback BeforeReportEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_BeforeReportEvent(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_BeforeReportEvent() == value)
				{
					set_BeforeReportEvent(null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRaveCallback get_AfterReportEvent()
		{
			TRaveCallback result;
			result = FAfterReportEvent;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterReportEvent(TRaveCallback Value)
		{
			FAfterReportEvent = Value;
		}

		/// <summary>
		/// Same single-slot pattern as BeforeReportEvent.
		/// </summary>
		[Browsable(false)]
		public event TRaveCallback AfterReportEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_AfterReportEvent(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_AfterReportEvent() == value)
				{
					set_AfterReportEvent(null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRaveCallback get_BeforePrintEvent()
		{
			TRaveCallback result;
			result = FBeforePrintEvent;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforePrintEvent(TRaveCallback Value)
		{
			FBeforePrintEvent = Value;
		}

		/// <summary>
		/// BeforePrint invokes this delegate on the outermost entry.
		/// </summary>
		[Browsable(false)]
		public event TRaveCallback BeforePrintEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_BeforePrintEvent(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_BeforePrintEvent() == value)
				{
					set_BeforePrintEvent(null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRaveCallback get_AfterPrintEvent()
		{
			TRaveCallback result;
			result = FAfterPrintEvent;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterPrintEvent(TRaveCallback Value)
		{
			FAfterPrintEvent = Value;
		}

		/// <summary>
		/// AfterPrint invokes this delegate when the depth falls to zero or below.
		/// </summary>
		[Browsable(false)]
		public event TRaveCallback AfterPrintEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_AfterPrintEvent(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_AfterPrintEvent() == value)
				{
					set_AfterPrintEvent(null);
				}
			}
		}

		/// <summary>
		/// Either lock flag makes IsLocked true here and in every descendant.
		/// </summary>
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Locked
		{
			get
			{
				bool result;
				result = FLocked;
				return result;
			}
			set
			{
				SetLocked(value);
			}
		}

		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool DevLocked
		{
			get
			{
				bool result;
				result = FDevLocked;
				return result;
			}
			set
			{
				SetDevLocked(value);
			}
		}

		/// <summary>
		/// Setting the value runs Show or Hide through SetVisible only on a change.
		/// </summary>
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)-1)]
		public bool Visible
		{
			get
			{
				bool result;
				result = FVisible;
				return result;
			}
			set
			{
				SetVisible(value);
			}
		}

		/// <summary>
		/// OnBeforePrint and OnAfterPrint are executed by BeforePrint and AfterPrint; these setters
		/// only store the objects.
		/// </summary>
		[Browsable(true)]
		public TRaveSimpleEvent OnBeforeReport
		{
			get
			{
				TRaveSimpleEvent result;
				result = FOnBeforeReport;
				return result;
			}
			set
			{
				FOnBeforeReport = value;
			}
		}

		[Browsable(true)]
		public TRaveSimpleEvent OnAfterReport
		{
			get
			{
				TRaveSimpleEvent result;
				result = FOnAfterReport;
				return result;
			}
			set
			{
				FOnAfterReport = value;
			}
		}

		[Browsable(true)]
		public TRaveSimpleEvent OnBeforePrint
		{
			get
			{
				TRaveSimpleEvent result;
				result = FOnBeforePrint;
				return result;
			}
			set
			{
				FOnBeforePrint = value;
			}
		}

		[Browsable(true)]
		public TRaveSimpleEvent OnAfterPrint
		{
			get
			{
				TRaveSimpleEvent result;
				result = FOnAfterPrint;
				return result;
			}
			set
			{
				FOnAfterPrint = value;
			}
		}

		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}

		/// <summary>
		/// The setter passes through SetName, so reserved words, and empty names in the designer,
		/// are skipped silently.
		/// </summary>
		[TComponentName]
		public string Name
		{
			get
			{
				string result;
				result = GetName();
				return result;
			}
			set
			{
				SetName(value);
			}
		}

		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		[return: Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

		[Browsable(true)]
		[Variant]
		public object Tag
		{
			[return: Variant]
			get
			{
				object result;
				result = GetTag();
				return result;
			}
			[param: Variant]
			set
			{
				SetTag(value);
			}
		}

		protected internal void SetTag([Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([System.Runtime.InteropServices.In] [TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		/// <summary>
		/// Most members from here forward to the helper classes with this instance. Each explicit
		/// IPersistent or IVclComponent member calls the virtual method, so subclass overrides are
		/// reached through the interface.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		void IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		}

		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		Component IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}

		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		Component IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		MarshalByRefObject IPersistent.GetOwner()
		{
			return this.GetOwner();
		}

		/// <summary>
		/// The helper's result is cast to TComponentSite.
		/// </summary>
		protected internal TComponentSite GetSiteObject()
		{
			return (TComponentSite)TComponentHelper.GetSiteObject(this);
		}

		protected internal void HandleDisposed(object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		void IVclComponent.Loaded()
		{
			this.Loaded();
		}

		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}

		void IVclComponent.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		void IVclComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}

		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		void IVclComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}

		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}

		/// <summary>
		/// SetChildren defaults to true, so designing state is passed on to children unless the
		/// caller passes false.
		/// </summary>
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren)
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

		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void IVclComponent.SetChildOrder(Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		void IVclComponent.Updating()
		{
			this.Updating();
		}

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		void IVclComponent.Updated()
		{
			this.Updated();
		}

		protected internal virtual void ValidateRename(Component AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		void IVclComponent.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}

		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		void IVclComponent.ValidateInsert(Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}

		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		void IVclComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}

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
			return TComponentHelper.ExecuteAction(this, Action);
		}

		public Component FindComponent([System.Runtime.InteropServices.In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}

		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		public TComponentEnumerator GetEnumerator()
		{
			// Wraps the helper's enumerator in a new TComponentEnumerator.
			return new TComponentEnumerator(TComponentHelper.GetEnumerator(this));
		}

		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}

		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}

		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}

		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}

		public bool IsImplementorOf([System.Runtime.InteropServices.In] [Elrevia.Delphi.IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}

		public bool ReferenceInterface([System.Runtime.InteropServices.In] [Elrevia.Delphi.IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		/// <summary>
		/// Static helpers that act on the Instance passed in rather than on this object.
		/// </summary>
		public static void ChangeComponentName(Component Instance, [System.Runtime.InteropServices.In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class-level queries take a RaveComponentClass reference and forward it to TObjectHelper.
		/// </summary>
		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string ClassName(TRaveComponent.RaveComponentClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(TRaveComponent.RaveComponentClass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))]
		public static ClassRef ClassParent(TRaveComponent.RaveComponentClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(TRaveComponent.RaveComponentClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(TRaveComponent.RaveComponentClass Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static MemberInfo MethodAddress(TRaveComponent.RaveComponentClass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4)]
		public static string MethodName(TRaveComponent.RaveComponentClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TRaveComponent()
		{
			// Runs RvClass's static constructor first, so the RvClass state read by this class is
			// initialised before use.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
		}

		private static Component FindOwner(Component AOwner, [Elrevia.Delphi.TAliasTypeAttribute(typeof(ClassRef))] ClassRef AOwnerClass)
		{
			Component result;
			// Returns AOwner when it is an instance of the class reference's instance type,
			// otherwise repeats the test on its owner, giving the nearest match or null at the top
			// of the chain. Example: asking from a page owned by a report finds the report on the
			// second step.
			if (AOwnerClass.InstanceType.IsInstanceOfType(AOwner))
			{
				result = AOwner;
			}
			else
			{
				if (TComponentHelper.get_Owner(AOwner) != null)
				{
					result = TRaveComponent.FindOwner(TComponentHelper.get_Owner(AOwner), AOwnerClass);
				}
				else
				{
					result = null;
				}
			}

			return result;
		}
	}
}
