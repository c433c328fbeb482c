using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Vcl {
    /// <summary>What TReader and TWriter share (Classes.TFiler): the stream, the root and its owner, and the properties an object defines for itself.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public abstract class TFiler : IDisposable {
        protected internal TStream FStream;
        public Component Root;
        public Component LookupRoot;
        public MarshalByRefObject Ancestor;
        public bool IgnoreChildren;

        protected TFiler(TStream Stream, int BufSize) {
            FStream = Stream;
        }

        public TStream Stream { get { return FStream; } }

        public abstract void DefineProperty(string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData);
        public abstract void DefineBinaryProperty(string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData);

        public virtual void FlushBuffer() { }
        public virtual void Dispose() { FlushBuffer(); }
        public void Free() { TObjectHelper.Free(this); }
    }
}
