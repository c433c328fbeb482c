/*
 * Binds a class reference to TDataConnectFieldDef by handing its runtime type handle to ClassRef,
 * and keeps one shared instance of it.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    public partial class TDataConnectFieldDef
    {
        /// <summary>Class reference of TDataConnectFieldDef: the type its class methods (ClassName, InheritsFrom ...) take.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DataConnectFieldDefFactory : ClassRef
        {
            /// <summary>
            /// Created once, when the nested class is first initialized.
            /// </summary>
            public static readonly DataConnectFieldDefFactory sharedInstance = new DataConnectFieldDefFactory();

            /// <summary>
            /// The handle passed to base fixes which type this reference stands for.
            /// </summary>
            public DataConnectFieldDefFactory() : base(typeof(TDataConnectFieldDef).TypeHandle)
            {
            }
        }
    }
}
