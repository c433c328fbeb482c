/*
 * Declares class reference types for text, bar code, data field, font, device and band classes,
 * plus shared-instance fields for two other references. The references for custom text, text, the
 * base bar code and the data field share one pattern. The instance constructor sets
 * FInstanceTypeHandle to the described class and FClassParent to the parent reference's shared
 * instance, and a static constructor stores one shared instance. The custom text and text
 * references also force the described class's class constructor and override
 * __n44d8890f883820620ec58307 to return a new instance for the owner. TRaveBaseBarCode's override
 * returns null, and DataFieldFactory adds no override. The ClassRef-based references set only the
 * type handle and create their shared instance in a field initializer.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    // The class references (nested metaclasses) that callers name but the kept copy of their class
    // lacks, written in the one chain TRpComponent.RpComponentClass -> ... ->
    // TRaveComponent.RaveComponentClass -> TRaveControl.cs, under the names and shared-instance
    // fields the callers read.

    public partial class TRaveComponent
    {
        public partial class RaveComponentClass
        {
            /// <summary>
            /// Declared without an initializer, so it reads null until some code assigns it.
            /// DataFieldFactory and FontMasterClassInfo copy its current value into FClassParent
            /// when they are constructed.
            /// </summary>
            public static RaveComponentClass Instance2;
        }
    }

    public partial class TRaveCustomText
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class iy : TRaveControl.cs
        {
            public static iy yt;

            public iy()
            {
                FInstanceTypeHandle = typeof(TRaveCustomText).TypeHandle;
                // Links the custom-text reference to TRaveControl.cs.ss. TextFactory in turn
                // points at yt, which gives the chain text, then custom text, then cs.
                FClassParent = TRaveControl.cs.ss;
            }

            static iy()
            {
                yt = new iy();
                // Unlike the bar code and data field references below, this one forces the
                // described class's class constructor after storing yt.
                RuntimeHelpers.RunClassConstructor(typeof(TRaveCustomText).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TRaveCustomText(AOwner);
            }
        }
    }

    public partial class TRaveText
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TextFactory : TRaveCustomText.iy
        {
            public static TextFactory xr;

            public TextFactory()
            {
                FInstanceTypeHandle = typeof(TRaveText).TypeHandle;
                // Reading iy.yt runs iy's static constructor first if needed, so the text
                // reference's parent is never left at null by ordering alone.
                FClassParent = TRaveCustomText.iy.yt;
            }

            static TextFactory()
            {
                xr = new TextFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveText).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TRaveText(AOwner);
            }
        }
    }

    public abstract partial class TRaveBaseBarCode
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ii : TRaveControl.cs
        {
            public static ii yf;

            public ii()
            {
                // Each concrete bar code factory inherits this constructor. It runs before the
                // factory's own constructor, and both of its values are then overwritten.
                FInstanceTypeHandle = typeof(TRaveBaseBarCode).TypeHandle;
                FClassParent = TRaveControl.cs.ss;
            }

            static ii()
            {
                // No RunClassConstructor call follows, so TRaveBaseBarCode's class constructor is
                // not forced here.
                yf = new ii();
            }

            /// <summary>The class is abstract: its reference creates no instance.</summary>
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return null;
            }
        }
    }

    public abstract partial class TRaveDataField
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DataFieldFactory : TRaveComponent.RaveComponentClass
        {
            /// <summary>
            /// The blob field reference reads this as its FClassParent.
            /// </summary>
            public static DataFieldFactory wg;

            public DataFieldFactory()
            {
                FInstanceTypeHandle = typeof(TRaveDataField).TypeHandle;
                FClassParent = TRaveComponent.RaveComponentClass.Instance2;
            }

            /// <summary>
            /// Stores wg only. With no creation override, DataFieldFactory uses whatever the
            /// inherited RaveComponentClass implementation returns.
            /// </summary>
            static DataFieldFactory()
            {
                wg = new DataFieldFactory();
            }
        }
    }

    public partial class TRPFontManager
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FontManagerClass : ClassRef
        {
            /// <summary>
            /// This is a field initializer with no static constructor, so the runtime may create
            /// the object at any time before the first read of sharedInstance, and nothing forces
            /// TRPFontManager's class constructor.
            /// </summary>
            public static FontManagerClass sharedInstance = new FontManagerClass();

            public FontManagerClass()
            {
                // Only the handle is set. The ClassRef-based references here assign no
                // FClassParent.
                FInstanceTypeHandle = typeof(TRPFontManager).TypeHandle;
            }
        }
    }

    public abstract partial class TRPBaseFontHandler
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class BaseFontHandlerClass : ClassRef
        {
            public static BaseFontHandlerClass sharedInstance = new BaseFontHandlerClass();

            public BaseFontHandlerClass()
            {
                FInstanceTypeHandle = typeof(TRPBaseFontHandler).TypeHandle;
            }
        }
    }

    public abstract partial class TRPBaseDevice
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class BaseDeviceClass : ClassRef
        {
            public static BaseDeviceClass sharedInstance = new BaseDeviceClass();

            public BaseDeviceClass()
            {
                FInstanceTypeHandle = typeof(TRPBaseDevice).TypeHandle;
            }
        }
    }

    public partial class TBandDetail
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class BandDetailFactory : ClassRef
        {
            public static BandDetailFactory sharedInstance = new BandDetailFactory();

            public BandDetailFactory()
            {
                FInstanceTypeHandle = typeof(TBandDetail).TypeHandle;
            }
        }
    }

    public partial class TBandSearchRec
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class BandSearchRecFactory : ClassRef
        {
            public static BandSearchRecFactory sharedInstance = new BandSearchRecFactory();

            public BandSearchRecFactory()
            {
                FInstanceTypeHandle = typeof(TBandSearchRec).TypeHandle;
            }
        }
    }

    public partial class TRvRenderPreview
    {
        public partial class RenderPreviewClassInfo
        {
            /// <summary>
            /// Declared without an initializer, so it reads null until some code assigns it.
            /// </summary>
            public static RenderPreviewClassInfo Instance2;
        }
    }
}
