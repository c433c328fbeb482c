// Stand-in for the kernel32.dll calls of the Windows unit (Elrevia.Vcl.Units.Windows) that the
// programs reach: file copy/move/attributes, file-time conversion, WinExec, ExitProcess,
// LoadLibrary and the millisecond tick count. The work is handed to System.IO and System.Diagnostics; a Windows path's
// backslashes are turned into the local separator. No Windows library can be loaded here, so
// LoadLibrary always reports failure (0).
using System;
using System.Diagnostics;
using System.IO;
using Elrevia.Delphi;

namespace Elrevia.Vcl.Units
{
    public sealed partial class Windows
    {
        static string LocalPath(string APath)
        {
            return Path.DirectorySeparatorChar == '\\' ? APath : (APath ?? "").Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>Milliseconds since the system started, wrapping like the Windows count.</summary>
        internal static partial uint GetTickCount()
        {
            return unchecked((uint)Environment.TickCount);
        }

        public static LongBool CopyFile(string lpExistingFileName, string lpNewFileName, LongBool bFailIfExists)
        {
            try
            {
                File.Copy(LocalPath(lpExistingFileName), LocalPath(lpNewFileName), !bFailIfExists);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return false;
            }
        }

        /// <summary>Moves a file or directory; false when the target exists or the source is missing.</summary>
        public static LongBool MoveFile(string lpExistingFileName, string lpNewFileName)
        {
            string source = LocalPath(lpExistingFileName), target = LocalPath(lpNewFileName);
            try
            {
                if (Directory.Exists(source))
                    Directory.Move(source, target);
                else
                    File.Move(source, target);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return false;
            }
        }

        /// <summary>The file's attribute bits; 0xFFFFFFFF (INVALID_FILE_ATTRIBUTES) when it does not exist.</summary>
        public static uint GetFileAttributes(string lpFileName)
        {
            string path = LocalPath(lpFileName);
            if (!File.Exists(path) && !Directory.Exists(path))
                return 0xFFFFFFFF;
            return (uint)File.GetAttributes(path);
        }

        public static LongBool SetFileAttributes(string lpFileName, uint dwFileAttributes)
        {
            try
            {
                File.SetAttributes(LocalPath(lpFileName), dwFileAttributes == 0 ? FileAttributes.Normal : (FileAttributes)dwFileAttributes);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return false;
            }
        }

        static long FileTime(_FILETIME AValue)
        {
            return (long)(((ulong)AValue.dwHighDateTime << 32) | AValue.dwLowDateTime);
        }

        static _FILETIME ToFileTime(long AValue)
        {
            _FILETIME result;
            result.dwLowDateTime = (uint)AValue;
            result.dwHighDateTime = (uint)(AValue >> 32);
            return result;
        }

        static readonly long FileTimeOrigin = new DateTime(1601, 1, 1).Ticks;

        /// <summary>The UTC file time lpFileTime as the local time of this machine.</summary>
        public static LongBool FileTimeToLocalFileTime(ref _FILETIME lpFileTime, out _FILETIME lpLocalFileTime)
        {
            DateTime local = DateTime.FromFileTimeUtc(FileTime(lpFileTime)).ToLocalTime();
            lpLocalFileTime = ToFileTime(local.Ticks - FileTimeOrigin);
            return true;
        }

        /// <summary>The local file time lpLocalFileTime as UTC.</summary>
        public static LongBool LocalFileTimeToFileTime(ref _FILETIME lpLocalFileTime, out _FILETIME lpFileTime)
        {
            DateTime local = new DateTime(FileTime(lpLocalFileTime) + FileTimeOrigin, DateTimeKind.Local);
            lpFileTime = ToFileTime(local.ToFileTimeUtc());
            return true;
        }

        /// <summary>Starts the command line's program; above 31 on success, 2 (file not found) when it cannot start.</summary>
        public static uint WinExec(string lpCmdLine, uint uCmdShow)
        {
            string line = (lpCmdLine ?? "").Trim(), file, args = "";
            if (line.StartsWith("\""))
            {
                int close = line.IndexOf('"', 1);
                file = close < 0 ? line.Substring(1) : line.Substring(1, close - 1);
                args = close < 0 ? "" : line.Substring(close + 1).Trim();
            }
            else
            {
                int space = line.IndexOf(' ');
                file = space < 0 ? line : line.Substring(0, space);
                args = space < 0 ? "" : line.Substring(space + 1).Trim();
            }
            try
            {
                Process.Start(new ProcessStartInfo(LocalPath(file), args) { UseShellExecute = false });
                return 33;
            }
            catch (Exception e) when (e is System.ComponentModel.Win32Exception || e is FileNotFoundException || e is InvalidOperationException)
            {
                return 2;
            }
        }

        public static void ExitProcess(uint uExitCode)
        {
            Environment.Exit((int)uExitCode);
        }

        public static IntPtr LoadLibrary(string lpLibFileName)
        {
            return IntPtr.Zero;
        }
    }
}
