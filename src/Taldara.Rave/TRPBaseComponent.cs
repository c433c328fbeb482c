/*
 * Defines a component class and a nested factory that builds instances of it for a given owner.
 * The component's static constructor forces the RpBase unit type to initialize first. The
 * factory's static constructor creates the shared factory instance and then initializes the
 * component type. Each factory records the component's type handle and links to the base factory's
 * shared instance as its parent.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using System.Runtime.InteropServices;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    [TUnitName("Taldara.Rave.RpBase")]
    public class TRPBaseComponent : TRpComponent
    {
        static TRPBaseComponent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RpBase).TypeHandle);
        }

        public TRPBaseComponent(Component AOwner) : base(AOwner)
        {
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class RaveBaseComponentFactory : TRpComponent.RpComponentClass
        {
            public static new RaveBaseComponentFactory sharedInstance;

            public RaveBaseComponentFactory()
            {
                FInstanceTypeHandle = typeof(TRPBaseComponent).TypeHandle;
                // The parent link is whatever the base factory's shared instance holds when this
                // constructor runs.
                FClassParent = TRpComponent.RpComponentClass.sharedInstance;
            }

            static RaveBaseComponentFactory()
            {
                sharedInstance = new TRPBaseComponent.RaveBaseComponentFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRPBaseComponent).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                // Overridden so this factory yields the subclass rather than a base component.
                return new TRPBaseComponent(AOwner);
            }
        }
    }
}
