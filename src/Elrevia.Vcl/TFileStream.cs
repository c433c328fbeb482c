/*
 * Opens a file for the stream from a numeric mode, turning the create flag, access bits and share
 * bits into FileStream arguments. Open failures are reported as EFCreateError or EFOpenError, with
 * the original exception kept as the inner one.
 */
using System;
using System.IO;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl {
    /// <summary>A stream over a file (Classes.TFileStream); Mode is fmCreate or an fmOpen* value with an fmShare* value.</summary>
    [TUnitName("Elrevia.Vcl.Classes")]
    public class TFileStream : TStream {
        readonly FileStream FHandle;
        public readonly string FileName;

        public TFileStream(string AFileName, int Mode) {
            FileName = AFileName;
            try {
                // Create mode makes or truncates the file for reading and writing while others may
                // only read it.
                if ((Mode & Classes.fmCreate) == Classes.fmCreate)
                    FHandle = new FileStream(AFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                else {
                    // The low two bits pick the access; any value other than write or read-write
                    // opens read-only.
                    FileAccess access = (Mode & 3) == SysUtils.fmOpenWrite ? FileAccess.Write : (Mode & 3) == SysUtils.fmOpenReadWrite ? FileAccess.ReadWrite : FileAccess.Read;
                    int share = Mode & 0xF0;
                    // Bits 0xF0 pick the sharing; a value that matches none of the three deny
                    // modes shares both reading and writing.
                    FileShare fs = share == SysUtils.fmShareExclusive ? FileShare.None : share == SysUtils.fmShareDenyWrite ? FileShare.Read
                        : share == SysUtils.fmShareDenyRead ? FileShare.Write : FileShare.ReadWrite;
                    FHandle = new FileStream(AFileName, FileMode.Open, access, fs);
                }
            } catch (IOException e) {
                if ((Mode & Classes.fmCreate) == Classes.fmCreate) throw new EFCreateError(SysUtils.Format(Consts.SFCreateError, new object[] { AFileName }), e);
                throw new EFOpenError(SysUtils.Format(Consts.SFOpenError, new object[] { AFileName }), e);
            } catch (UnauthorizedAccessException e) {
                // Access denial is reported as an open error even in create mode.
                throw new EFOpenError(SysUtils.Format(Consts.SFOpenError, new object[] { AFileName }), e);
            }
        }

        public TFileStream(string AFileName, ushort Mode) : this(AFileName, (int)Mode) { }

        public FileStream Handle { get { return FHandle; } }

        public override int Read(byte[] Buffer, int Offset, int Count) { return FHandle.Read(Buffer, Offset, Count); }
        /// <summary>
        /// FileStream.Write returns nothing, so the full Count is reported as written.
        /// </summary>
        public override int Write(byte[] Buffer, int Offset, int Count) { FHandle.Write(Buffer, Offset, Count); return Count; }
        public override long Seek(long Offset, TSeekOrigin Origin) { return FHandle.Seek(Offset, (SeekOrigin)Origin); }
        public override void SetSize(long NewSize) { FHandle.SetLength(NewSize); }
        public override void Dispose() { FHandle.Dispose(); }
    }
}
