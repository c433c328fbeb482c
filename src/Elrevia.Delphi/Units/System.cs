/*
 * Runtime helpers for a Pascal-style System unit: per-assembly resource strings, Val-style integer
 * parsing with 1-based error positions, 1-based string functions, byte-backed sets and a cache
 * from type handles to b objects. The static constructor fills MonthDays, resets globals and then
 * calls ClassInit, so AnsiEncoding and LMainThread are set before any helper runs. The
 * ResourceManagers and MetaTypeMap tables are never changed in place. Each addition clones the
 * table, adds to the clone only if the key is absent and then reassigns the field, so the first
 * stored value for a key is kept.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using Elrevia.Delphi;

namespace Elrevia.Delphi.Units
{
    public sealed partial class System
    {
        public static Encoding AnsiEncoding;
        /// <summary>
        /// Two rows of twelve month lengths; the rows differ only at index 1, which is 28 in row 0
        /// and 29 in row 1.
        /// </summary>
        public static readonly ushort[][] MonthDays;
        [TResourceKeyString]
        public const string SInvalidFormatString = "Elrevia.Delphi.System:SInvalidFormatString";

        static System()
        {
            ushort[][] numArray2 = new ushort[2][];
            ushort[] numArray3 = new ushort[12];
            numArray3[0] = 0x1f;
            numArray3[1] = 0x1c;
            numArray3[2] = 0x1f;
            numArray3[3] = 30;
            numArray3[4] = 0x1f;
            numArray3[5] = 30;
            numArray3[6] = 0x1f;
            numArray3[7] = 0x1f;
            numArray3[8] = 30;
            numArray3[9] = 0x1f;
            numArray3[10] = 30;
            numArray3[11] = 0x1f;
            numArray2[0] = numArray3;
            ushort[] numArray4 = new ushort[12];
            numArray4[0] = 0x1f;
            numArray4[1] = 0x1d;
            numArray4[2] = 0x1f;
            numArray4[3] = 30;
            numArray4[4] = 0x1f;
            numArray4[5] = 30;
            numArray4[6] = 0x1f;
            numArray4[7] = 0x1f;
            numArray4[8] = 30;
            numArray4[9] = 0x1f;
            numArray4[10] = 30;
            numArray4[11] = 0x1f;
            numArray2[1] = numArray4;
            MonthDays = numArray2;
            RandSeed = 0;
            TraditionalClassNames = false;
            ProxySystemSupport = null;
            // LastRandSeed starts at -1 while RandSeed starts at 0, so the two differ from the
            // outset.
            LastRandSeed = -1;
            ClassInit();
        }

        /// <summary>
        /// Looks up ID in the "_ResourceStrings" resources of the assembly that declares AType. It
        /// creates one ResourceManager per assembly and caches it. A missing key gives null, as
        /// ResourceManager.GetString does.
        /// </summary>
        public static string _GetResourceString(Type AType, string ID)
        {
            if (ResourceManagers == null)
            {
                // The locale override hook runs only on the first call, before the table exists; a
                // SecurityException from it is caught and lookup continues.
                if (VCLInitLocaleOverride != null)
                {
                    try
                    {
                        VCLInitLocaleOverride();
                    }
                    catch (global::System.Security.SecurityException exception)
                    {
                        bi = exception;
                        bi = null;
                    }
                }
                ResourceManagers = new Hashtable();
            }
            ResourceManager resourceManager = null;
            Assembly assembly = AType.Assembly;
            resourceManager = ResourceManagers[assembly] as ResourceManager;
            if (resourceManager == null)
            {
                resourceManager = new ResourceManager("_ResourceStrings", assembly);
                // The new manager goes into a clone that then replaces the field, so the table
                // other code holds is never modified; if the clone already has this assembly, that
                // entry stays and this call still uses its own manager.
                Hashtable hashtable = ResourceManagers.Clone() as Hashtable;
                if (!hashtable.Contains(assembly))
                {
                    hashtable.Add(assembly, resourceManager);
                }
                ResourceManagers = hashtable;
            }
            string str = resourceManager.GetString(ID);
            return str;
        }

        /// <summary>
        /// Truncates toward zero through Int and then converts; NaN or a value outside the long
        /// range makes Convert.ToInt64 throw OverflowException.
        /// </summary>
        public static long _Trunc(double AValue)
        {
            long num1 = Convert.ToInt64(Elrevia.Delphi.Units.System.Int(AValue));
            return num1;
        }

        /// <summary>
        /// Drops the fraction toward zero: 2.7 gives 2 and -2.7 gives -2. Zero and NaN take the
        /// Ceiling branch and come back unchanged.
        /// </summary>
        public static double Int(double AValue)
        {
            double num1;
            if (AValue > 0f)
            {
                num1 = Math.Floor(AValue);
            }
            else
            {
                num1 = Math.Ceiling(AValue);
            }
            return num1;
        }

        public static char UpCase(char Ch)
        {
            char ch1 = Char.ToUpper(Ch);
            return ch1;
        }

        /// <summary>
        /// Parses s in the manner of Pascal Val. Positions are 1-based. On success Code is 0;
        /// otherwise Code is the position of the first character not used, or one past the end when
        /// no digit was found. Accepted forms are leading spaces, an optional sign, and decimal
        /// digits or hex after "$", "x", "X", "0x" or "0X". For example, "  -12a" returns -12 with
        /// Code 6, and "$FF" returns 255 with Code 0.
        /// </summary>
        internal static long ValInt64Cvt(string s, ref int Code, long MinValue, long MaxValue, int MaxHexLen)
        {
            int num1 = 1;
            long num2 = 0L;
            int length = s?.Length ?? 0;
            if (length <= 0)
            {
                // A null or empty string yields 0 with Code 1.
                Code = num1;
            }
            else
            {
                while ((num1 <= length) && (s[num1 - 1] == ' '))
                {
                    num1++;
                }
                int num6 = 0;
                int num3 = 0;
                if (num1 > length)
                {
                    Code = num1;
                }
                else
                {
                    if (s[num1 - 1] == '-')
                    {
                        num3 = 1;
                        num1++;
                    }
                    else if (s[num1 - 1] == '+')
                    {
                        num1++;
                    }
                    bool flag2 = true;
                    bool flag3 = false;
                    if (num1 > length)
                    {
                        Code = num1;
                    }
                    else
                    {
                        switch (s[num1 - 1])
                        {
                            case '$':
                            case 'X':
                            case 'x':
                                flag3 = true;
                                num1++;
                                break;

                            case '0':
                                // A leading 0 counts as a hex prefix only when an x or X follows
                                // it; otherwise it stays as an ordinary decimal digit.
                                flag3 = (num1 < length) && ((s[(num1 + 1) - 1] == 'X') || (s[(num1 + 1) - 1] == 'x'));
                                if (flag3)
                                {
                                    num1 += 2;
                                }
                                break;
                        }
                        if (num1 > length)
                        {
                            Code = num1;
                        }
                        else
                        {
                            if (flag3)
                            {
                                // num4 marks where the hex digits start, so the loop can stop
                                // after MaxHexLen digits; extra digits stay unread and give a
                                // nonzero Code.
                                int num4 = num1;
                                if (num1 <= length)
                                {
                                    do
                                    {
                                        char ch1 = s[num1 - 1];
                                        if (((uint) (ch1 - 48)) < 10)
                                        {
                                            num6 = s[num1 - 1] - 48;
                                        }
                                        else if (((uint) (ch1 - 0x41)) < 6)
                                        {
                                            num6 = s[num1 - 1] - 55;
                                        }
                                        else
                                        {
                                            if (((uint) (ch1 - 0x61)) >= 6)
                                            {
                                                break;
                                            }
                                            num6 = s[num1 - 1] - 87;
                                        }
                                        // Each hex digit shifts in four bits; a result beyond
                                        // MaxValue is wrapped into the signed range. With 32-bit
                                        // bounds, "$FFFFFFFF" wraps to -1.
                                        num2 = (num2 << 4) + num6;
                                        if (num2 > MaxValue)
                                        {
                                            num2 = (MinValue - (MaxValue - num2)) - 1L;
                                        }
                                        if (num2 < MinValue)
                                        {
                                            num2 = (MaxValue - (MinValue - num2)) + 1L;
                                        }
                                        num1++;
                                        if ((num1 - num4) >= MaxHexLen)
                                        {
                                            break;
                                        }
                                        flag2 = false;
                                    }
                                    while (num1 <= length);
                                }
                                // For hex the sign is applied after all digits; MinValue is left
                                // as is because its negation does not fit.
                                if (num3 != 0)
                                {
                                    num2 = (num2 == MinValue) ? num2 : -num2;
                                }
                            }
                            else
                            {
                                if (num1 <= length)
                                {
                                    do
                                    {
                                        if (((uint) (s[num1 - 1] - '0')) >= 10)
                                        {
                                            break;
                                        }
                                        num6 = s[num1 - 1] - '0';
                                        long num7 = 0L;
                                        // Negative decimals are built by subtracting each digit,
                                        // so MinValue can be reached without first passing through
                                        // a positive value that does not fit. A product that moves
                                        // the wrong way means the long overflowed, and parsing
                                        // stops there.
                                        if (num3 != 0)
                                        {
                                            num7 = (num2 * 10L) - num6;
                                            if (num7 > num2)
                                            {
                                                break;
                                            }
                                            num2 = num7;
                                        }
                                        else
                                        {
                                            num7 = (num2 * 10L) + num6;
                                            if (num7 < num2)
                                            {
                                                break;
                                            }
                                            num2 = num7;
                                        }
                                        // Leaving the range wraps the value and stops. With 32-bit
                                        // bounds "2147483648" wraps to -2147483648 at position 10;
                                        // the sign check below then steps back to 9, so Code is 9.
                                        if (num2 > MaxValue)
                                        {
                                            num2 = (MinValue - (MaxValue - num2)) - 1L;
                                            break;
                                        }
                                        if (num2 < MinValue)
                                        {
                                            num2 = (MaxValue - (MinValue - num2)) + 1L;
                                            break;
                                        }
                                        num1++;
                                        flag2 = false;
                                    }
                                    while (num1 <= length);
                                }
                                // A nonzero result whose sign disagrees with the sign read shows
                                // that the value wrapped, so the reported position moves back one
                                // character.
                                if ((num2 != 0L) && ((num3 != 0) != (num2 < 0L)))
                                {
                                    num1--;
                                }
                            }
                            // Code is 0 only when every character was consumed and at least one
                            // digit was read.
                            if ((num1 <= length) || flag2)
                            {
                                Code = num1;
                            }
                            else
                            {
                                Code = 0;
                            }
                        }
                    }
                }
            }
            return num2;
        }

        /// <summary>
        /// Val for 32-bit integers: passes Int32 bounds and an 8-digit hex limit, then casts the
        /// result, which always fits.
        /// </summary>
        public static int ValInt32Cvt(string s, ref int code)
        {
            int num1 = (int) ValInt64Cvt(s, ref code, -2147483648L, 2147483647L, 8);
            return num1;
        }

        /// <summary>
        /// A count of 0 gives an empty string; a negative count makes the string constructor throw.
        /// </summary>
        public static string StringOfChar(char ch, int Count)
        {
            string text1 = new string(ch, Count);
            return text1;
        }

        internal static void InitMetaTypeMap()
        {
            if (MetaTypeMap == null)
            {
                MetaTypeMap = new Hashtable();
            }
        }

        /// <summary>
        /// Expects MetaTypeMap to exist already; GetMetaType calls InitMetaTypeMap before it
        /// reaches this method.
        /// </summary>
        internal static void AddtoMetaTypeMap(RuntimeTypeHandle ATypeHandle, object AClass)
        {
            Hashtable hashtable = MetaTypeMap.Clone() as Hashtable;
            if (!hashtable.Contains(ATypeHandle))
            {
                hashtable.Add(ATypeHandle, AClass);
            }
            MetaTypeMap = hashtable;
        }

        public static b GetMetaType(RuntimeTypeHandle ATypeHandle)
        {
            InitMetaTypeMap();
            b b1 = MetaTypeMap[ATypeHandle] as b;
            if (b1 == null)
            {
                Type type1;
                Type type2 = Type.GetTypeFromHandle(ATypeHandle);
                type1 = type2;
                if (!type1.IsSubclassOf(typeof(b)))
                {
                    type1 = type1.GetNestedType("@Meta" + type1.Name, BindingFlags.Public | BindingFlags.NonPublic);
                }
                if (type1 != null)
                {
                    b1 = type1.GetField("@Instance").GetValue(null) as b;
                }
                else
                {
                    // With no nested meta type, the base type's b object is found recursively. A
                    // new object of the same runtime type is then built with its parameterless
                    // constructor and pointed at this handle. The recursion stops at a type with
                    // no base type.
                    type1 = type2.BaseType;
                    if (type1 != null)
                    {
                        b b2 = GetMetaType(type1.TypeHandle);
                        type1 = b2.GetType();
                        if (type1.IsSubclassOf(typeof(b)))
                        {
                            ConstructorInfo info1 = type1.GetConstructor(Type.EmptyTypes);
                            if (info1 != null)
                            {
                                b1 = info1.Invoke(null) as b;
                                b1.SetInstanceType(ATypeHandle);
                            }
                        }
                    }
                    // If nothing could be built, for example when the base's b type has no
                    // parameterless constructor, a plain b is created for the handle.
                    if (b1 == null)
                    {
                        b1 = new b(ATypeHandle);
                    }
                }
                AddtoMetaTypeMap(ATypeHandle, b1);
            }
            return b1;
        }

        /// <summary>
        /// Returns null for null, the object itself when it is already a b, and otherwise the
        /// cached b for its runtime type.
        /// </summary>
        public static b TObject(object Obj)
        {
            b b1;
            if (Obj == null)
            {
                b1 = null;
            }
            else if (Obj is b)
            {
                b1 = Obj as b;
            }
            else
            {
                b1 = GetMetaType(Type.GetTypeHandle(Obj));
            }
            return b1;
        }

        /// <summary>
        /// Reads element 0 of the public fields that reflection returns for the object's runtime
        /// type and unboxes it as int; a value of any other type throws InvalidCastException.
        /// </summary>
        public static int GetMessageID(object Obj)
        {
            FieldInfo info1 = Obj.GetType().GetFields()[0];
            int num1 = (int) info1.GetValue(Obj);
            return num1;
        }

        public static byte[] _NewByteSet(int Size)
        {
            int num1 = Size;
            if (Size < 0)
            {
                num1 = 0;
            }
            byte[] buffer1 = new byte[num1];
            return buffer1;
        }

        /// <summary>
        /// The set is bytes, with bit Elem%8 of byte Elem/8. Elem 10 sets mask 4 in byte 1.
        /// Elements outside 0 to Size*8-1 are ignored, and a null Dest is first allocated with Size
        /// bytes.
        /// </summary>
        public static void _SetElem(ref byte[] Dest, int Elem, int Size)
        {
            if (Dest == null)
            {
                Dest = _NewByteSet(Size);
            }
            if ((Elem >= 0) && (Elem < (Size << 3)))
            {
                Dest[Elem / 8] = (byte) (Dest[Elem / 8] | (1 << (Elem % 8)));
            }
        }

        /// <summary>
        /// Null counts as length 0, so callers can treat null like an empty string.
        /// </summary>
        public static int _Length(string Dest)
        {
            int num1 = 0;
            if (Dest != null)
            {
                num1 = Dest?.Length ?? 0;
            }
            return num1;
        }

        /// <summary>
        /// Compares ordinal char values one position at a time, with null treated as empty. When
        /// one string is a prefix of the other, the shorter one sorts first: "ab" against "abc"
        /// gives -1.
        /// </summary>
        public static int _Compare(string L, string R)
        {
            int num3;
            int num1 = Elrevia.Delphi.Units.System._Length(L);
            int num2 = Elrevia.Delphi.Units.System._Length(R);
            for (num3 = 1; (num3 <= num1) && (num3 <= num2); num3++)
            {
                char ch1 = L[num3 - 1];
                char ch2 = R[num3 - 1];
                if (ch1 != ch2)
                {
                    if (ch1 < ch2)
                    {
                        return -1;
                    }
                    return 1;
                }
            }
            if (num3 <= num1)
            {
                return 1;
            }
            if (num3 <= num2)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Pascal Copy with a 1-based Index1. An index of 0 or less starts at the first character,
        /// and Count is trimmed to what remains. Copy("hello", 4, 10) gives "lo". A non-positive
        /// Count, an empty or null S, or an index past the end gives "".
        /// </summary>
        public static string Copy(string S, int Index1, int Count)
        {
            int num2;
            string str = "";
            if (Count > 0)
            {
                int num1 = Elrevia.Delphi.Units.System._Length(S);
                if ((num1 > 0) && (Index1 <= num1))
                {
                    if (Index1 <= 0)
                    {
                        num2 = 0;
                    }
                    else
                    {
                        num2 = Index1 - 1;
                    }
                    if (Count > (num1 - num2))
                    {
                        Count = num1 - num2;
                    }
                    if (Count > 0)
                    {
                        str = S.Substring(num2, Count);
                    }
                }
            }
            return str;
        }

        public static string _CharToStr(char Val)
        {
            string text1 = new string(Val, 1);
            return text1;
        }

        /// <summary>
        /// When called from the static constructor, LMainThread records the thread that first
        /// initialized this class; AnsiEncoding takes the platform's default encoding.
        /// </summary>
        public static void ClassInit()
        {
            bh = new d();
            AnsiEncoding = Encoding.Default;
            LMainThread = Thread.CurrentThread;
        }

        public static int RandSeed;
        public static object bh;
        /// <summary>
        /// Each thread has its own bi; _GetResourceString stores a caught SecurityException here
        /// and then clears it.
        /// </summary>
        [ThreadStatic]
        public static object bi;
        public static TVCLFreeNotify VCLFreeNotify;
        public static TVCLGetClassName VCLGetClassName;
        public static TVCLInitLocaleOverride VCLInitLocaleOverride;
        public static bool TraditionalClassNames;
        public static IProxySystemSupport ProxySystemSupport;
        /// <summary>
        /// Keyed by Assembly, holding the ResourceManager that _GetResourceString uses for that
        /// assembly.
        /// </summary>
        internal static Hashtable ResourceManagers;
        internal static Thread LMainThread;
        internal static int LastRandSeed;
        /// <summary>
        /// Keyed by RuntimeTypeHandle, holding the b object that GetMetaType returned for that
        /// type.
        /// </summary>
        internal static Hashtable MetaTypeMap;
        internal static Hashtable MethodMaps;
        internal static _FinalizeHandler OnProcessExit;
    }
}
