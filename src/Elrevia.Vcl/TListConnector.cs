/*
 * Republishes the Active and DataObject properties and the dataset event handlers of
 * TCustomListConnector, with each member reading or writing the base member of the same name and
 * adding no state or checks of its own. The event handlers are exposed as explicit get_/set_
 * method pairs rather than C# properties, and every pair is marked Synchronized, so each call
 * holds a lock on this instance while it runs. The static constructor makes the class constructor
 * of Units.ADONETDb run before this type is first used. The instance constructor hands the owner
 * straight to the base class.
 */
namespace Elrevia.Vcl
{
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    
    [TUnitName("Elrevia.Vcl.ADONETDb")]
    public partial class TListConnector : TCustomListConnector
    {
        /// <summary>
        /// The default value is given as a short zero, not as a bool false, so the attribute
        /// carries an Int16 even though the property is bool.
        /// </summary>
        [Browsable(true), DefaultValue((short)0)]
        public bool Active
        {
            get
            {
                // The value comes straight from the base class, so any open or close behaviour
                // tied to Active lives there, not here.
                bool result = base.Active;
                return result;
            }
            set
            {
                // The value is forwarded unchanged and no state check is made at this level before
                // the base setter runs.
                base.Active = value;
            }
        }
        
        /// <summary>
        /// Browsable(true) lets the list show in a property grid; the type is the non-generic
        /// IList, so items are typed only as object.
        /// </summary>
        [Browsable(true)]
        public IList DataObject
        {
            get
            {
                IList result = base.DataObject;
                return result;
            }
            // InAttribute is interop marshaling metadata on the setter's value parameter and does
            // not change the plain assignment below.
            [param: In]
            set
            {
                base.DataObject = value;
            }
        }
        
        /// <summary>
        /// Synchronized on an instance method locks on this object for the call, so concurrent
        /// reads and writes of handlers from different threads run one at a time, and they also
        /// contend with any other code that locks on the same instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeOpen()
{
            // The lock covers only this read; whoever invokes the returned delegate does so after
            // the lock is released.
            TDataSetNotifyEvent result = base.BeforeOpen;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeOpen(TDataSetNotifyEvent Value)
{
            // This is a plain assignment rather than a +=, so the result of setting a handler is
            // whatever the base setter does with a single delegate.
            base.BeforeOpen = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterOpen()
{
            TDataSetNotifyEvent result = base.AfterOpen;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterOpen(TDataSetNotifyEvent Value)
{
            // Every setter in this class follows this shape: take the lock, assign to the base
            // member, return.
            base.AfterOpen = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeClose()
{
            TDataSetNotifyEvent result = base.BeforeClose;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeClose(TDataSetNotifyEvent Value)
{
            base.BeforeClose = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterClose()
{
            TDataSetNotifyEvent result = base.AfterClose;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterClose(TDataSetNotifyEvent Value)
{
            base.AfterClose = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeInsert()
{
            TDataSetNotifyEvent result = base.BeforeInsert;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeInsert(TDataSetNotifyEvent Value)
{
            base.BeforeInsert = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterInsert()
{
            TDataSetNotifyEvent result = base.AfterInsert;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterInsert(TDataSetNotifyEvent Value)
{
            // Before and after handlers for the same operation are independent pairs, so setting
            // one leaves its counterpart untouched.
            base.AfterInsert = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeEdit()
{
            TDataSetNotifyEvent result = base.BeforeEdit;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeEdit(TDataSetNotifyEvent Value)
{
            base.BeforeEdit = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterEdit()
{
            TDataSetNotifyEvent result = base.AfterEdit;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterEdit(TDataSetNotifyEvent Value)
{
            base.AfterEdit = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforePost()
{
            TDataSetNotifyEvent result = base.BeforePost;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforePost(TDataSetNotifyEvent Value)
{
            base.BeforePost = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterPost()
{
            TDataSetNotifyEvent result = base.AfterPost;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterPost(TDataSetNotifyEvent Value)
{
            base.AfterPost = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeCancel()
{
            TDataSetNotifyEvent result = base.BeforeCancel;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeCancel(TDataSetNotifyEvent Value)
{
            base.BeforeCancel = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterCancel()
{
            TDataSetNotifyEvent result = base.AfterCancel;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterCancel(TDataSetNotifyEvent Value)
{
            base.AfterCancel = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeDelete()
{
            TDataSetNotifyEvent result = base.BeforeDelete;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeDelete(TDataSetNotifyEvent Value)
{
            base.BeforeDelete = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterDelete()
{
            TDataSetNotifyEvent result = base.AfterDelete;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterDelete(TDataSetNotifyEvent Value)
{
            base.AfterDelete = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_BeforeScroll()
{
            TDataSetNotifyEvent result = base.BeforeScroll;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_BeforeScroll(TDataSetNotifyEvent Value)
{
            base.BeforeScroll = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_AfterScroll()
{
            TDataSetNotifyEvent result = base.AfterScroll;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_AfterScroll(TDataSetNotifyEvent Value)
{
            base.AfterScroll = Value;
}
        
        /// <summary>
        /// OnCalcFields uses the same TDataSetNotifyEvent delegate type as the before/after
        /// handlers, so any notify handler can be assigned here.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_OnCalcFields()
{
            TDataSetNotifyEvent result = base.OnCalcFields;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCalcFields(TDataSetNotifyEvent Value)
{
            base.OnCalcFields = Value;
}
        
        /// <summary>
        /// OnDeleteError, OnEditError and OnPostError are the three members typed
        /// TDataSetErrorEvent rather than TDataSetNotifyEvent, so a notify handler cannot be
        /// assigned to them.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetErrorEvent get_OnDeleteError()
{
            TDataSetErrorEvent result = base.OnDeleteError;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDeleteError(TDataSetErrorEvent Value)
{
            base.OnDeleteError = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetErrorEvent get_OnEditError()
{
            TDataSetErrorEvent result = base.OnEditError;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEditError(TDataSetErrorEvent Value)
{
            base.OnEditError = Value;
}
        
        /// <summary>
        /// OnNewRecord is a notify event like the before/after handlers, not one of the error-typed
        /// ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetNotifyEvent get_OnNewRecord()
{
            TDataSetNotifyEvent result = base.OnNewRecord;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNewRecord(TDataSetNotifyEvent Value)
{
            base.OnNewRecord = Value;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDataSetErrorEvent get_OnPostError()
{
            TDataSetErrorEvent result = base.OnPostError;
            return result;
}
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostError(TDataSetErrorEvent Value)
{
            base.OnPostError = Value;
}
        
        /// <summary>
        /// The static constructor runs once, before the first instance is created or any static
        /// member of this type is used.
        /// </summary>
        static TListConnector()
{
            // RunClassConstructor runs the static initializer of Units.ADONETDb if it has not
            // already run; if it has, the call does nothing, so its static setup is always
            // complete before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.ADONETDb).TypeHandle);
}
        
        /// <summary>
        /// No fields are set here, so the owner and all connector state are held by the base class.
        /// </summary>
        public TListConnector(Component AOwner) : 
                base(AOwner)
{
}
    }
}
