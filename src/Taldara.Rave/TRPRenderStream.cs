/*
 * Turns the converter's text into bytes on the active stream. Print writes one byte per character,
 * PrintLn adds CR LF, and the F variants run SysUtils.Format first. Every writer returns without
 * writing while ActiveStream is null, so nothing is written until InitFileStream or a caller sets
 * a stream. dd is the class record whose factory call builds TRPRenderStream instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using SysUtils = Elrevia.Vcl.Units.SysUtils;

namespace Taldara.Rave
{
    /// <summary>
    /// Base of the renderers that write a file (unit RpRender): the converter's drawing calls
    /// become text written to ActiveStream, one byte a character (Latin-1), so byte offsets can
    /// be counted (the PDF cross-reference table rests on that).
    /// </summary>
    [TUnitName("Taldara.Rave.RpRender")]
    public partial class TRPRenderStream : TRPRender
    {
        /// <summary>
        /// Shared with InitFileStream and FreeFileStream: it is either the output file this
        /// renderer opened or a stream a caller assigned through ActiveStream.
        /// </summary>
        protected internal TStream FActiveStream;

        [CLSCompliant(false), ComVisible(false)]
        public class dd : TRPRender.fb
        {
            public static dd sn;

            public dd()
            {
                FInstanceTypeHandle = typeof(TRPRenderStream).TypeHandle;
                FClassParent = TRPRender.fb.va;
            }

            static dd()
            {
                sn = new dd();
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
                // The factory entry forwards to the virtual CreateRenderer, so a derived record
                // can override that one method to build its own renderer type.
                return CreateRenderer(AOwner);
            }

            public virtual object CreateRenderer(Component AOwner)
            {
                return new TRPRenderStream(AOwner);
            }
        }

        public TRPRenderStream(Component AOwner) : base(AOwner)
        {
        }

        protected internal void Print(string Value)
        {
            // Empty text and a missing stream are both silent no-ops.
            if (string.IsNullOrEmpty(Value) || FActiveStream == null)
                return;
            byte[] Bytes = new byte[Value.Length];
            for (int I = 0; I < Value.Length; I++)
                Bytes[I] = (byte)(Value[I] < 256 ? Value[I] : '?');
            FActiveStream.WriteBuffer(Bytes, Bytes.Length);
        }

        protected internal void PrintLn(string Value)
        {
            Print(Value);
            // Lines always end with CR LF, two bytes, on any platform.
            Print("\r\n");
        }

        protected internal virtual void PrintF([In] string AData, [In] params object[] AArgs)
        {
            // Formatting runs before the byte conversion, so formatted arguments are held to
            // Latin-1 as well.
            Print(SysUtils.Format(AData, AArgs));
        }

        protected internal virtual void PrintLnF([In] string AData, [In] params object[] AArgs)
        {
            PrintLn(SysUtils.Format(AData, AArgs));
        }

        [Browsable(false)]
        public TStream ActiveStream
        {
            get { return FActiveStream; }
            // Assigning this leaves FOutputStream alone, so FreeFileStream never frees a stream
            // set here, and a file InitFileStream opened stays open until FreeFileStream runs.
            set { FActiveStream = value; }
        }
    }
}
