/*
 * Supplies the panel control that a data-aware control grid paints for each record, and a family
 * of actions that move through or edit a dataset reached through a data source. The panel defers
 * to its owning TDBCtrlGrid for painting, child data links and focus drawing, and reads the grid's
 * data link, canvas, font, color and border setting. TDataSetAction holds the data source, watches
 * it for removal and decides which targets an action handles. Each subclass maps ExecuteTarget to
 * one TDataSet call and UpdateTarget to an Enabled rule built from Active, Bof, Eof, CanModify and
 * State. Static constructors make the unit-level class constructors run before these types are
 * used.
 */
using System;
using Elrevia.Delphi;
using TWndClassInfo = Elrevia.Vcl.TWndClass;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
namespace Elrevia.Vcl
{
    /// <summary>
    /// Child window of a TDBCtrlGrid that shows one record panel, relying on the grid for nearly
    /// all of its drawing and data-link bookkeeping.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCGrids")]
    public class TDBCtrlPanel : TWinControl
    {
        /// <summary>
        /// Bit tested against ComponentState both here and on the grid to choose between
        /// design-time and run-time behavior.
        /// </summary>
        private const int csDesigningFlag = 16;
        /// <summary>
        /// Window-class style bits cleared in CreateParams.
        /// </summary>
        private const uint CS_VREDRAW = 1u;
        private const uint CS_HREDRAW = 2u;

        public enum bh : byte
        {
            ee
        }
        /// <summary>
        /// Linking constructor: records the grid and makes the panel a child of it, so the panel's
        /// messages and painting are tied to that grid.
        /// </summary>
        [TIdentifier("CreateLinked")]
        public TDBCtrlPanel(TDBCtrlGrid DBCtrlGrid, [In] bh Dummy = bh.ee)
            : base(DBCtrlGrid)
        {
            ControlStyle = (TControlStyle)2251;
            FDBCtrlGrid = DBCtrlGrid;
            // Setting Parent puts the panel inside the grid's window; FDBCtrlGrid must be set
            // first because painting and child-list changes read it.
            Parent = DBCtrlGrid;
        }

        /// <summary>
        /// Leaves FDBCtrlGrid unassigned, so PaintWindow and ControlListChange need the linking
        /// constructor to have been used.
        /// </summary>
        public TDBCtrlPanel(Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// Owning grid; every painting and data-link call is routed through it.
        /// </summary>
        internal TDBCtrlGrid FDBCtrlGrid;
        /// <summary>
        /// Reports the background as erased without drawing anything, because PaintWindow fills the
        /// whole client area through DrawPanelBackground.
        /// </summary>
        [MessageMethod(Elrevia.Vcl.Units.Messages.WM_ERASEBKGND)]
        public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
        {
            Message.Result = new IntPtr(1);
        }

        /// <summary>
        /// Returns 1 while the panel is being designed and -1 at run time, the only two outcomes of
        /// the ComponentState bit test.
        /// </summary>
        [MessageMethod(132)]
        public virtual void WMNCHitTest(ref TWMPosition Message)
        {
            if (((int)TComponentHelper.get_ComponentState(this) & csDesigningFlag) != 0)
            {
                Message.Result = new IntPtr(1);
            }
            else
            {
                Message.Result = new IntPtr(-1);
            }

        }

        /// <summary>
        /// Forwards every insert or removal of a child control to the grid, which updates the data
        /// links for that child.
        /// </summary>
        protected internal override void ControlListChange(bool Inserting, TControl Child)
        {
            FDBCtrlGrid.UpdateDataLinks(Child, Inserting);
        }

        /// <summary>
        /// Clearing both redraw bits stops the window class from asking for a full repaint whenever
        /// the panel is resized in either direction.
        /// </summary>
        protected internal override void CreateParams(ref TCreateParams Params)
        {
            base.CreateParams(ref Params);

            unsafe
            {

                // The style field is changed in place through a pointer to Params.WindowClass, so
                // the change reaches the caller's ref parameter.
                fixed (TWndClassInfo* windowClass = &(Params.WindowClass))
                {


                    (*windowClass).style = (*windowClass).style & ~(CS_VREDRAW | CS_HREDRAW);
                }
            }

        }

        /// <summary>
        /// Hides the inherited method with new and calls straight through to it; a call made
        /// through a TWinControl reference reaches the base version directly.
        /// </summary>
        protected internal new void FixupTabList()
        {
            base.FixupTabList();
        }

        /// <summary>
        /// Same pass-through as FixupTabList: hides the base method and returns its result
        /// unchanged.
        /// </summary>
        protected internal new TWinControl FindNextControl(TWinControl CurControl, bool GoForward, bool CheckTabStop, bool CheckParent)
        {
            TWinControl result = default(TWinControl);
            result = base.FindNextControl(CurControl, GoForward, CheckTabStop, CheckParent);
            return result;
        }

        /// <summary>
        /// Paints the panel through the grid's shared canvas while the data link is active,
        /// otherwise only the background.
        /// </summary>
        protected internal override void PaintWindow([THandle] IntPtr DC)
        {
            TDBCtrlGrid g = FDBCtrlGrid;
            TRect cr;
            if (g.FDataLink.Active)
            {
                // The panel counts as the current one when the data link's active record equals
                // the grid's panel index; this flag picks the background style and decides whether
                // a focus rectangle is drawn.
                bool act = g.FDataLink.ActiveRecord == g.FPanelIndex;
                g.DrawPanelBackground(DC, ClientRect, true, act);
                // The grid's canvas borrows this paint DC only for the length of the try block.
                g.FCanvas.Handle = DC;

                try
                {
                    g.FCanvas.Font = g.Font;
                    g.FCanvas.Brush.Style = TBrushStyle.bsSolid;
                    g.FCanvas.Brush.Color = g.Color;
                    // PaintPanel is given the data link's active record.
                    g.PaintPanel(g.FDataLink.ActiveRecord);
                    // A focus rectangle needs the grid both to show focus and to hold it, and only
                    // the current panel draws one.
                    if ((g.FShowFocus && g.FFocused))
                    {
                        if (act)
                        {
                            cr = ClientRect;
                            // With a raised border the rectangle is shrunk by 2 on each side to
                            // fall inside the border, e.g. a 0,0,100,50 client rect becomes
                            // 2,2,98,48.
                            if (g.FPanelBorder == TDBCtrlGridBorder.gbRaised)
                            {
                                Elrevia.Vcl.Units.Windows.InflateRect(ref cr, -2, -2);
                            }

                            g.FCanvas.Brush.Color = g.Color;
                            g.FCanvas.DrawFocusRect(cr);
                        }

                    }

                }
                finally
                {
                    // Detaching the DC in finally keeps the shared canvas from holding a device
                    // context that is only valid during this paint, even when painting throws.
                    g.FCanvas.Handle = System.IntPtr.Zero;
                }

            }
            else
            {
                // Without an active data link, the background is drawn as current only when the
                // grid is in design state.
                g.DrawPanelBackground(DC, ClientRect, true, ((int)TComponentHelper.get_ComponentState(g) & csDesigningFlag) != 0);
            }

        }

        /// <summary>
        /// Color accessors pass straight through to the inherited Color property and its stored
        /// check.
        /// </summary>
        protected internal TColor get_Color() { TColor result = default(TColor); result = base.Color; return result; }

        protected internal void set_Color(TColor Value) { base.Color = Value; }

        protected internal bool stored_Color() { bool result = default(bool); result = base.stored_Color(); return result; }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TDBCtrlPanel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBCGrids).TypeHandle);
        }

        /// <summary>
        /// Calls the base GetChildren unchanged; the attribute adds a link-time UI permission
        /// demand on callers.
        /// </summary>
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        public override void GetChildren(TGetChildProc Proc, Component Root)
        {
            base.GetChildren(Proc, Root);
        }
    }

    /// <summary>
    /// Base for dataset actions: keeps an optional fixed data source and turns the action's target
    /// into the TDataSet the subclasses act on.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetAction : TAction
    {
        public TDataSetAction(Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// Set only through SetDataSource, and cleared by Notification when the component is
        /// removed.
        /// </summary>
        internal TDataSource FDataSource;

        /// <summary>
        /// Assigning the same data source again does nothing; a new non-null source gets
        /// FreeNotification so its removal is later reported to Notification.
        /// </summary>
        internal void SetDataSource(TDataSource Value)
        {
            if (!object.Equals(Value, FDataSource))
            {
                FDataSource = Value;
                if (Value != null)
                {
                    Value.FreeNotification(this);
                }

            }

        }

        /// <summary>
        /// Casts the target to TDataSource and returns its DataSet; a target of any other type
        /// throws InvalidCastException.
        /// </summary>
        protected internal virtual TDataSet GetDataSet(object Target) { TDataSet result = default(TDataSet); result = ((TDataSource)(Target)).DataSet; return result; }

        /// <summary>
        /// When the data source being removed is the one held, DataSource is set to null so no
        /// reference to it stays behind.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            if ((Operation == TOperation.opRemove) && object.Equals(AComponent, DataSource))
            {
                DataSource = null;
            }

        }

        /// <summary>
        /// With a fixed DataSource, only that same object is handled, and only while it has a
        /// DataSet; with none, any TDataSource with a DataSet is handled. A target that passes this
        /// check gives GetDataSet a non-null dataset.
        /// </summary>
        public override bool HandlesTarget(object Target) { bool result = default(bool); result = ((DataSource != null) && object.Equals(Target, DataSource) && (DataSource.DataSet != null)) || ((DataSource == null) && (Target is TDataSource) && (((TDataSource)(Target)).DataSet != null)); return result; }

        /// <summary>
        /// Hidden from the property browser here; each concrete action re-declares it as browsable.
        /// </summary>
        [Browsable(false)]
        public TDataSource DataSource { get { TDataSource result = default(TDataSource); result = FDataSource; return result; } set { SetDataSource(value); } }

        static TDataSetAction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Moves to the first record; enabled while the dataset is open and not at Bof.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetFirst : TDataSetAction
    {
        public TDataSetFirst(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).First();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            Enabled = ds.Active && !ds.Bof;
        }

        /// <summary>
        /// Re-exposes the inherited DataSource as browsable; reads and writes still go through
        /// SetDataSource.
        /// </summary>
        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetFirst()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Moves back one record, with the same enabling rule as TDataSetFirst.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetPrior : TDataSetAction
    {
        public TDataSetPrior(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Prior();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            Enabled = ds.Active && !ds.Bof;
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetPrior()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Moves forward one record; enabled while the dataset is open and not at Eof.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetNext : TDataSetAction
    {
        public TDataSetNext(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Next();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            Enabled = ds.Active && !ds.Eof;
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetNext()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Moves to the last record, with the same enabling rule as TDataSetNext.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetLast : TDataSetAction
    {
        public TDataSetLast(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Last();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            Enabled = ds.Active && !ds.Eof;
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetLast()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Starts inserting a record; enabled while the dataset is open and modifiable.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetInsert : TDataSetAction
    {
        public TDataSetInsert(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Insert();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            Enabled = ds.Active && ds.CanModify;
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetInsert()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Deletes the current record.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetDelete : TDataSetAction
    {
        public TDataSetDelete(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Delete();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            // Bof and Eof both true marks an empty dataset, in which case there is no record to
            // delete.
            Enabled = ds.Active && ds.CanModify && !(ds.Bof && ds.Eof);
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetDelete()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Puts the current record into edit.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetEdit : TDataSetAction
    {
        public TDataSetEdit(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Edit();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            // Disabled for every state from dsEdit through dsSetKey in enum order, so editing is
            // offered only outside that range.
            Enabled = ds.Active && ds.CanModify && !((ds.State >= TDataSetState.dsEdit) && (ds.State <= TDataSetState.dsSetKey));
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetEdit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Posts pending changes.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetPost : TDataSetAction
    {
        public TDataSetPost(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Post();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            // Enabled exactly where TDataSetEdit is disabled among open, modifiable datasets: in
            // the dsEdit to dsSetKey state range.
            Enabled = ds.Active && ds.CanModify && ((ds.State >= TDataSetState.dsEdit) && (ds.State <= TDataSetState.dsSetKey));
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetPost()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Cancels pending changes, enabled under the same state rule as TDataSetPost.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetCancel : TDataSetAction
    {
        public TDataSetCancel(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Cancel();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            Enabled = ds.Active && ds.CanModify && ((ds.State >= TDataSetState.dsEdit) && (ds.State <= TDataSetState.dsSetKey));
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetCancel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }

    /// <summary>
    /// Re-reads the dataset's data.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBActns")]
    public class TDataSetRefresh : TDataSetAction
    {
        public TDataSetRefresh(Component AOwner)
            : base(AOwner)
        {
        }

        public override void ExecuteTarget(object Target)
        {
            GetDataSet(Target).Refresh();
        }

        public override void UpdateTarget(object Target)
        {
            TDataSet ds = GetDataSet(Target);
            // Every open dataset can be refreshed (TDataSet.Refresh), read-only ones too.
            Enabled = ds.Active;
        }

        [Browsable(true)]
        public new TDataSource DataSource { get { TDataSource result = default(TDataSource); result = base.DataSource; return result; } set { base.DataSource = value; } }

        static TDataSetRefresh()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.DBActns).TypeHandle);
        }
    }
}
