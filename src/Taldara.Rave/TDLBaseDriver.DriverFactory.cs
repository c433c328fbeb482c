using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDLBaseDriver
    {
        /// <summary>Class reference of TDLBaseDriver: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DriverFactory : ClassRef
        {
            public static readonly DriverFactory sharedInstance = new DriverFactory();

            public DriverFactory() : base(typeof(TDLBaseDriver).TypeHandle)
            {
            }

            /// <summary>Creates a driver of the class this reference stands for.</summary>
            public virtual object NewInstance()
            {
                return __n44d8890f883820620ec58307();
            }
        }
    }
}
