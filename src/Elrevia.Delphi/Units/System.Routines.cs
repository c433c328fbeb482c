using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using Elrevia.Delphi;

namespace Elrevia.Delphi.Units
{
    /// <summary>The System unit's routines that the parts call beside those of System.cs.</summary>
    public sealed partial class System
    {
        /// <summary>The exception being handled; the compiled handlers set it on entry and clear it on exit.</summary>
        [ThreadStatic]
        public static object __n27183e02080b4dd4d85181a9;
        [ThreadStatic]
        internal static int InOutRes;
        internal static Hashtable ClassMetas = new Hashtable();
        internal static bool ProcessExitHooked;

        public static object ExceptionObject
        {
            get { return __n27183e02080b4dd4d85181a9; }
            set { __n27183e02080b4dd4d85181a9 = value; }
        }

        public static Exception LastException
        {
            get { return __n27183e02080b4dd4d85181a9 as Exception; }
            set { __n27183e02080b4dd4d85181a9 = value; }
        }

        public static object ExceptObject()
        {
            return __n27183e02080b4dd4d85181a9;
        }

        // ---- strings (1-based positions) ----

        /// <summary>The 1-based position of the first SubStr in S; 0 when absent or when either is empty.</summary>
        public static int Pos(string SubStr, string S)
        {
            if (string.IsNullOrEmpty(SubStr) || string.IsNullOrEmpty(S))
            {
                return 0;
            }
            return S.IndexOf(SubStr, StringComparison.Ordinal) + 1;
        }

        public static int Length(string S)
        {
            return _Length(S);
        }

        public static int StrComp(string L, string R)
        {
            return _Compare(L, R);
        }

        public static int Compare(string L, string R)
        {
            return _Compare(L, R);
        }

        public static int __n5c13c701d68c16d38d30a747(string L, string R)
        {
            return _Compare(L, R);
        }

        public static string __n96faef23f3f411bd0cf79c45(string S, int Index1, int Count)
        {
            return Copy(S, Index1, Count);
        }

        /// <summary>Inserts Source before the 1-based Index of S; an Index below 1 inserts at the start, one past the end appends.</summary>
        public static void Insert(string Source, ref string S, int Index)
        {
            if (string.IsNullOrEmpty(Source))
            {
                return;
            }
            string dest = S ?? "";
            if (Index < 1)
            {
                Index = 1;
            }
            if (Index > dest.Length + 1)
            {
                Index = dest.Length + 1;
            }
            S = dest.Insert(Index - 1, Source);
        }

        public static void __n82cadd7a30a501b551c24b94(string Source, ref string S, int Index)
        {
            Insert(Source, ref S, Index);
        }

        /// <summary>Removes Count characters from the 1-based Index of S; an Index outside S removes nothing, Count is cut at the end.</summary>
        public static void Delete(ref string S, int Index, int Count)
        {
            int length = _Length(S);
            if (Index < 1 || Index > length || Count <= 0)
            {
                return;
            }
            if (Count > length - Index + 1)
            {
                Count = length - Index + 1;
            }
            S = S.Remove(Index - 1, Count);
        }

        public static void __n69a0037439630d3c9fbaef53(ref string S, int Index, int Count)
        {
            Delete(ref S, Index, Count);
        }

        /// <summary>Sets the character at the 0-based Index of S.</summary>
        public static void __ncafe2d68e7e29d260da0ace1(ref string S, int Index, char Ch)
        {
            StringBuilder builder = new StringBuilder(S ?? "");
            builder[Index] = Ch;
            S = builder.ToString();
        }

        public static string __n52585a4b315c98648166f32b(char Ch)
        {
            return _CharToStr(Ch);
        }

        /// <summary>The characters of A from Start, at most Count of them, ending at the first #0.</summary>
        public static string ArrayToString(char[] A, int Start, int Count)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = Start; A != null && i < A.Length && i < Start + Count && A[i] != '\0'; i++)
            {
                builder.Append(A[i]);
            }
            return builder.ToString();
        }

        /// <summary>The AnsiChar routines.</summary>
        public static class Ansi
        {
            public static string Chr(int Ord)
            {
                return AnsiEncoding.GetString(new byte[] { (byte)Ord });
            }
        }

        // ---- bytes and short strings ----

        public static byte[] BytesOf(string S)
        {
            return AnsiEncoding.GetBytes(S ?? "");
        }

        public static string StringOf(byte[] Bytes)
        {
            return Bytes == null ? "" : AnsiEncoding.GetString(Bytes);
        }

        public static string Let(byte[] Bytes)
        {
            return StringOf(Bytes);
        }

        public static byte[] WideBytesOf(string S)
        {
            return Encoding.Unicode.GetBytes(S ?? "");
        }

        public static string WideStringOf(byte[] Bytes)
        {
            return Bytes == null ? "" : Encoding.Unicode.GetString(Bytes);
        }

        public static byte[] WideStringToAnsi(string S)
        {
            return BytesOf(S);
        }

        /// <summary>A ShortString (length byte, then the characters) as a string.</summary>
        public static string __n433a4fb8f6cf7cb9320e9275(byte[] ShortString)
        {
            if (ShortString == null || ShortString.Length == 0)
            {
                return "";
            }
            return AnsiEncoding.GetString(ShortString, 1, Math.Min(ShortString[0], ShortString.Length - 1));
        }

        public static string __n433a4fb8f6cf7cb9320e9275(string S)
        {
            return S ?? "";
        }

        public static string __nfec5edf5bb838e1b1db4365e(byte[] ShortString, string AFormat, IFormatProvider AProvider)
        {
            return __n433a4fb8f6cf7cb9320e9275(ShortString);
        }

        /// <summary>Stores S in the ShortString Dest, cut to MaxLen characters.</summary>
        public static void __nf957b88e6f47dace8bdf982e(ref byte[] Dest, int MaxLen, string S)
        {
            byte[] bytes = BytesOf(S);
            int length = Math.Min(Math.Min(bytes.Length, MaxLen), 255);
            if (Dest == null || Dest.Length < length + 1)
            {
                Dest = new byte[MaxLen + 1];
            }
            Dest[0] = (byte)length;
            Array.Copy(bytes, 0, Dest, 1, length);
        }

        /// <summary>Copies the ShortString Source into Dest, cut to MaxLen characters.</summary>
        public static void __n11de0bb93e63e39de11bec31(ref byte[] Dest, byte[] Source, int MaxLen)
        {
            __nf957b88e6f47dace8bdf982e(ref Dest, MaxLen, __n433a4fb8f6cf7cb9320e9275(Source));
        }

        /// <summary>A set value moved between set types: bits from SrcLow re-based to DstLow, cut to DstSize bytes.</summary>
        public static ulong ConvertSet(ulong Value, int SrcSize, int SrcLow, int DstSize, int DstLow)
        {
            int shift = SrcLow - DstLow;
            ulong result = shift >= 0 ? Value << shift : Value >> -shift;
            return DstSize >= 8 ? result : result & ((1UL << (DstSize * 8)) - 1);
        }

        public static ulong __n6ffda8d2dab056e496fa4ef9(ulong Value, int SrcSize, int SrcLow, int DstSize, int DstLow)
        {
            return ConvertSet(Value, SrcSize, SrcLow, DstSize, DstLow);
        }

        /// <summary>An 80-bit extended (8 mantissa bytes with the integer bit, then sign and exponent) as a double.</summary>
        public static double ExtendedAsBytesToDouble(byte[] Bytes)
        {
            ulong mantissa = BitConverter.ToUInt64(Bytes, 0);
            int exponent = BitConverter.ToUInt16(Bytes, 8);
            double sign = (exponent & 0x8000) != 0 ? -1.0 : 1.0;
            exponent &= 0x7FFF;
            if (exponent == 0x7FFF)
            {
                return (mantissa << 1) == 0 ? sign * double.PositiveInfinity : double.NaN;
            }
            // The power of two is applied in two halves so that neither factor underflows on its own.
            int scale = exponent - 16383 - 63;
            return sign * (double)mantissa * Math.Pow(2, scale / 2) * Math.Pow(2, scale - scale / 2);
        }

        public static byte[] DoubleToExtendedAsBytes(double Value)
        {
            long bits = BitConverter.DoubleToInt64Bits(Value);
            int sign = bits < 0 ? 0x8000 : 0;
            int exponent = (int)((bits >> 52) & 0x7FF);
            ulong fraction = (ulong)bits & 0xFFFFFFFFFFFFFUL;
            ulong mantissa = 0;
            int extExponent = 0;
            if (exponent == 0x7FF)
            {
                extExponent = 0x7FFF;
                mantissa = (1UL << 63) | (fraction << 11);
            }
            else if (exponent != 0 || fraction != 0)
            {
                if (exponent == 0)
                {
                    exponent = 1;
                    while ((fraction & (1UL << 52)) == 0)
                    {
                        fraction <<= 1;
                        exponent--;
                    }
                }
                extExponent = exponent - 1023 + 16383;
                mantissa = (1UL << 63) | ((fraction & 0xFFFFFFFFFFFFFUL) << 11);
            }
            byte[] result = new byte[10];
            BitConverter.GetBytes(mantissa).CopyTo(result, 0);
            BitConverter.GetBytes((ushort)(extExponent | sign)).CopyTo(result, 8);
            return result;
        }

        // ---- arithmetic ----

        public static double Sin(double X) { return Math.Sin(X); }
        public static double Cos(double X) { return Math.Cos(X); }
        public static double ArcTan(double X) { return Math.Atan(X); }
        public static double Sqrt(double X) { return Math.Sqrt(X); }

        public static double Frac(double X)
        {
            return X - Int(X);
        }

        public static long Trunc(double X)
        {
            return _Trunc(X);
        }

        public static long __nc995c433d07adee8dfab3c3e(double X)
        {
            return _Trunc(X);
        }

        /// <summary>Delphi's generator: RandSeed steps as RandSeed * $08088405 + 1; the result is 0 &lt;= n &lt; Range.</summary>
        public static int Random(int Range)
        {
            NextRandSeed();
            return (int)(((ulong)(uint)RandSeed * (ulong)(uint)Range) >> 32);
        }

        public static double Random()
        {
            NextRandSeed();
            return (uint)RandSeed / 4294967296.0;
        }

        internal static void NextRandSeed()
        {
            RandSeed = unchecked(RandSeed * 0x08088405 + 1);
        }

        public static void Randomize()
        {
            int seed = unchecked((int)DateTime.Now.Ticks);
            if (seed == LastRandSeed)
            {
                seed++;
            }
            LastRandSeed = seed;
            RandSeed = seed;
        }

        // ---- program ----

        /// <summary>The Index-th command-line argument; 0 is the program itself, and past the last one gives "".</summary>
        public static string ParamStr(int Index)
        {
            string[] args = Environment.GetCommandLineArgs();
            return Index >= 0 && Index < args.Length ? args[Index] : "";
        }

        /// <summary>Adds a unit's finalization; they run in reverse order when the process ends.</summary>
        public static void AddFinalizeHandler(_FinalizeHandler Handler)
        {
            lock (ClassMetas)
            {
                OnProcessExit = Handler + OnProcessExit;
                if (!ProcessExitHooked)
                {
                    ProcessExitHooked = true;
                    AppDomain.CurrentDomain.ProcessExit += delegate
                    {
                        _FinalizeHandler handlers = OnProcessExit;
                        OnProcessExit = null;
                        if (handlers != null)
                        {
                            handlers();
                        }
                    };
                }
            }
        }

        public static void __na72c6c8fc57917a5275fac75(_FinalizeHandler Handler)
        {
            AddFinalizeHandler(Handler);
        }

        /// <summary>Ends the program with ExitCode; the finalizations run on the way out.</summary>
        public static void Halt(int ExitCode = 0)
        {
            Environment.Exit(ExitCode);
        }

        /// <summary>Stops the current operation silently.</summary>
        public static void __n5880a6bf6dee6806f5c21eb9()
        {
            throw new OperationCanceledException();
        }

        // ---- resource strings ----

        /// <summary>The resource string ID ("Unit:Key") of AType's assembly; its key when the assembly carries no such resource.</summary>
        public static string LoadResString(Type AType, string ID)
        {
            string text = null;
            try
            {
                text = _GetResourceString(AType, ID);
            }
            catch (MissingManifestResourceException)
            {
            }
            if (text == null && ID != null)
            {
                text = ID.Substring(ID.IndexOf(':') + 1);
            }
            return text;
        }

        public static string LoadResourceString(Type AType, string ID)
        {
            return LoadResString(AType, ID);
        }

        public static string __n1ed976cf218efd4876055e6d(Type AType, string ID)
        {
            return LoadResString(AType, ID);
        }

        // ---- class references ----

        /// <summary>The class reference of Obj's class: its own nested metaclass when it has one.</summary>
        public static __na21253d601aa31a4612b438b GetMetaClass(object Obj)
        {
            if (Obj == null)
            {
                return null;
            }
            if (Obj is __na21253d601aa31a4612b438b)
            {
                return (__na21253d601aa31a4612b438b)Obj;
            }
            for (Type type = Obj.GetType(); type != null; type = type.BaseType)
            {
                __na21253d601aa31a4612b438b meta = FindClassMeta(type);
                if (meta != null)
                {
                    return meta;
                }
            }
            return GetMetaType(Obj.GetType().TypeHandle);
        }

        public static __na21253d601aa31a4612b438b __nef0726f7190bd53527b35cfc(object Obj)
        {
            return GetMetaClass(Obj);
        }

        public static __na21253d601aa31a4612b438b __since(object Obj)
        {
            return GetMetaClass(Obj);
        }

        /// <summary>
        /// The metaclass instance nested in AType that stands for AType: the one a static field of
        /// the nested class holds, or a new one; null when AType nests none.
        /// </summary>
        public static __na21253d601aa31a4612b438b FindClassMeta(Type AType)
        {
            lock (ClassMetas)
            {
                if (ClassMetas.Contains(AType))
                {
                    return ClassMetas[AType] as __na21253d601aa31a4612b438b;
                }
            }
            __na21253d601aa31a4612b438b found = null;
            foreach (Type nested in AType.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (found != null || nested.IsAbstract || nested.ContainsGenericParameters || !typeof(__na21253d601aa31a4612b438b).IsAssignableFrom(nested))
                {
                    continue;
                }
                try
                {
                    RuntimeHelpers.RunClassConstructor(nested.TypeHandle);
                    foreach (FieldInfo field in nested.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        __na21253d601aa31a4612b438b meta = field.GetValue(null) as __na21253d601aa31a4612b438b;
                        if (meta != null && meta.InstanceType == AType)
                        {
                            found = meta;
                            break;
                        }
                    }
                    ConstructorInfo ctor = found == null ? nested.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) : null;
                    if (ctor != null)
                    {
                        __na21253d601aa31a4612b438b meta = (__na21253d601aa31a4612b438b)ctor.Invoke(null);
                        if (meta.InstanceType == AType)
                        {
                            found = meta;
                        }
                    }
                }
                catch (TypeInitializationException)
                {
                }
                catch (TargetInvocationException)
                {
                }
            }
            lock (ClassMetas)
            {
                ClassMetas[AType] = found;
            }
            return found;
        }
    }
}
