/*
 * Gives each bar code class and the font master a class reference object that builds an instance
 * of that class for a given owner component. Each reference type keeps one shared instance in a
 * static field. Its static constructor creates that instance and then forces the described
 * component's own class constructor to run. The instance constructor records the component's
 * runtime type handle and links FClassParent to the parent reference's shared instance. That
 * parent is TRaveBaseBarCode.ii.yf for the five bar codes and
 * TRaveComponent.RaveComponentClass.Instance2 for the font master. The overridden
 * __n44d8890f883820620ec58307 returns a new component owned by AOwner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Taldara.Rave
{
    // The class references of the bar code components that RvCsBars registers, and of the font
    // master that RvCsStd registers.

    public partial class TRaveI2of5BarCode
    {
        /// <summary>
        /// Nested reference for TRaveI2of5BarCode. The four bar code factories below have the same
        /// shape and differ only in the component type they describe and create.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class I2of5BarCodeFactory : TRaveBaseBarCode.ii
        {
            /// <summary>
            /// Assigned once by the static constructor and read as the single shared reference for
            /// this bar code.
            /// </summary>
            public static I2of5BarCodeFactory Instance;

            public I2of5BarCodeFactory()
            {
                // The base ii constructor runs first and sets the handle to TRaveBaseBarCode and
                // the parent to TRaveControl.cs.ss. These two assignments replace both values.
                FInstanceTypeHandle = typeof(TRaveI2of5BarCode).TypeHandle;
                // Reading ii.yf runs ii's static constructor first if it has not yet run, because
                // ii declares one. The link therefore receives the object that constructor stores
                // rather than null.
                FClassParent = TRaveBaseBarCode.ii.yf;
            }

            static I2of5BarCodeFactory()
            {
                // The shared instance is stored before the component's class constructor is
                // forced, so any read of Instance during that constructor sees this object instead
                // of null.
                Instance = new I2of5BarCodeFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveI2of5BarCode).TypeHandle);
            }

            /// <summary>
            /// The abstract base reference returns null here, but this override always yields a new
            /// TRaveI2of5BarCode owned by AOwner.
            /// </summary>
            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TRaveI2of5BarCode(AOwner);
            }
        }
    }

    public partial class TRaveCode39BarCode
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class Code39BarCodeFactory : TRaveBaseBarCode.ii
        {
            public static Code39BarCodeFactory Instance;

            public Code39BarCodeFactory()
            {
                FInstanceTypeHandle = typeof(TRaveCode39BarCode).TypeHandle;
                FClassParent = TRaveBaseBarCode.ii.yf;
            }

            static Code39BarCodeFactory()
            {
                Instance = new Code39BarCodeFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveCode39BarCode).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TRaveCode39BarCode(AOwner);
            }
        }
    }

    public partial class TRaveCode128BarCode
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class Code128BarCodeFactory : TRaveBaseBarCode.ii
        {
            public static Code128BarCodeFactory Instance;

            public Code128BarCodeFactory()
            {
                FInstanceTypeHandle = typeof(TRaveCode128BarCode).TypeHandle;
                FClassParent = TRaveBaseBarCode.ii.yf;
            }

            static Code128BarCodeFactory()
            {
                Instance = new Code128BarCodeFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveCode128BarCode).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TRaveCode128BarCode(AOwner);
            }
        }
    }

    public partial class TRaveUPCBarCode
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class UpcBarCodeFactory : TRaveBaseBarCode.ii
        {
            public static UpcBarCodeFactory Instance;

            public UpcBarCodeFactory()
            {
                FInstanceTypeHandle = typeof(TRaveUPCBarCode).TypeHandle;
                FClassParent = TRaveBaseBarCode.ii.yf;
            }

            static UpcBarCodeFactory()
            {
                Instance = new UpcBarCodeFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveUPCBarCode).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TRaveUPCBarCode(AOwner);
            }
        }
    }

    public partial class TRaveEANBarCode
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class EanBarCodeFactory : TRaveBaseBarCode.ii
        {
            public static EanBarCodeFactory Instance;

            public EanBarCodeFactory()
            {
                FInstanceTypeHandle = typeof(TRaveEANBarCode).TypeHandle;
                FClassParent = TRaveBaseBarCode.ii.yf;
            }

            static EanBarCodeFactory()
            {
                Instance = new EanBarCodeFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveEANBarCode).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TRaveEANBarCode(AOwner);
            }
        }
    }

    public partial class TRaveFontMaster
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FontMasterClassInfo : TRaveComponent.RaveComponentClass
        {
            public static FontMasterClassInfo xo;

            public FontMasterClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveFontMaster).TypeHandle;
                // Instance2 has no initializer in its declaration, so the parent link gets
                // whatever that field holds when this constructor runs, which is null if nothing
                // has assigned it yet.
                FClassParent = TRaveComponent.RaveComponentClass.Instance2;
            }

            static FontMasterClassInfo()
            {
                xo = new FontMasterClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveFontMaster).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TRaveFontMaster(AOwner);
            }
        }
    }
}
