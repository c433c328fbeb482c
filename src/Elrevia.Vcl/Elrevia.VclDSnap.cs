/*
 * Subclasses TWriter to expose its property writer within the assembly, and ensures Provider's
 * static initialization runs before this writer type is first used.
 */
namespace Elrevia.Vcl {
    using Elrevia.Vcl.Units;
    internal class StreamWriter : TWriter {
        
        protected internal void WriteProperty(System.MarshalByRefObject Instance, System.Reflection.MemberInfo PropInfo) {
            base.WriteProperty(Instance, PropInfo);
        }
        
        /// <summary>
        /// Running Provider's class constructor here makes its static setup complete before the
        /// first StreamWriter is created.
        /// </summary>
        static StreamWriter() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Provider).TypeHandle);
        }
        
        public StreamWriter(TStream Stream, int BufSize) : 
                base(Stream, BufSize) {
        }
    }
}
