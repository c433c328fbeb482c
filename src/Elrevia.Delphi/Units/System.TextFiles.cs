using System;
using System.IO;
using Elrevia.Delphi;

namespace Elrevia.Delphi.Units
{
    /// <summary>
    /// The System unit's text-file routines. As with {$I-}, a failed operation does not raise: it
    /// leaves its error code for IOResult (2 file not found, 3 path not found, 5 access denied,
    /// 100 read error, 101 write error, 102 file not assigned, 103 file not open, 104 not open for
    /// input, 105 not open for output). The compiled {$I+} check (__n59b97438...) raises it.
    /// </summary>
    public sealed partial class System
    {
        /// <summary>The error code of the last failed I/O operation, cleared by reading it.</summary>
        public static int IOResult()
        {
            int result = InOutRes;
            InOutRes = 0;
            return result;
        }

        internal static void SetInOutRes(int Code)
        {
            InOutRes = Code;
        }

        /// <summary>Raises the pending I/O error, if any, as an IOException.</summary>
        public static void __n59b97438b7f5db8dad1b3afd()
        {
            int code = IOResult();
            if (code != 0)
            {
                throw new IOException("I/O error " + code, code);
            }
        }

        /// <summary>Names the file F (created when null); backslashes are taken as the path separator.</summary>
        public static void AssignFile(ref Text F, string FileName)
        {
            if (F == null)
            {
                F = new Text();
            }
            F.CloseStreams();
            F.FileName = Path.DirectorySeparatorChar == '\\' ? FileName : (FileName ?? "").Replace('\\', Path.DirectorySeparatorChar);
        }

        public static void Assign(ref Text F, string FileName)
        {
            AssignFile(ref F, FileName);
        }

        public static void __na044272106ae1f054dd32890(ref Text F, string FileName)
        {
            AssignFile(ref F, FileName);
        }

        /// <summary>Opens F for reading.</summary>
        public static void Reset(Text F)
        {
            Open(F, FileMode.Open, 100);
        }

        /// <summary>Creates (or empties) F and opens it for writing.</summary>
        public static void Rewrite(Text F)
        {
            Open(F, FileMode.Create, 101);
        }

        public static void __n7dd30df0ee08fa2fa5829c2f(Text F)
        {
            Rewrite(F);
        }

        /// <summary>Opens the existing file F for writing at its end.</summary>
        public static void Append(Text F)
        {
            Open(F, FileMode.Append, 101);
        }

        public static void CloseFile(Text F)
        {
            if (F == null)
            {
                SetInOutRes(102);
            }
            else if (F.Reader == null && F.Writer == null)
            {
                SetInOutRes(103);
            }
            else
            {
                F.CloseStreams();
            }
        }

        public static void Close(Text F)
        {
            CloseFile(F);
        }

        public static void __nd73bff9837e11f3bfecdee3e(Text F)
        {
            CloseFile(F);
        }

        internal static void Open(Text F, FileMode Mode, int FailCode)
        {
            if (F == null || string.IsNullOrEmpty(F.FileName))
            {
                SetInOutRes(102);
                return;
            }
            F.CloseStreams();
            try
            {
                if (Mode == FileMode.Append && !File.Exists(F.FileName))
                {
                    throw new FileNotFoundException(null, F.FileName);
                }
                if (Mode == FileMode.Open)
                {
                    F.Reader = new StreamReader(new FileStream(F.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Text.FileEncoding);
                }
                else
                {
                    F.Writer = new StreamWriter(new FileStream(F.FileName, Mode, FileAccess.Write, FileShare.Read), Text.FileEncoding);
                }
            }
            catch (FileNotFoundException)
            {
                SetInOutRes(2);
            }
            catch (DirectoryNotFoundException)
            {
                SetInOutRes(3);
            }
            catch (UnauthorizedAccessException)
            {
                SetInOutRes(5);
            }
            catch (IOException)
            {
                SetInOutRes(FailCode);
            }
        }
    }
}
