/*
 * Keeps an ordered list of child report components that is created on the first AddChild and freed
 * by DestroyChildren, so a null list stands for "no children" in GetChild, GetChildCount and
 * RemoveChild. The list order is the depth order that SetDepth rearranges. A nested factory
 * records this type in a chain of parent factories and builds new containers from an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    [TUnitName("Taldara.Rave.RvClass")]
    public partial class TRaveContainerComponent : TRaveComponent
    {
        /// <summary>
        /// The base teardown runs first, then the list itself is freed, so later calls find no list
        /// and report zero children.
        /// </summary>
        protected internal override void DestroyChildren()
        {
            base.DestroyChildren();
            if (ChildList != null)
            {
                // FreeAndNil takes an object by reference, so the typed field goes through a
                // temporary and the nulled value is written back.
                Object ChildListObject = ChildList;
                SysUtils.FreeAndNil(ref ChildListObject);
                ChildList = ChildListObject as Elrevia.Vcl.TList;
            }
        }
        protected internal override void AddChild([In] TRaveComponent Value)
        {
            // The list is created on first use, so containers that never get a child hold no list.
            if (ChildList == null)
            {
                ChildList = new Elrevia.Vcl.TList();
            }
            ChildList.Add(Value);
        }
        protected internal override void RemoveChild([In] TRaveComponent Value)
        {
            if (ChildList != null)
            {
                ChildList.Remove(Value);
            }
        }
        /// <summary>
        /// Out-of-range indexes return null instead of throwing: with three children, Index 3 or -1
        /// gives null.
        /// </summary>
        protected internal override TRaveComponent GetChild([In] System.Int32 Index)
        {
            TRaveComponent result;
            if (ChildList == null || Index < 0 || Index >= (ChildList.Count))
            {
                result = null;
            }
            else
            {
                result = ChildList.get_Items(Index) as Taldara.Rave.TRaveComponent;
            }
            return result;
        }
        protected internal override System.Int32 GetChildCount()
        {
            Int32 result;
            if (ChildList != null)
            {
                result = ChildList.Count;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Adjustment 1 moves the control to index 0, 2 moves it one place toward index 0, 3 one
        /// place toward the end, and any other value to the last index.
        /// </summary>
        protected internal override void SetDepth([In] TRaveComponent Control, [In] System.Int32 Adjustment)
        {
            System.Int32 ToIndex;
            Elrevia.Vcl.TList List = ChildList;
            Int32 OldIndex = List.IndexOf(Control);
            switch (Adjustment)
            {
                case 1:
                    ToIndex = 0;
                    break;
                case 2:
                    ToIndex = OldIndex - 1;
                    break;
                case 3:
                    ToIndex = OldIndex + 1;
                    break;
                default:
                    ToIndex = List.Count - 1;
                    break;
            }
            // Nothing moves if the control is not a child, the target falls outside the list or
            // equals the current index: a control at index 0 with Adjustment 2 gets ToIndex -1 and
            // stays put.
            if (OldIndex >= 0 && ToIndex >= 0 && ToIndex < List.Count && OldIndex != ToIndex)
            {
                // Deleting first shifts later items down, so the insert lands the control exactly
                // at ToIndex: [A,B,C] with A and Adjustment 3 gives ToIndex 1, [B,C] after Delete,
                // then [B,A,C].
                List.Delete(OldIndex);
                List.Insert(ToIndex, Control);
                if (Control is Taldara.Rave.TRaveControl)
                {
                    ((Control as Taldara.Rave.TRaveControl)).Invalidate();
                }
            }
        }
        public TRaveContainerComponent(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // The container style flag is set here for every instance.
            FControlStyle = (TRaveComponentStyleSet.rcsContainer);
        }
        static TRaveContainerComponent()
        {
            // Runs the RvClass static constructor before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(RvClass).TypeHandle);
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ContainerComponentFactory : TRaveComponent.RaveComponentClass
        {
            public static ContainerComponentFactory Instance;
            public ContainerComponentFactory() : base()
            {
                FInstanceTypeHandle = typeof(Taldara.Rave.TRaveContainerComponent).TypeHandle;
                FClassParent = TRaveComponent.RaveComponentClass.Instance2;
            }
            static ContainerComponentFactory()
            {
                // The shared Instance is built first, then the component's own static constructor
                // is forced to run.
                Instance = new ContainerComponentFactory();
                RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.TRaveContainerComponent).TypeHandle);
            }
            public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                Object result = new Taldara.Rave.TRaveContainerComponent(AOwner);
                return result;
            }
        }
    }
}
