using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDLBuffer
    {
        /// <summary>Class reference of TDLBuffer: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DLBufferFactory : ClassRef
        {
            public static readonly DLBufferFactory sharedInstance = new DLBufferFactory();

            public DLBufferFactory() : base(typeof(TDLBuffer).TypeHandle)
            {
            }
        }
    }
}
