/*
 * Publishes the inherited members of TCustomADONETConnector under a concrete component class: each
 * property, accessor method and event below only forwards to the matching base member, so any
 * behaviour comes from the base class. Most of the data properties gain component-model attributes
 * so that property grids list them. Every event-handler accessor is marked
 * MethodImplOptions.Synchronized, so reads and writes of handlers on one connector take that
 * connector's instance lock. A static constructor forces the ADONETDb type initializer to run
 * first, so its static state is ready before any connector is built.
 */
namespace Elrevia.Vcl {
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TUnitNameAttribute("Elrevia.Vcl.ADONETDb")]
    public partial class TADONETConnector : TCustomADONETConnector {
        /// <summary>
        /// Runs the ADONETDb type initializer from inside this class's own initializer;
        /// RunClassConstructor does nothing if that initializer has already run, so later loads
        /// cost only a check. C# runs a static constructor before the first instance is made or the
        /// first static member is touched, so every TADONETConnector finds ADONETDb already
        /// initialized.
        /// </summary>
        static TADONETConnector() {
            RuntimeHelpers.RunClassConstructor(typeof(ADONETDb).TypeHandle);
        }

        /// <summary>
        /// Passes the owner straight to the base constructor; any handling of AOwner happens there,
        /// and this class adds no per-instance state.
        /// </summary>
        public TADONETConnector(Component AOwner) : base(AOwner) {
        }

        /// <summary>
        /// Browsable(true) lists Active in designer property grids; both accessors go through the
        /// base property, so any side effect of assigning it comes from the base setter.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short) 0)]
        public bool Active {
            get {
                return base.Active;
            }
            set {
                base.Active = value;
            }
        }


        /// <summary>
        /// Follows the same forwarding pattern as Active, but the DefaultValue argument differs (-1
        /// here, 0 on Active).
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short) -1)]
        public bool AutoCalcFields {
            get {
                return base.AutoCalcFields;
            }
            set {
                base.AutoCalcFields = value;
            }
        }


        /// <summary>
        /// Filter has Browsable but declares no default value; the string passes to and from the
        /// base unchanged.
        /// </summary>
        [Browsable(true)]
        public string Filter {
            get {
                return base.Filter;
            }
            set {
                base.Filter = value;
            }
        }


        /// <summary>
        /// Forwards independently of Filter; this class adds no link between the two, so any
        /// interaction between them belongs to the base.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short) 0)]
        public bool Filtered {
            get {
                return base.Filtered;
            }
            set {
                base.Filtered = value;
            }
        }


        /// <summary>
        /// Unlike the surrounding data properties, FieldDefs carries no Browsable attribute; get
        /// and set hand the TFieldDefs object to and from the base unchanged.
        /// </summary>
        public TFieldDefs FieldDefs {
            get {
                return base.FieldDefs;
            }
            set {
                base.FieldDefs = value;
            }
        }

        /// <summary>
        /// Public wrapper that returns the base stored_FieldDefs result as is; it takes no lock and
        /// adds no logic.
        /// </summary>
        public bool stored_FieldDefs() {
            return base.stored_FieldDefs();
        }

        /// <summary>
        /// Plain string pass-through with Browsable only.
        /// </summary>
        [Browsable(true)]
        public string IndexFieldNames {
            get {
                return base.IndexFieldNames;
            }
            set {
                base.IndexFieldNames = value;
            }
        }


        /// <summary>
        /// Like IndexFieldNames, the string goes to the base untouched; nothing is parsed or
        /// checked at this level.
        /// </summary>
        [Browsable(true)]
        public string MasterFields {
            get {
                return base.MasterFields;
            }
            set {
                base.MasterFields = value;
            }
        }


        /// <summary>
        /// Rather than forwarding to a same-named base member, this property maps onto the base
        /// GetDataSource and SetDataSource methods. Reading MasterSource returns exactly what
        /// GetDataSource gives, and assigning it is the same as calling SetDataSource.
        /// </summary>
        [Browsable(true)]
        public TDataSource MasterSource {
            get {
                return base.GetDataSource();
            }
            set {
                base.SetDataSource(value);
            }
        }

        /// <summary>
        /// From here on, every handler accessor is marked Synchronized: for an instance member, the
        /// runtime locks this connector for the duration of the call, so a read and a write of a
        /// handler on the same connector never overlap. The lock is the object itself, so it is
        /// shared by all of these accessors and by any code that locks the connector; the attribute
        /// guards only these accessors, not other code that touches the handler.
        /// </summary>
        public TDataSetNotifyEvent BeforeOpen {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforeOpen;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforeOpen = value;
            }
        }


        public TDataSetNotifyEvent AfterOpen {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterOpen;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterOpen = value;
            }
        }


        public TDataSetNotifyEvent BeforeClose {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforeClose;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforeClose = value;
            }
        }


        public TDataSetNotifyEvent AfterClose {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterClose;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterClose = value;
            }
        }


        public TDataSetNotifyEvent BeforeInsert {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforeInsert;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforeInsert = value;
            }
        }


        public TDataSetNotifyEvent AfterInsert {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterInsert;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterInsert = value;
            }
        }


        public TDataSetNotifyEvent BeforeEdit {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforeEdit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforeEdit = value;
            }
        }


        public TDataSetNotifyEvent AfterEdit {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterEdit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterEdit = value;
            }
        }


        public TDataSetNotifyEvent BeforePost {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforePost;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforePost = value;
            }
        }


        public TDataSetNotifyEvent AfterPost {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterPost;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterPost = value;
            }
        }


        public TDataSetNotifyEvent BeforeCancel {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforeCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforeCancel = value;
            }
        }


        public TDataSetNotifyEvent AfterCancel {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterCancel = value;
            }
        }


        public TDataSetNotifyEvent BeforeDelete {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforeDelete;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforeDelete = value;
            }
        }


        public TDataSetNotifyEvent AfterDelete {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterDelete;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterDelete = value;
            }
        }


        public TDataSetNotifyEvent BeforeScroll {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforeScroll;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforeScroll = value;
            }
        }


        public TDataSetNotifyEvent AfterScroll {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterScroll;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterScroll = value;
            }
        }


        public TDataSetNotifyEvent BeforeRefresh {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.BeforeRefresh;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.BeforeRefresh = value;
            }
        }


        public TDataSetNotifyEvent AfterRefresh {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.AfterRefresh;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.AfterRefresh = value;
            }
        }


        public TDataSetNotifyEvent OnCalcFields {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.OnCalcFields;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnCalcFields = value;
            }
        }


        public TDataSetErrorEvent OnDeleteError {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.OnDeleteError;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDeleteError = value;
            }
        }


        public TDataSetErrorEvent OnEditError {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.OnEditError;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnEditError = value;
            }
        }


        public TFilterRecordEvent OnFilterRecord {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.OnFilterRecord;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnFilterRecord = value;
            }
        }


        public TDataSetNotifyEvent OnNewRecord {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.OnNewRecord;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnNewRecord = value;
            }
        }


        /// <summary>
        /// BeforeApplyUpdates can be reached two ways: get_ and set_ read or assign the handler
        /// through the base methods, while the event's add and remove go through the base event's
        /// += and -=.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeApplyUpdates() {
            return base.get_BeforeApplyUpdates();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeApplyUpdates(TDataSetNotifyEvent Value) {
            base.set_BeforeApplyUpdates(Value);
        }

        /// <summary>
        /// Subscribers using += and -= arrive here; both accessors hold the same instance lock as
        /// the methods above.
        /// </summary>
        public event TDataSetNotifyEvent BeforeApplyUpdates {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.BeforeApplyUpdates += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.BeforeApplyUpdates -= value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterApplyUpdates() {
            return base.get_AfterApplyUpdates();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterApplyUpdates(TDataSetNotifyEvent Value) {
            base.set_AfterApplyUpdates(Value);
        }

        public event TDataSetNotifyEvent AfterApplyUpdates {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.AfterApplyUpdates += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.AfterApplyUpdates -= value;
            }
        }

        public TDataSetErrorEvent OnPostError {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return base.OnPostError;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnPostError = value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TADONETUpdateErrorEvent get_BeforeUpdateError() {
            return base.get_BeforeUpdateError();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeUpdateError(TADONETUpdateErrorEvent Value) {
            base.set_BeforeUpdateError(Value);
        }

        /// <summary>
        /// Offers the same two ways of access as BeforeApplyUpdates, but for
        /// TADONETUpdateErrorEvent handlers.
        /// </summary>
        public event TADONETUpdateErrorEvent BeforeUpdateError {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                base.BeforeUpdateError += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                base.BeforeUpdateError -= value;
            }
        }
    }
}
