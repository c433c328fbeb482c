using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>The state RvCsBars.cs's TRaveBaseBarCode works on and the encoder each barcode type picks.</summary>
    public abstract partial class TRaveBaseBarCode
    {
        protected internal TRPBarsBase FBarCode;
        protected internal TRaveFont FFont;
        protected internal bool FAutoSize;
        protected internal string FDataField;
        protected internal TRaveBaseDataView FDataView;
        protected internal string FOldText;
        protected internal TCanvas FCanvas;

        /// <summary>The encoder of the barcode type, made once by the constructor.</summary>
        protected internal abstract TRPBarsBase CreateBarCodeClass();
    }
}
