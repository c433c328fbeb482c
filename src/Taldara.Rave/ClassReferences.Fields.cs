/*
 * Gives each data field class a class reference that records its runtime type, points at the
 * shared reference of the field class it derives from, and builds a new field for an owner
 * component through CreateInstance. The references form a tree. The date-time and Int64 references
 * hang under TRaveFormattedField's reference, and the date and time references hang under the
 * date-time reference. The blob reference hangs under TRaveDataField.DataFieldFactory.wg, with
 * memo and graphic under blob. Each static constructor stores its shared prototype first and then
 * runs the field class's own class constructor. Reading a parent's prototype inside an instance
 * constructor runs that parent's static constructor first if it has not yet run.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Taldara.Rave
{
    // Class references of the RvDataField unit's field classes (RvDataField.cs), so a project stream can name them.

    public partial class TRaveDateTimeField
    {
        /// <summary>
        /// Derives from the formatted-field reference, so a date-time field's parent chain runs
        /// through formattedFieldPrototype.
        /// </summary>
        [CLSCompliant(false)]
        public class TRaveDateTimeFieldClassInfo : TRaveFormattedField.TRaveFormattedFieldClassInfo
        {
            /// <summary>
            /// The date and time reference constructors copy this into FClassParent. Reading it
            /// there runs this class's static constructor first if needed, so they get the stored
            /// object.
            /// </summary>
            public static TRaveDateTimeFieldClassInfo dateTimeFieldPrototype;

            public TRaveDateTimeFieldClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveDateTimeField).TypeHandle;
                FClassParent = TRaveFormattedField.TRaveFormattedFieldClassInfo.formattedFieldPrototype;
            }

            static TRaveDateTimeFieldClassInfo()
            {
                // Stored before RunClassConstructor, so a read of dateTimeFieldPrototype during
                // TRaveDateTimeField's class constructor finds this object instead of null.
                dateTimeFieldPrototype = new TRaveDateTimeFieldClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveDateTimeField).TypeHandle);
            }

            /// <summary>
            /// Each call builds a new field for AOwner; only the reference itself is shared.
            /// </summary>
            public override object CreateInstance(Component AOwner)
            {
                return new TRaveDateTimeField(AOwner);
            }
        }
    }

    public partial class TRaveDateField
    {
        [CLSCompliant(false)]
        public class TRaveDateFieldClassInfo : TRaveDateTimeField.TRaveDateTimeFieldClassInfo
        {
            public static TRaveDateFieldClassInfo dateFieldPrototype;

            public TRaveDateFieldClassInfo()
            {
                // Example: while a TRaveDateFieldClassInfo is being constructed, the
                // TRaveDateTimeFieldClassInfo constructor runs first and sets the handle to
                // TRaveDateTimeField and the parent to formattedFieldPrototype. These two lines
                // then replace those values with TRaveDateField and dateTimeFieldPrototype, so the
                // most derived constructor's values are the ones kept.
                FInstanceTypeHandle = typeof(TRaveDateField).TypeHandle;
                FClassParent = TRaveDateTimeField.TRaveDateTimeFieldClassInfo.dateTimeFieldPrototype;
            }

            static TRaveDateFieldClassInfo()
            {
                dateFieldPrototype = new TRaveDateFieldClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveDateField).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRaveDateField(AOwner);
            }
        }
    }

    public partial class TRaveTimeField
    {
        [CLSCompliant(false)]
        public class TRaveTimeFieldClassInfo : TRaveDateTimeField.TRaveDateTimeFieldClassInfo
        {
            public static TRaveTimeFieldClassInfo timeFieldPrototype;

            public TRaveTimeFieldClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveTimeField).TypeHandle;
                FClassParent = TRaveDateTimeField.TRaveDateTimeFieldClassInfo.dateTimeFieldPrototype;
            }

            static TRaveTimeFieldClassInfo()
            {
                timeFieldPrototype = new TRaveTimeFieldClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveTimeField).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRaveTimeField(AOwner);
            }
        }
    }

    public partial class TRaveBlobField
    {
        [CLSCompliant(false)]
        public class TRaveBlobFieldClassInfo : TRaveDataField.DataFieldFactory
        {
            public static TRaveBlobFieldClassInfo blobFieldPrototype;

            public TRaveBlobFieldClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveBlobField).TypeHandle;
                // Blob hangs directly under the data field reference wg, not under the
                // formatted-field branch that the date, time and Int64 references use.
                FClassParent = TRaveDataField.DataFieldFactory.wg;
            }

            static TRaveBlobFieldClassInfo()
            {
                blobFieldPrototype = new TRaveBlobFieldClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveBlobField).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRaveBlobField(AOwner);
            }
        }
    }

    public partial class TRaveMemoField
    {
        [CLSCompliant(false)]
        public class TRaveMemoFieldClassInfo : TRaveBlobField.TRaveBlobFieldClassInfo
        {
            public static TRaveMemoFieldClassInfo memoFieldPrototype;

            public TRaveMemoFieldClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveMemoField).TypeHandle;
                // Memo and graphic both point at blobFieldPrototype. By the time either link is
                // set, the blob reference's static constructor, and with it TRaveBlobField's class
                // constructor, has run.
                FClassParent = TRaveBlobField.TRaveBlobFieldClassInfo.blobFieldPrototype;
            }

            static TRaveMemoFieldClassInfo()
            {
                memoFieldPrototype = new TRaveMemoFieldClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveMemoField).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRaveMemoField(AOwner);
            }
        }
    }

    public partial class TRaveGraphicField
    {
        [CLSCompliant(false)]
        public class TRaveGraphicFieldClassInfo : TRaveBlobField.TRaveBlobFieldClassInfo
        {
            public static TRaveGraphicFieldClassInfo graphicFieldPrototype;

            public TRaveGraphicFieldClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveGraphicField).TypeHandle;
                FClassParent = TRaveBlobField.TRaveBlobFieldClassInfo.blobFieldPrototype;
            }

            static TRaveGraphicFieldClassInfo()
            {
                graphicFieldPrototype = new TRaveGraphicFieldClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveGraphicField).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRaveGraphicField(AOwner);
            }
        }
    }

    public partial class TRaveInt64Field
    {
        [CLSCompliant(false)]
        public class TRaveInt64FieldClassInfo : TRaveFormattedField.TRaveFormattedFieldClassInfo
        {
            public static TRaveInt64FieldClassInfo int64FieldPrototype;

            public TRaveInt64FieldClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveInt64Field).TypeHandle;
                FClassParent = TRaveFormattedField.TRaveFormattedFieldClassInfo.formattedFieldPrototype;
            }

            static TRaveInt64FieldClassInfo()
            {
                int64FieldPrototype = new TRaveInt64FieldClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveInt64Field).TypeHandle);
            }

            /// <summary>
            /// Like the other field references, this returns a new TRaveInt64Field for AOwner on
            /// each call and never returns null.
            /// </summary>
            public override object CreateInstance(Component AOwner)
            {
                return new TRaveInt64Field(AOwner);
            }
        }
    }
}
