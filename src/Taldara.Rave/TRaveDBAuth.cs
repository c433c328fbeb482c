/*
 * Holds four strings describing how a report connects to a database (data source, connection
 * options, password and user name) and exposes them as designer-visible properties. AssignTo
 * copies all four between instances, and Setup fills them in one call. The other persistence and
 * type-query members forward to TPersistentHelper or TObjectHelper with this instance or its class
 * reference. The static constructors ensure that the RvDatabase unit's type initializer has run
 * before either class is first used.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    [TUnitName("Taldara.Rave.RvDatabase")]
    public partial class TRaveDBAuth : MarshalByRefObject, IPersistent
    {
        /// <summary>
        /// Any TRaveDBAuth destination, including a subclass, receives the four values directly.
        /// Any other destination type falls through to the helper's default handling.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject ADest)
        {
            if (ADest is TRaveDBAuth)
            {
                TRaveDBAuth _local1 = (ADest as TRaveDBAuth);
                _local1.Datasource = Datasource;
                _local1.Options = Options;
                _local1.Password = Password;
                _local1.Username = Username;
            }
            else
                TPersistentHelper.AssignTo(this, ADest);
        }
        /// <summary>
        /// The explicit interface member calls the virtual method, so an override in a subclass
        /// still runs when callers go through IPersistent.
        /// </summary>
        void IPersistent.AssignTo(MarshalByRefObject ADest) { this.AssignTo(ADest); }
        /// <summary>
        /// Arguments are positional in the order Datasource, Options, Password, Username, so
        /// swapping two string arguments compiles but stores values in the wrong properties.
        /// </summary>
        public void Setup(String ADatasource, String AOptions, String APassword, String AUsername)
        {
            Datasource = ADatasource;
            Options = AOptions;
            Password = APassword;
            Username = AUsername;
        }
        /// <summary>
        /// The setters of all four properties store the value as given with no checks, so null and
        /// empty strings are kept unchanged.
        /// </summary>
        [Browsable(true)]
        public String Datasource
        {
            get
            {
                String _local1 = FDatasource;
                return _local1;
            }
            set
            {
                FDatasource = value;
            }
        }
        [Browsable(true)]
        public String Options
        {
            get
            {
                String _local1 = FOptions;
                return _local1;
            }
            set
            {
                FOptions = value;
            }
        }
        [Browsable(true)]
        public String Password
        {
            get
            {
                String _local1 = FPassword;
                return _local1;
            }
            set
            {
                FPassword = value;
            }
        }
        [Browsable(true)]
        public String Username
        {
            get
            {
                String _local1 = FUsername;
                return _local1;
            }
            set
            {
                FUsername = value;
            }
        }
        /// <summary>
        /// No extra filer entries are added here, so only what the helper defines is streamed.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        void IPersistent.DefineProperties(TFiler Filer) { this.DefineProperties(Filer); }
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }
        MarshalByRefObject IPersistent.GetOwner() { return this.GetOwner(); }
        /// <summary>
        /// Every instance is registered with the persistence helper before any property is set.
        /// </summary>
        public TRaveDBAuth()
        {
            TPersistentHelper.Create(this);
        }
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }
        public virtual String GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(ClassRef))]
        public ClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// Class-level queries take a class reference as Self instead of an instance, so they can
        /// be called without creating a TRaveDBAuth.
        /// </summary>
        [TMethod(4u)]
        public static String ClassName(TRaveDBAuth.TRaveDBAuthClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(TRaveDBAuth.TRaveDBAuthClass Self, [In]String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(ClassRef))]
        public static ClassRef ClassParent(TRaveDBAuth.TRaveDBAuthClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(TRaveDBAuth.TRaveDBAuthClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(TRaveDBAuth.TRaveDBAuthClass Self, ClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(TRaveDBAuth.TRaveDBAuthClass Self, [In]String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static String MethodName(TRaveDBAuth.TRaveDBAuthClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        /// <summary>
        /// Looks up a field by name on this instance through the helper.
        /// </summary>
        public object FieldAddress([In]String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Forcing the RvDatabase unit's class constructor here makes its initialization complete
        /// before any TRaveDBAuth member runs, whichever type is touched first.
        /// </summary>
        static TRaveDBAuth()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvDatabase).TypeHandle);
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TRaveDBAuthClass : ClassRef
        {
            /// <summary>
            /// Storing the TRaveDBAuth type handle ties this class reference to the type it
            /// describes.
            /// </summary>
            public TRaveDBAuthClass()
            {
                FInstanceTypeHandle = typeof(TRaveDBAuth).TypeHandle;
            }
            /// <summary>
            /// This always builds a plain TRaveDBAuth through the parameterless constructor, even
            /// when called on a derived class reference.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new TRaveDBAuth();
            }
            /// <summary>
            /// xl is set first, and then TRaveDBAuth's static constructor is forced to run, which
            /// in turn runs the unit's initializer.
            /// </summary>
            static TRaveDBAuthClass()
            {
                xl = new TRaveDBAuth.TRaveDBAuthClass();
                RuntimeHelpers.RunClassConstructor(typeof(TRaveDBAuth).TypeHandle);
            }
        }
    }
}
