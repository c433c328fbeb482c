using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The output file of a stream renderer: opened by PrintRender, closed when the document ends.</summary>
    public partial class TRPRenderStream
    {
        protected internal TStream FOutputStream;
        private bool OwnsOutputStream;

        /// <summary>Creates (or empties) the output file and makes it the active stream.</summary>
        protected internal void InitFileStream(string AFileName)
        {
            FreeFileStream();
            FOutputStream = new TFileStream(AFileName, Classes.fmCreate);
            OwnsOutputStream = true;
            FActiveStream = FOutputStream;
        }

        /// <summary>Closes a file InitFileStream opened; a stream the caller set stays open.</summary>
        protected internal void FreeFileStream()
        {
            if (OwnsOutputStream && FOutputStream != null)
            {
                if (FActiveStream == FOutputStream)
                    FActiveStream = null;
                FOutputStream.Free();
            }
            FOutputStream = null;
            OwnsOutputStream = false;
        }
    }
}
