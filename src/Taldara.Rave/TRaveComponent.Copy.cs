/*
 * Implements the base report component. It lives in two trees at once: the ownership tree
 * inherited from Component, and a separate parent/child tree kept in FParent and reached through
 * the virtual AddChild, RemoveChild and GetChild hooks. The constructor caches the page, project
 * and report found along the owner chain, and Dispose takes these links apart in a fixed order.
 * FPrintDepth makes BeforePrint and AfterPrint raise their events once per outermost print pass.
 * Lock state, selection and unit conversion are answered by walking up Parent or by reading the
 * project's UnitsFactor. Most remaining members forward to TComponentHelper, TPersistentHelper or
 * TObjectHelper, and the nested co class is the class reference that creates instances.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

using Taldara.Rave.Units;

using TClass = Elrevia.Delphi.__na21253d601aa31a4612b438b;
using IComponentOverrides = Elrevia.Vcl.__nee4b568280f14116b953c323;
using IPersistentOverrides = Elrevia.Vcl.__n529e580687b6b2426e710764;

namespace Taldara.Rave
{
	[ToolboxItem(false)]
	public partial class TRaveComponent : Component, System.IDisposable, IComponentOverrides, IPersistentOverrides
	{
		// TRaveComponent
		
		protected internal void DestroyEvents()
		{
			int i;
			MemberInfo PropInfo;
			MemberInfo[] PropList;
			object r;
			TTypeData TypeData;

			// Frees each object held in a class-typed published property whose declared type
			// inherits from the class reference taken from TRaveEvent, so event objects attached
			// as properties go away with the component. The test reads the property's declared
			// type from its type data, not the runtime type of the stored object. A property that
			// currently holds null is skipped. Dispose calls this before anything else, while the
			// properties can still be read.
			PropList = TypInfo.GetPropInfos(ClassInfo(ClassType() as TRaveComponent.co));
			// A null property list gives a bound of zero, so the loop body never runs.
			for (i = 0; i < (PropList != null ? PropList.Length : 0); i++)
			{
				PropInfo = PropList[i];
				// Only class-kind properties can hold an object reference, so other kinds are
				// filtered out before GetObjectProp is called.
				if (TPropInfoHelper.TypeKind(PropInfo) == TTypeKind.tkClass)
				{
					r = TypInfo.GetObjectProp(this, PropInfo, (TClass)null);
					if (r != null)
					{
						//  Make sure first, then destroy
						TypeData = TypInfo.GetTypeData(TPropInfoHelper.TypeInfo(PropInfo));
						if (TObjectHelper.InheritsFrom(TypeData.ClassType(), (TClass)TRaveEvent.dn.tn))
							TObjectHelper.Free(r);
					}
				}
			} /* for */
		} // TRaveComponent.DestroyEvents

		protected internal virtual bool AcceptChild([TAliasTypeAttribute(typeof(TClass))] TClass NewChild)
		{
			bool result;

			// True only when rcsContainer is set in FControlStyle. NewChild is never inspected, so
			// every class offered gets the same answer. Example: a style set that holds
			// rcsContainer returns true, and an empty set returns false.
			result = (Boolean)((int)(FControlStyle & TRaveComponentStyleSet.rcsContainer) != 0);
			return result;
		} // TRaveComponent.AcceptChild

		protected internal virtual void SetParent(TRaveComponent Value)
		{
			// Detaches from the old parent through its RemoveChild, then stores the new parent and
			// registers with it through its AddChild. There is no same-parent check, so assigning
			// the current parent again removes this component and adds it back. A null Value only
			// detaches; Dispose relies on this when it clears Parent.
			if (FParent != null)
			{
				Parent.RemoveChild(this);
			}
			FParent = Value;
			if (FParent != null)
			{
				Parent.AddChild(this);
			}
		} // TRaveComponent.SetParent

		protected internal void SetVisible(bool Value)
		{
			// Changes go through the virtual Show and Hide so that subclasses can react. Assigning
			// the value already held does nothing.
			if ( Value != Visible )
			{
				if ( Value )
					Show();
				else
					Hide();
			}
		} // TRaveComponent.SetVisible

		protected internal virtual void AddChild(TRaveComponent Value)
		{
			string S;

			// The base class holds no children, so parenting anything to a plain TRaveComponent
			// raises ERaveClass with this class's name. A child is accepted only where a subclass
			// overrides AddChild.
			S = RpDefine.Trans(SysUtils.Format("Class cannot accept children classes: \"%s\"", new object[] {ClassName(ClassType() as TRaveComponent.co)}));
			throw new ERaveClass(S);
		} // TRaveComponent.AddChild

		/// <summary>
		/// Matching no-op for the childless base class; SetParent calls it on the old parent before
		/// it detaches.
		/// </summary>
		protected internal virtual void RemoveChild(TRaveComponent Value)
		{
		} // TRaveComponent.RemoveChild

		/// <summary>
		/// Base defaults describe an empty container: no child at any index and a count of zero.
		/// The Child indexer and ChildCount report nothing until a subclass overrides these.
		/// </summary>
		protected internal virtual TRaveComponent GetChild(int Index)
		{
			TRaveComponent result;

			result = null;
			return result;
		} // TRaveComponent.GetChild

		protected internal virtual int GetChildCount()
		{
			int result;

			result = 0;
			return result;
		} // TRaveComponent.GetChildCount

		/// <summary>
		/// Page extents default to zero; the PageLeft, PageTop, PageRight and PageBottom properties
		/// read these virtual getters.
		/// </summary>
		protected internal virtual double GetPageLeft()
		{
			double result;

			result = 0;
			return result;
		} // TRaveComponent.GetPageLeft

		protected internal virtual double GetPageTop()
		{
			double result;

			result = 0;
			return result;
		} // TRaveComponent.GetPageTop

		protected internal virtual double GetPageRight()
		{
			double result;

			result = 0;
			return result;
		} // TRaveComponent.GetPageRight

		protected internal virtual double GetPageBottom()
		{
			double result;

			result = 0;
			return result;
		} // TRaveComponent.GetPageBottom

		protected internal virtual void SetName([TComponentName, In] string NewName)
		{
			// Outside the designer every name passes this first test. Inside it, an empty name is
			// ignored and the component keeps its current name.
			if  ((!RvDefine.InDesigner)  || !string.IsNullOrEmpty(NewName) )
			{
				  // The name is upper-cased, wrapped in backticks and searched for in the
				  // backtick-separated keyword list. Pos returns a 1-based position, or 0 when the
				  // text is absent, so any hit marks a reserved word and the rename is dropped
				  // without an error. Example: "var" becomes "`VAR`", is found and is rejected;
				  // "Variable" becomes "`VARIABLE`", is not found and is accepted; an empty name
				  // becomes "``", which the list does not contain.
				  if (Elrevia.Delphi.Units.System.Pos("`" + SysUtils.UpperCase(NewName) + "`", "`IMPORT`CONST`TYPE`VAR`FUNCTION`IMPLEMENTATION`END`CREATION`DESTRUCTION`") <= 0)
				  {
					// After the base rename, the global RaveNameChangeProc hook, when assigned,
					// receives the component and its new name, and then the designer is repainted.
					TComponentHelper.SetName(this, NewName);
					if (RvClass.RaveNameChangeProc != null)
					  RvClass.RaveNameChangeProc(this, NewName);
					Invalidate();
				  } /* if */
			}
		} // TRaveComponent.SetName

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		/// <summary>
		/// Interface calls are routed to the virtual method, so the keyword filter and any override
		/// also apply to renames made through IComponentOverrides.
		/// </summary>
		void IComponentOverrides.SetName(string NewName)
		{
			this.SetName(NewName);
		} // TRaveComponent(IComponentOverrides).SetName

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		/// <summary>
		/// Empty hook; the base class changes nothing on the TRaveFiler.
		/// </summary>
		protected internal virtual void OverrideProperties(TRaveFiler Filer)
		{
		} // TRaveComponent.OverrideProperties

		protected internal virtual void BeforePrint()
		{
			// FPrintDepth counts nested entries, and the events fire only when the depth reaches
			// 1, on the outermost entry. Example: with two nested BeforePrint calls, the first
			// brings the depth to 1 and raises the events, and the second brings it to 2 and skips
			// them.
			FPrintDepth++;
			if ( FPrintDepth <= 1 )
			{
				// The design-time event object runs first, and then the code-level
				// BeforePrintEvent delegate.
				if (FOnBeforePrint != null)
				  FOnBeforePrint.Execute();
				if (get_BeforePrintEvent() != null)
				  get_BeforePrintEvent()();
			}
		} // TRaveComponent.BeforePrint

		/// <summary>
		/// The base class draws nothing; the TBaseReport target is ignored here.
		/// </summary>
		protected internal virtual void Print(TBaseReport Report)
		{
		} // TRaveComponent.Print

		protected internal virtual void AfterPrint()
		{
			// call while leaving a peice of the report
			FPrintDepth--;
			// Mirrors BeforePrint. After the two nested calls above, the first AfterPrint drops
			// the depth to 1 and stays silent, and the second drops it to 0 and fires. Because the
			// test is <= 0, extra AfterPrint calls push the depth below zero and fire every time.
			if ( FPrintDepth <= 0 )
			{
				if (FOnAfterPrint != null)
				  FOnAfterPrint.Execute();
				if (get_AfterPrintEvent() != null)
				  get_AfterPrintEvent()();
			}
		} // TRaveComponent.AfterPrint

		/// <summary>
		/// Does nothing in the base class. MoveForward, MoveBehind, BringToFront and SendToBack
		/// pass 3, 2, 4 and 1 to their parent's SetDepth, so reordering has an effect only where
		/// the parent's class overrides this method.
		/// </summary>
		protected internal virtual void SetDepth(TRaveComponent Control, int Adjustment)
		{
		} // TRaveComponent.SetDepth

		protected internal void SetLocked(bool Value)
		{
			// A plain field store; no notification or repaint follows a lock change.
			if (Value != FLocked)
			  FLocked = Value;
		} // TRaveComponent.SetLocked

		protected internal void SetDevLocked(bool Value)
		{
			// Same pattern as SetLocked. IsLocked, IsLocker and GetLocker treat DevLocked exactly
			// like Locked.
			if  (Value != FDevLocked) 
			  FDevLocked = Value;
		} // TRaveComponent.SetDevLocked

		protected internal void Speak(TRaveMethodList List, object Msg)
		{
			// Calls each method in List, in list order, with this component and Msg as its two
			// arguments. Entries whose CanInvoke is false are skipped, and a null list does
			// nothing.
			int i;
			TMethod Meth;

			if (List != null)
			{
				for (i = 0; (i < List.Count); i++)
				{
					// Each list entry is treated as a TMethod before the invoke check.
					Meth = (TMethod)(object)List[i];
					if (Meth.CanInvoke())
					{
						object[] paramList = new object[2];
						paramList[0] = this;
						paramList[1] = Msg;
						Meth.Invoke(paramList);
					}
				} /* for */
			}
		} // TRaveComponent.Speak

		// TRaveComponent

		public virtual void SetParentComponent(Component Value)
		{
			// Only a TRaveComponent is taken as parent. Any other Component is ignored, and the
			// current parent stays in place.
			if (Value is TRaveComponent)
			  Parent = (TRaveComponent)(Value);
		} // TRaveComponent.SetParentComponent

		public TRaveComponent(Component AOwner)
		{
			// The Component part is set up first, so the owner link exists before the owner chain
			// is searched below.
			TComponentHelper.Create(this, AOwner);
			// FPage is set only when the direct owner is a TRavePage; a page further up the owner
			// chain is not searched for.
			if (AOwner is TRavePage)
			  FPage = (AOwner as TRavePage);
			else
			  FPage = null;
			// A project manager is its own project and a report is its own report. Other
			// components find both by walking the owner chain with FindOwnerOfClass. When the
			// owner is null and the component is neither type, FProject and FReport are not
			// assigned here.
			if (this is TRaveProjectManager)
			  FProject = (this as TRaveProjectManager);
			else if (this is TRaveReport)
			{
				FProject = (TRaveProjectItem)(FindOwnerOfClass(AOwner, TRaveProjectManager.dg.tg));
				FReport = (this as TRaveReport);
			}
			else if (AOwner != null)
			{
				FProject = (TRaveProjectItem)(FindOwnerOfClass(AOwner, TRaveProjectManager.dg.tg));
				FReport = (TRaveProjectItem)(FindOwnerOfClass(AOwner, TRaveReport.dh.th));
			}
			// Components start visible. In the designer, creation calls NotifyChanging with null
			// first and this component second, and Dispose later makes the call with the arguments
			// swapped.
			FVisible = true;
			if (RvDefine.InDesigner)
			  RvClass.NotifyChanging(null, this);
		} // TRaveComponent.Create

		public virtual void Dispose()
		{
			// Disposed_ turns a second call into a no-op. The order is: free event objects, notify
			// the designer, unregister from RvClass, destroy children, clear the parent link, and
			// only then dispose the Component base and set the flag.
			if ( !Disposed_ )
			{
				  DestroyEvents();
				  if (RvDefine.InDesigner)
					//  Make sure before components are destroyed
					RvClass.NotifyChanging(this, null);
				  RvClass.DeleteComponent(this);
				  //  These things must go before inherited destroy
				  DestroyChildren();
				  // Assigning null goes through SetParent, so the old parent drops this component
				  // from its own child list.
				  Parent = null;
				  base.Dispose();
				  Disposed_ = true;
			} /* if */
		} // TRaveComponent.Destroy

		public virtual void Hide()
		{
			FVisible = false;
		} // TRaveComponent.Hide

		public void Invalidate()
		{
			// Repaints only when this component's page is shown in the designer that is currently
			// active. A component with no page, or on a page whose designer is not the current
			// one, causes no repaint. The current designer is cast to TWinControl to be repainted.
			if ((Page != null)  && (Page.Designer != null)  && Page.Designer.Equals(RvClass.CurrentDesigner))
			  ((TWinControl)(RvClass.CurrentDesigner)).Invalidate();
		} // TRaveComponent.Invalidate

		public virtual void Show()
		{
			FVisible = true;
		} // TRaveComponent.Show

		public virtual Component GetParentComponent()
		{
			Component result;

			// Returns the Rave parent kept in FParent, not the owner.
			result = FParent;
			return result;
		} // TRaveComponent.GetParentComponent

		public void MoveForward()
		{
			// Every reorder call is ignored when the component has no parent.
			if (Parent != null)
			  Parent.SetDepth(this, 3);
		} // TRaveComponent.MoveForward

		public void MoveBehind()
		{
			if (Parent != null)
			  Parent.SetDepth(this, 2);
		} // TRaveComponent.MoveBehind

		public void BringToFront()
		{
			if (Parent != null)
			  Parent.SetDepth(this, 4);
		} // TRaveComponent.BringToFront

		public void SendToBack()
		{
			if (Parent != null)
			  Parent.SetDepth(this, 1);
		} // TRaveComponent.SendToBack

        public virtual bool AllowPrint()
        {
            // Printing is allowed exactly when the component is visible; subclasses can add
            // conditions by overriding.
            bool result = Visible;
            return result;
        } // TRaveComponent.AllowPrint

        public TRaveComponent CreateChild(TRaveComponent.co AClassType, [DefaultParameterValue("")] string ABaseName, [DefaultParameterValue(0D)] double ALeft, [DefaultParameterValue(0D)] double ATop, [DefaultParameterValue(0D)] double AWidth, [DefaultParameterValue(0D)] double AHeight)
        {
            // Creates an instance through the class reference, attaches it under this component
            // and gives it a unique name taken from its class name. A project item owns the new
            // child itself, while any other component hands ownership to its own owner, so the
            // child shares its parent's owner. Setting Parent calls this component's AddChild,
            // which in the base class throws ERaveClass.
            TRaveComponent result;

            //  Lets do the actual creation
            if (this is TRaveProjectItem)
                result = AClassType.__n44d8890f883820620ec58307(this) as TRaveComponent;
            else
                result = AClassType.__n44d8890f883820620ec58307(TComponentHelper.get_Owner(this)) as TRaveComponent;
            result.Parent = this;
            TRaveControl ctrl;
            // The caller's base name is kept in s, because ABaseName is reused below for the name
            // taken from the class.
            var s = ABaseName;
            // The default base name comes from the class name: a leading 'T' is dropped, and then
            // a leading "RAVE" in any letter case. Example: "TRaveText" becomes "RaveText" and
            // then "Text"; "TLine" becomes "Line".
            ABaseName = ClassName(result.ClassType() as TRaveComponent.co);
            if (ABaseName[0] == 'T')
                ABaseName = ABaseName.Remove(0, 1);
            if (Elrevia.Delphi.Units.System.Pos("RAVE", SysUtils.UpperCase(ABaseName)) == 1)
                ABaseName = ABaseName.Remove(0, 4);
            // Without a caller base name, the class-derived name is passed with false. Otherwise
            // the caller's name and the class-derived name are joined with '|' and passed with
            // true. Both paths need Project to be a TRaveProjectManager, because the cast result
            // is dereferenced. set_Name passes through SetName, so the keyword filter applies.
            if (string.IsNullOrEmpty(s))
                result.set_Name((Project as TRaveProjectManager).GetUniqueName(ABaseName, (TRaveComponent)(object)TComponentHelper.get_Owner(result), false));
            else
                result.set_Name((Project as TRaveProjectManager).GetUniqueName(s + "|" + ABaseName, (TRaveComponent)(object)TComponentHelper.get_Owner(result), true));
            // Left and Top are always applied to controls, but Width and Height only when
            // non-zero, so a zero keeps the control's own size.
            if ((result is TRaveControl) )
            //  Get base values
            {
                ctrl = (result as TRaveControl);
                ctrl.Left = ALeft;
                ctrl.Top = ATop;
                if (AWidth != 0)
                    ctrl.Width = AWidth;
                if (AHeight != 0)
                    ctrl.Height = AHeight;
            } /* if */
            // Registration with RvClass comes last, after the parent, name and geometry are in
            // place.
            RvClass.AddComponent(result);
            return result;
        } // TRaveComponent.CreateChild

        public bool IsLocked()
        {
            bool result;

            // True if this component or any ancestor has Locked or DevLocked set. The walk stops
            // at the first locked level or at the root.
            result = (Boolean)(Locked || DevLocked );
            if ((!result) && (Parent != null) )
            {
                result = Parent.IsLocked();
            } /* if */
            return result;
        } // TRaveComponent.IsLocked

        public bool IsLocker()
        {
            bool result;

            // True only for a locked component with no locked ancestor, which is the topmost lock
            // in its chain. Example: when a page and its child are both locked, IsLocker is true
            // for the page and false for the child.
            result = (Boolean)(Locked || DevLocked );
            if ((result) && (Parent != null) )
            {
                result = (Boolean)(!Parent.IsLocked() );
            } /* if */
            return result;
        } // TRaveComponent.IsLocker

        public TRaveComponent GetLocker()
        {
            TRaveComponent result;

            // Asks the parent first, so the highest locked ancestor wins; this component is
            // returned only when nothing above it is locked. In the example above, the child's
            // GetLocker returns the page. With no lock anywhere in the chain the result is null.
            if (Parent != null)
                result = Parent.GetLocker();
            else
                result = null;
            if (result == null)
            {
                if (Locked || DevLocked)
                    result = this;
                else
                    result = null;
            } /* if */
            return result;
        } // TRaveComponent.GetLocker

        public double XU2I(double Value)
        {
            double result;

            // Divides by the project's UnitsFactor and turns a NaN or infinite result into
            // OverflowException. Example: Value 3 with UnitsFactor 0.5 gives 6. A UnitsFactor of 0
            // gives infinity, or NaN when Value is also 0, and throws. Project must be a
            // TRaveProjectManager.
            result = Value / (Project as TRaveProjectManager).UnitsFactor;
            if (double.IsNaN(result) || double.IsInfinity(result))
                throw new OverflowException();
            return result;
        } // TRaveComponent.XU2I

        public double YU2I(double Value)
        {
            double result;

            // Same calculation as XU2I, used for vertical values.
            result = Value / (Project as TRaveProjectManager).UnitsFactor;
            if (double.IsNaN(result) || double.IsInfinity(result))
                throw new OverflowException();
            return result;
        } // TRaveComponent.YU2I

        public double XI2U(double Value)
        {
            double result;

            // Inverse of XU2I: it multiplies by UnitsFactor, so XI2U(XU2I(v)) gives back v up to
            // rounding. Example: 6 with factor 0.5 gives 3. Only an infinite or NaN product
            // throws.
            result = Value * (Project as TRaveProjectManager).UnitsFactor;
            if (double.IsNaN(result) || double.IsInfinity(result))
                throw new OverflowException();
            return result;
        } // TRaveComponent.XI2U

        public double YI2U(double Value)
        {
            double result;

            // Same calculation as XI2U, used for vertical values.
            result = Value * (Project as TRaveProjectManager).UnitsFactor;
            if (double.IsNaN(result) || double.IsInfinity(result))
                throw new OverflowException();
            return result;
        } // TRaveComponent.YI2U

        public virtual bool CanSelect(TRaveComponent Item)
        {
            bool result;

            // Defers up the parent chain, and the root answers true, so an item is selectable
            // unless an ancestor's override refuses it.
            if (Parent != null)
                result = Parent.CanSelect(Item);
            else
                result = true;
            return result;
        } // TRaveComponent.CanSelect

        public virtual void PrintParams(ref double HDelta, ref double VDelta)
        {
        } // TRaveComponent.PrintParams

        /// <summary>
        /// The listener hooks are empty and Habla answers false for every conversation, so a base
        /// component neither registers nor reports any conversation.
        /// </summary>
        public virtual void AddListener(string Conversation, TRaveListenEvent ListenMethod)
        {
        } // TRaveComponent.AddListener

        public virtual void RemoveListener(string Conversation, TRaveListenEvent ListenMethod)
        {
        } // TRaveComponent.RemoveListener

        public virtual bool Habla(string Conversation)
        {
            bool result;

            result = (Boolean)(false );
            return result;
        } // TRaveComponent.Habla

		/// <summary>
		/// The page-edge properties read the virtual GetPage* methods, which return 0 in the base
		/// class.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
        public double PageLeft
        {
            get
            {
				double result;

				result = GetPageLeft();
				return result;
			} // PageLeft.get
        }

		[System.ComponentModel.Browsable(false)]
        public double PageTop
        {
            get
            {
				double result;

				result = GetPageTop();
				return result;
			} // PageTop.get
        }

		[System.ComponentModel.Browsable(false)]
        public double PageRight
        {
            get
            {
				double result;

				result = GetPageRight();
				return result;
			} // PageRight.get
        }

		[System.ComponentModel.Browsable(false)]
        public double PageBottom
        {
            get
            {
				double result;

				result = GetPageBottom();
				return result;
			} // PageBottom.get
        }

		[IndexerName("Child")]
		[System.ComponentModel.Browsable(false)]
        public TRaveComponent this[int Index]
        {
            get
            {
				TRaveComponent result;

				result = GetChild(Index);
				return result;
			} // Child.Get
        }

		[System.ComponentModel.Browsable(false)]
        public int ChildCount
        {
            get
            {
				int result;

				result = GetChildCount();
				return result;
			} // ChildCount.get
        }

		[System.ComponentModel.Browsable(false)]
        public int ChildIndex
        {
            // Computed by GetChildIndex on each read rather than stored.
            get
            {
				int result;

				result = GetChildIndex();
				return result;
			} // ChildIndex.get
        }

		[System.ComponentModel.Browsable(false)]
        public TRaveComponentStyleSet ControlStyle
        {
            get
            {
				TRaveComponentStyleSet result;

				result = FControlStyle;
				return result;
			} // ControlStyle.get
            set
            {
				FControlStyle = value;
			} // ControlStyle.set
        }

		[System.ComponentModel.Browsable(false)]
        public bool DonePrinting
        {
            get
            {
				bool result;

				result = GetDonePrinting();
				return result;
			} // DonePrinting.get
        }

		/// <summary>
		/// Page, Report and Project have no setters; they hold what the constructor found.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
        public TRavePage Page
        {
            get
            {
				TRavePage result;

				result = FPage;
				return result;
			} // Page.get
        }

		[System.ComponentModel.Browsable(false)]
        public TRaveProjectItem Report
        {
            get
            {
				TRaveProjectItem result;

				result = FReport;
				return result;
			} // Report.get
        }

		[System.ComponentModel.Browsable(false)]
        public TRaveProjectItem Project
        {
            get
            {
				TRaveProjectItem result;

				result = FProject;
				return result;
			} // Project.get
        }

		/// <summary>
		/// Writes go through SetParent, so assigning Parent updates both the old and the new
		/// parent's child lists.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
        public TRaveComponent Parent
        {
            get
            {
				TRaveComponent result;

				result = FParent;
				return result;
			} // Parent.get
            set
            {
				SetParent(value);
			} // Parent.set
        }

        /// <summary>
        /// Each callback sits in a single field behind accessors marked Synchronized, which lock on
        /// this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRaveCallback get_BeforeReportEvent()
        {
            TRaveCallback result;

            result = FBeforeReportEvent;
            return result;
        }// BeforeReportEvent.get

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeReportEvent(TRaveCallback Value)
        {
            FBeforeReportEvent = Value;
        }// BeforeReportEvent.set

        /// <summary>
        /// Adding a handler replaces the stored one instead of combining with it, so the event
        /// holds at most one delegate. Removing clears it only when the given delegate is the same
        /// object, because the comparison is by reference.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TRaveCallback BeforeReportEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_BeforeReportEvent(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_BeforeReportEvent() == (object)value)
                    set_BeforeReportEvent(null);
            }
		}

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRaveCallback get_AfterReportEvent()
        {
            TRaveCallback result;

            result = FAfterReportEvent;
            return result;
        }// AfterReportEvent.get

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterReportEvent(TRaveCallback Value)
        {
            FAfterReportEvent = Value;
        }// AfterReportEvent.set

        /// <summary>
        /// Same single-slot pattern as BeforeReportEvent.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TRaveCallback AfterReportEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_AfterReportEvent(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_AfterReportEvent() == (object)value)
                    set_AfterReportEvent(null);
            }
		}

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRaveCallback get_BeforePrintEvent()
        {
            TRaveCallback result;

            result = FBeforePrintEvent;
            return result;
        }// BeforePrintEvent.get

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforePrintEvent(TRaveCallback Value)
        {
            FBeforePrintEvent = Value;
        }// BeforePrintEvent.set

        /// <summary>
        /// BeforePrint invokes this delegate on the outermost print entry.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TRaveCallback BeforePrintEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_BeforePrintEvent(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_BeforePrintEvent() == (object)value)
                    set_BeforePrintEvent(null);
            }
		}

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRaveCallback get_AfterPrintEvent()
        {
            TRaveCallback result;

            result = FAfterPrintEvent;
            return result;
        }// AfterPrintEvent.get

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterPrintEvent(TRaveCallback Value)
        {
            FAfterPrintEvent = Value;
        }// AfterPrintEvent.set

        /// <summary>
        /// AfterPrint invokes this delegate when the print depth falls to zero or below.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TRaveCallback AfterPrintEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_AfterPrintEvent(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object)get_AfterPrintEvent() == (object)value)
                    set_AfterPrintEvent(null);
            }
		}

		/// <summary>
		/// Either Locked or DevLocked makes IsLocked true for this component and for every
		/// descendant.
		/// </summary>
		[DefaultValue((short)(0))]
		[System.ComponentModel.Browsable(true)]
        public bool Locked
        {
            get
            {
				bool result;

				result = FLocked;
				return result;
			} // Locked.get
            set
            {
				SetLocked(value);
			} // Locked.set
        }

		[DefaultValue((short)(0))]
		[System.ComponentModel.Browsable(true)]
        public bool DevLocked
        {
            get
            {
				bool result;

				result = FDevLocked;
				return result;
			} // DevLocked.get
            set
            {
				SetDevLocked(value);
			} // DevLocked.set
        }

		/// <summary>
		/// The setter goes through SetVisible, so Show or Hide run only on a real change.
		/// AllowPrint reads this value.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool Visible
        {
            get
            {
				bool result;

				result = FVisible;
				return result;
			} // Visible.get
            set
            {
				SetVisible(value);
			} // Visible.set
        }

		/// <summary>
		/// The On* properties hold event objects. BeforePrint and AfterPrint execute OnBeforePrint
		/// and OnAfterPrint, and DestroyEvents frees class-typed property values whose declared
		/// type passes its TRaveEvent test.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
        public TRaveSimpleEvent OnBeforeReport
        {
            get
            {
				TRaveSimpleEvent result;

				result = FOnBeforeReport;
				return result;
			} // OnBeforeReport.get
            set
            {
				FOnBeforeReport = value;
			} // OnBeforeReport.set
        }

		[System.ComponentModel.Browsable(true)]
        public TRaveSimpleEvent OnAfterReport
        {
            get
            {
				TRaveSimpleEvent result;

				result = FOnAfterReport;
				return result;
			} // OnAfterReport.get
            set
            {
				FOnAfterReport = value;
			} // OnAfterReport.set
        }

		[System.ComponentModel.Browsable(true)]
        public TRaveSimpleEvent OnBeforePrint
        {
            get
            {
				TRaveSimpleEvent result;

				result = FOnBeforePrint;
				return result;
			} // OnBeforePrint.get
            set
            {
				FOnBeforePrint = value;
			} // OnBeforePrint.set
        }

		[System.ComponentModel.Browsable(true)]
        public TRaveSimpleEvent OnAfterPrint
        {
            get
            {
				TRaveSimpleEvent result;

				result = FOnAfterPrint;
				return result;
			} // OnAfterPrint.get
            set
            {
				FOnAfterPrint = value;
			} // OnAfterPrint.set
        }

		[return: TComponentName()]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		
		[return: TComponentName()]
        [System.Runtime.CompilerServices.SpecialName]
		public string get_Name()
		{
			string result;

			result = GetName();
			return result;
		}
		
        /// <summary>
        /// set_Name goes through SetName, so reserved words, and empty names in the designer, are
        /// dropped without an error.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
		public void set_Name([TComponentName(), In] string NewName)
		{
			SetName(NewName);
		}
		
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}
		
		[return: Variant()]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}

		/// <summary>
		/// The tag value is stored by TComponentHelper; this property and its accessors only
		/// forward.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[Variant()]
        public object Tag
        {
			[return: Variant()]
            get
            {
				object result;

				result = GetTag();
				return result;
			} // Tag.get
            [param: Variant()]
            set
            {
				SetTag(value);
			} // Tag.set
        }

		protected internal void SetTag([Variant()] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		
		protected internal void ChangeName([TComponentName(), In] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		/// <summary>
		/// From here on, most members forward to TComponentHelper, TPersistentHelper or
		/// TObjectHelper and pass this instance. Each explicit IComponentOverrides or
		/// IPersistentOverrides implementation calls the matching virtual method, so a subclass
		/// override is what the interface caller reaches.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		#region Explicit interface implementation for TRaveComponent.IPersistentOverrides
		void IPersistentOverrides.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		} // TRaveComponent(IPersistentOverrides).DefineProperties

		#endregion Explicit interface implementation for TRaveComponent.IPersistentOverrides

		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		} // TRaveComponent(IComponentOverrides).GetChildren

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
        Component IComponentOverrides.GetChildOwner()
		{
			return this.GetChildOwner();
		} // TRaveComponent(IComponentOverrides).GetChildOwner

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		Component IComponentOverrides.GetChildParent()
		{
			return this.GetChildParent();
		} // TRaveComponent(IComponentOverrides).GetChildParent

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		#region Explicit interface implementation for TRaveComponent.IPersistentOverrides
		MarshalByRefObject IPersistentOverrides.GetOwner()
		{
			return this.GetOwner();
		} // TRaveComponent(IPersistentOverrides).GetOwner

		#endregion Explicit interface implementation for TRaveComponent.IPersistentOverrides

		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}
		
		protected internal void HandleDisposed(object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.Loaded()
		{
			this.Loaded();
		} // TRaveComponent(IComponentOverrides).Loaded

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		} // TRaveComponent(IComponentOverrides).Notification

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.PaletteCreated()
		{
			this.PaletteCreated();
		} // TRaveComponent(IComponentOverrides).PaletteCreated

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		} // TRaveComponent(IComponentOverrides).ReadState

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		
		/// <summary>
		/// SetChildren defaults to true, so designing state is passed on to children unless the
		/// caller passes false.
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

		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.SetChildOrder(Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		} // TRaveComponent(IComponentOverrides).SetChildOrder

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.Updating()
		{
			this.Updating();
		} // TRaveComponent(IComponentOverrides).Updating

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.Updated()
		{
			this.Updated();
		} // TRaveComponent(IComponentOverrides).Updated

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		} // TRaveComponent(IComponentOverrides).ValidateRename

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		} // TRaveComponent(IComponentOverrides).ValidateContainer

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.ValidateInsert(Component AComponent)
		{
			this.ValidateInsert(AComponent);
		} // TRaveComponent(IComponentOverrides).ValidateInsert

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides

		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		#region Explicit interface implementation for TRaveComponent.IComponentOverrides
		void IComponentOverrides.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		} // TRaveComponent(IComponentOverrides).WriteState

		#endregion Explicit interface implementation for TRaveComponent.IComponentOverrides
		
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
		
		public Component FindComponent([In] string AName)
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
			return TComponentHelper.GetEnumerator(this);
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
		
		public bool IsImplementorOf([In(), IInterface()] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		
		public bool ReferenceInterface([In(), IInterface()] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		/// <summary>
		/// Static helpers that take the target component as an argument instead of using this
		/// instance.
		/// </summary>
		public static void ChangeComponentName(Component Instance, [In] string NewName)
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

		#region Explicit interface implementation for TRaveComponent.IPersistentOverrides
		void IPersistentOverrides.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		} // TRaveComponent(IPersistentOverrides).AssignTo

		#endregion Explicit interface implementation for TRaveComponent.IPersistentOverrides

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
		
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Class-level queries take a co class reference and cast it to TClass before forwarding.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(TRaveComponent.co Self)
		{
			return TObjectHelper.ClassName((TClass)Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TRaveComponent.co Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((TClass)Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TRaveComponent.co Self)
		{
			return TObjectHelper.ClassParent((TClass)Self);
		}
		
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(TRaveComponent.co Self)
		{
			return TObjectHelper.ClassInfo((TClass)Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TRaveComponent.co Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom((TClass)Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TRaveComponent.co Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((TClass)Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TRaveComponent.co Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((TClass)Self, ACode);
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
		/// Forces RvClass's static constructor to run first, so the RvClass state read here through
		/// RaveNameChangeProc, CurrentDesigner, NotifyChanging and the component registry is
		/// initialised before any TRaveComponent code uses it.
		/// </summary>
		static TRaveComponent()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
		}

		private static Component FindOwnerOfClass(Component AOwner, [TAliasTypeAttribute(typeof(TClass))] TClass AOwnerClass)
		{
			Component result;

			// Checks AOwner itself first, then recurses up the owner chain, and returns the
			// nearest component that is an instance of AOwnerClass's instance type, or null once
			// an owner has no owner. Example: for the chain page, then report, asking for the
			// report's class misses on the page and matches on the next step.
			if (AOwnerClass.InstanceType().IsInstanceOfType(AOwner))
				result = AOwner;
			else if (TComponentHelper.get_Owner(AOwner) != null)
				result = FindOwnerOfClass(TComponentHelper.get_Owner(AOwner), AOwnerClass);
			else
				result = null;
			return result;
		} // TRaveComponent.FindOwnerOfClass
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class co : TClass
		{
            /// <summary>
            /// Points the class reference at TRaveComponent, so its instance type is this class.
            /// </summary>
            public co()
            {
                base.FInstanceTypeHandle = typeof(TRaveComponent).TypeHandle;
            } // TRaveComponent.co.Create

            /// <summary>
            /// Class-level defaults: no master is used, and any parent class is accepted.
            /// </summary>
            protected internal virtual bool UseMaster()
            {
				bool result;

				result = (Boolean)(false );
				return result;
			} // TRaveComponent.UseMaster

            protected internal virtual bool AcceptParent([TAliasTypeAttribute(typeof(TClass))] TClass NewParent)
            {
				bool result;

				result = (Boolean)(true );
				return result;
			} // TRaveComponent.AcceptParent

            /// <summary>
            /// Creates a plain TRaveComponent with the given owner. CreateChild calls this on the
            /// class reference it receives, so the type built depends on that reference's override.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Component AOwner)
            {
				object result;

				result = new TRaveComponent(AOwner);
				return result;
			} // TRaveComponent.Create

            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
				// Passes this class reference, cast to TClass, along with the registration
				// arguments.
				TComponentHelper.UpdateRegistry((TClass)this, Register, ClassID, ProgID);
			} // TRaveComponent.UpdateRegistry
            /// <summary>
            /// Stores a new co instance in so and then forces TRaveComponent's static constructor,
            /// which in turn initialises RvClass.
            /// </summary>
            static co()
            {
				so = new TRaveComponent.co();
				RuntimeHelpers.RunClassConstructor(typeof(TRaveComponent).TypeHandle);
			}
            } // TRaveComponent.co
	} // TRaveComponent

}
