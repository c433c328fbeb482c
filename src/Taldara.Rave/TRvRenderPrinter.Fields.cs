using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The print-job settings of TRvRenderPrinter used when the report itself does not set them (IgnoreFileSettings).</summary>
    public partial class TRvRenderPrinter
    {
        protected internal int FPages;
        protected internal int FCopies = 1;
        protected internal bool FCollate;
        protected internal TDuplex FDuplex;
        protected internal bool FIgnoreFileSettings;
    }
}
