using System;
using System.ComponentModel;
using System.Reflection;

namespace Elrevia.Delphi
{
    /// <summary>
    /// The class reference (metaclass) base: it stands for one class, named by FInstanceTypeHandle,
    /// and creates instances of it. Every nested metaclass of the code derives from it, under one of
    /// the names that derive from this class (TClass, MetaClass, ClassRef, ..., b).
    /// </summary>
    public class __na21253d601aa31a4612b438b
    {
        public RuntimeTypeHandle FInstanceTypeHandle;
        public __na21253d601aa31a4612b438b FClassParent;

        public __na21253d601aa31a4612b438b()
        {
        }

        public __na21253d601aa31a4612b438b(RuntimeTypeHandle ATypeHandle)
        {
            FInstanceTypeHandle = ATypeHandle;
        }

        public __na21253d601aa31a4612b438b(Type AType)
        {
            FInstanceTypeHandle = AType.TypeHandle;
        }

        /// <summary>typeof(X) stands for the class reference of X.</summary>
        public static implicit operator __na21253d601aa31a4612b438b(Type AType)
        {
            return AType == null ? null : Elrevia.Delphi.Units.System.GetMetaType(AType.TypeHandle);
        }

        public void SetInstanceType(RuntimeTypeHandle ATypeHandle)
        {
            FInstanceTypeHandle = ATypeHandle;
        }

        /// <summary>The class this reference stands for; a reference never given one stands for its own type.</summary>
        public Type InstanceType
        {
            get { return FInstanceTypeHandle.Value == IntPtr.Zero ? GetType() : Type.GetTypeFromHandle(FInstanceTypeHandle); }
        }

        /// <summary>Creates an instance of the class: through its parameterless constructor, else through its owner constructor with no owner.</summary>
        public virtual object __n44d8890f883820620ec58307()
        {
            ConstructorInfo ctor = InstanceType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null)
            {
                return ctor.Invoke(null);
            }
            return __n44d8890f883820620ec58307(null);
        }

        /// <summary>Creates an instance of the class owned by AOwner: through its owner constructor, else through its parameterless one.</summary>
        public virtual object __n44d8890f883820620ec58307(Component AOwner)
        {
            ConstructorInfo ctor = InstanceType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(Component) }, null);
            if (ctor != null)
            {
                return ctor.Invoke(new object[] { AOwner });
            }
            return Activator.CreateInstance(InstanceType, true);
        }

        public string ClassName()
        {
            return InstanceType.Name;
        }

        /// <summary>The reference of the parent class: the one set in FClassParent, else that of the base type; null above TObject.</summary>
        public b ClassParent()
        {
            b parent = FClassParent as b;
            if (parent == null)
            {
                Type baseType = FClassParent != null ? FClassParent.InstanceType : InstanceType.BaseType;
                if (baseType != null)
                {
                    parent = Elrevia.Delphi.Units.System.GetMetaType(baseType.TypeHandle);
                }
            }
            return parent;
        }

        /// <summary>True when this class is AClass or derives from it.</summary>
        public bool InheritsFrom(__na21253d601aa31a4612b438b AClass)
        {
            if (AClass == null)
            {
                return false;
            }
            Type type = InstanceType;
            Type other = AClass.InstanceType;
            return type == other || type.IsSubclassOf(other) || (other.IsInterface && other.IsAssignableFrom(type));
        }
    }
}
