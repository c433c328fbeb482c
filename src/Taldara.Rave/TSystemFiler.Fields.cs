using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>Where TSystemFiler keeps the generated report (memory, file or temporary file) and the settings it hands to the writer.</summary>
    public partial class TSystemFiler
    {
        protected internal static TSystemFiler.FilerClassRef st;
        protected internal bool Disposed_;
        protected internal TStrings FStatusText;
        protected internal TAccuracyMethod FAccuracyMethod;
        protected internal string FFileName;
        protected internal string FStatusFormat;
        protected internal TStreamMode FStreamMode;
        protected internal TStream FStream;
        protected internal bool FIgnoreRPTF;
    }
}
