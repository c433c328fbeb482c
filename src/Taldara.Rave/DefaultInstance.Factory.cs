using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    internal partial class DefaultInstance
    {
        /// <summary>The class reference of DefaultInstance (a memo's formatting run: Data at buffer position Pos).</summary>
        [CLSCompliant(false), ComVisible(false)]
        public class DefaultInstanceFactory : ClassRef
        {
            public static DefaultInstanceFactory sharedInstance;

            public DefaultInstanceFactory() : base()
            {
                FInstanceTypeHandle = typeof(DefaultInstance).TypeHandle;
            }

            static DefaultInstanceFactory()
            {
                sharedInstance = new DefaultInstanceFactory();
            }

            public virtual object CreateInstance()
            {
                return new DefaultInstance();
            }
        }
    }
}

// DefaultInstance.cs names the Delphi unit Controls as a namespace; the unit's classes live in Elrevia.Vcl.
namespace Elrevia.Vcl.Controls { internal static class UnitMarker { } }
