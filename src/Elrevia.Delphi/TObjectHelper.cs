using System;
using System.Reflection;

namespace Elrevia.Delphi
{
    /// <summary>The TObject methods, called on any object (instance methods) or on a class reference (class methods).</summary>
    public static class TObjectHelper
    {
        /// <summary>Destroys the object: it is disposed when it holds resources; null is ignored.</summary>
        public static void Free(object Self)
        {
            IDisposable disposable = Self as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        public static b ClassType(object Self)
        {
            return Elrevia.Delphi.Units.System.TObject(Self);
        }

        public static string ClassName(__na21253d601aa31a4612b438b Self)
        {
            return Self.ClassName();
        }

        /// <summary>Compares the class name without regard to case, as Delphi identifiers are.</summary>
        public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, string Name)
        {
            return string.Equals(Self.ClassName(), Name, StringComparison.OrdinalIgnoreCase);
        }

        public static b ClassParent(__na21253d601aa31a4612b438b Self)
        {
            return Self.ClassParent();
        }

        public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
        {
            return Self.InheritsFrom(AClass);
        }

        public static Type ClassInfo(__na21253d601aa31a4612b438b Self)
        {
            return Self.InstanceType;
        }

        public static string MethodName(__na21253d601aa31a4612b438b Self, MemberInfo ACode)
        {
            return ACode == null ? "" : ACode.Name;
        }

        /// <summary>The method of the class named AName (any case), or null.</summary>
        public static MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, string AName)
        {
            MemberInfo[] members = Self.InstanceType.GetMember(AName, MemberTypes.Method,
                BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy);
            return members.Length > 0 ? members[0] : null;
        }

        /// <summary>The value of the object's field named AName (any case), or null when it has none.</summary>
        public static object FieldAddress(object Self, string AName)
        {
            for (Type type = Self.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(AName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(Self);
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the object's method marked [MessageMethod(id)] for the message's id (its first
        /// field), searching from the object's class up; a message no class handles goes to
        /// DefaultHandler(ref object) when the object has one.
        /// </summary>
        public static void Dispatch(object Self, ref object Message)
        {
            int id = Elrevia.Delphi.Units.System.GetMessageID(Message);
            MethodInfo handler = null;
            for (Type type = Self.GetType(); type != null && handler == null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    MessageMethodAttribute attribute = (MessageMethodAttribute)Attribute.GetCustomAttribute(method, typeof(MessageMethodAttribute));
                    if (attribute != null && attribute.Message == id && method.GetParameters().Length == 1)
                    {
                        handler = method;
                        break;
                    }
                }
            }
            if (handler == null)
            {
                handler = Self.GetType().GetMethod("DefaultHandler", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new Type[] { typeof(object).MakeByRefType() }, null);
            }
            if (handler != null)
            {
                Type parameterType = handler.GetParameters()[0].ParameterType;
                object[] args = new object[] { Message };
                if (!parameterType.IsByRef && !parameterType.IsInstanceOfType(Message) && Message != null)
                {
                    return;
                }
                handler.Invoke(Self, args);
                if (parameterType.IsByRef)
                {
                    Message = args[0];
                }
            }
        }
    }
}
