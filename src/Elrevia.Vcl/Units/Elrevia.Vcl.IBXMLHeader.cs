/*
 * Declares three P/Invoke entry points into ibxml.dll, each taking status, statement and SQLDA
 * pointers, a da_version and a Tib_xmlda passed by reference, along with the flag, length and
 * error constants that go with them. The static constructor initializes four other units before
 * calling kh.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Units
{
    public sealed class IBXMLHeader
    {

        /// <summary>
        /// The flags are distinct powers of two, so they combine with bitwise OR; for example, 1 |
        /// 4 = 5 sets both the attribute and no-header bits.
        /// </summary>
        public const byte XMLDA_ATTRIBUTE_FLAG = 1;
        public const byte XMLDA_DISPLAY_NULL_FLAG = 2;
        public const byte XMLDA_NO_HEADER_FLAG = 4;

        public const byte MAXCHARSET_LENGTH = 32;

        public const byte SHORT_LEN = 7;
        public const byte LONG_LEN = 12;
        public const byte INT64_LEN = 21;
        public const byte QUAD_LEN = 19;
        public const byte FLOAT_LEN = 14;
        public const byte DOUBLE_LEN = 23;
        public const byte DATE_LEN = 11;
        public const byte DATETIME_LEN = 25;
        public const byte TIME_ONLY_LEN = 13;
        public const byte DATE_ONLY_LEN = 11;
        public const byte UNKNOWN_LEN = 20;

        /* Error numbers */
        public const sbyte ERR_NOT_ENOUGH_MEMORY = -1;
        /// <summary>
        /// Both error numbers are negative, which is why they are sbyte rather than byte.
        /// </summary>
        public const sbyte ERR_BUFFERSIZE_NOT_ENOUGH = -2;


        public const string IBXML_DLL = "ibxml.dll";
        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error read the native error after the call,
        /// and passing ib_xmlda by ref lets the native side write into the caller's struct.
        /// </summary>
        [DllImport(IBXML_DLL, EntryPoint = "isc_dsql_xml_fetch", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int _isc_dsql_xml_fetch(IntPtr status, IntPtr stmt, ushort da_version, IntPtr sqlda, ref Tib_xmlda ib_xmlda);

        [DllImport(IBXML_DLL, EntryPoint = "isc_dsql_xml_fetch_all", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int _isc_dsql_xml_fetch_all(IntPtr status, IntPtr stmt, ushort da_version, IntPtr sqlda, ref Tib_xmlda ib_xmlda);

        [DllImport(IBXML_DLL, EntryPoint = "isc_dsql_xml_buffer_fetch", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int _isc_dsql_xml_buffer_fetch(IntPtr status, IntPtr stmt, IntPtr buffer, int buffer_size, ushort da_version, IntPtr sqlda, ref Tib_xmlda ib_xmlda);

        /// <summary>
        /// Forces the System, IBExternals, IBHeader and Windows initializers in that order, then
        /// calls kh, whose body is empty.
        /// </summary>
        static IBXMLHeader()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBExternals).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBHeader).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Windows).TypeHandle);
            kh();
        }

        public static void kh()
        {
        }

        private static class UnitTypes
        {
            private static TVary TVary;
            private static Tib_xmlda Tib_xmlda;
            private static IntPtr PIB_XMLDA;
        }
    }
}
