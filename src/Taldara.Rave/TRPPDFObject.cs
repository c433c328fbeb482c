using System;
using Elrevia.Delphi;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    /// <summary>
    /// Base of the PDF objects of the PDF renderer (unit RpRenderPDF): an object number and a
    /// buffer (DataStream) that InitData fills with the object's text for the renderer to copy
    /// into the document.
    /// </summary>
    [TUnitName("Taldara.Rave.RpRenderPDF")]
    public class TRPPDFObject : IDisposable
    {
        protected internal TRvRenderPDF FRvRenderPDF;
        protected internal TMemoryStream FDataStream;
        protected internal int FID;
        protected internal bool Disposed_;

        public TRPPDFObject(object AOwner)
        {
            FRvRenderPDF = AOwner as TRvRenderPDF;
            FDataStream = new TMemoryStream();
        }

        /// <summary>Writes the object into DataStream; each object type writes its own dictionary.</summary>
        protected internal virtual void InitData()
        {
        }

        public int GetID()
        {
            return FID;
        }

        public void SetID(int Value)
        {
            FID = Value;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FDataStream.Free();
                Disposed_ = true;
            }
        }

        public void Free()
        {
            Dispose();
        }

        public TRvRenderPDF RvRenderPDF
        {
            get { return FRvRenderPDF; }
        }

        public TMemoryStream DataStream
        {
            get { return FDataStream; }
        }
    }
}
