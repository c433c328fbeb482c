/*
 * Holds a reflected member together with the object it belongs to and an integer parameter, all
 * fixed at construction and exposed read-only. The static constructor makes RvProj's type
 * initializer run before this type is used. The remaining instance and static methods forward to
 * TObjectHelper, passing either this or a ClassHandle.
 */
namespace Taldara.Rave {
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Taldara.Rave.Units;

    internal class BoundMember
    {
        public class ClassHandle : ClassRef
        {
        }

        protected internal int FParam;
        protected internal object FInstance;
        protected internal MemberInfo FPropInfo;

        /// <summary>
        /// Runs RvProj's static constructor first, so whatever it sets up exists before any
        /// BoundMember is used; RunClassConstructor does nothing if it already ran.
        /// </summary>
        static BoundMember()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RvProj).TypeHandle);
        }

        /// <summary>
        /// Stores the three values exactly as given, with no null or range checks.
        /// </summary>
        public BoundMember(object AInstance, MemberInfo APropInfo, int AParam)
        {
            FInstance = AInstance;
            FPropInfo = APropInfo;
            FParam = AParam;
        }

        /// <summary>
        /// Browsable(false) hides these read-only views of the stored fields from property grids
        /// and designers.
        /// </summary>
        [Browsable(false)]
        public int Param
        {
            get { return FParam; }
        }

        [Browsable(false)]
        public object Instance
        {
            get { return FInstance; }
        }

        [Browsable(false)]
        public MemberInfo PropInfo
        {
            get { return FPropInfo; }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public ClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The static members take the class handle as an explicit Self argument instead of using
        /// an instance.
        /// </summary>
        public static string ClassName(ClassHandle Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(ClassHandle Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static ClassRef ClassParent(ClassHandle Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static Type ClassInfo(ClassHandle Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(ClassHandle Self, ClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static MemberInfo MethodAddress(ClassHandle Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(ClassHandle Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed by reference, so TObjectHelper may replace it and the caller sees the
        /// new value.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
