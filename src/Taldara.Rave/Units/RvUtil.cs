using System;
using System.Globalization;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave;

namespace Taldara.Rave.Units
{
    /// <summary>
    /// The RvUtil unit: float comparisons within RaveDelta, rectangle helpers, list clearing and
    /// the small string helpers of the Rave object model.
    /// </summary>
    public sealed class RvUtil
    {
        public static bool FEQ(double A, double B) { return Math.Abs(A - B) < RvDefine.RaveDelta; }
        public static bool FNE(double A, double B) { return !FEQ(A, B); }
        public static bool FLT(double A, double B) { return A < B && !FEQ(A, B); }
        public static bool FGT(double A, double B) { return A > B && !FEQ(A, B); }
        public static bool FLE(double A, double B) { return A < B || FEQ(A, B); }
        public static bool FGE(double A, double B) { return A > B || FEQ(A, B); }
        public static double MinF(double A, double B) { return A < B ? A : B; }
        public static double MaxF(double A, double B) { return A > B ? A : B; }

        /// <summary>Colors pass unchanged; the designer's monochrome mode is not kept here.</summary>
        public static TColor ModColor(TColor Color) { return Color; }

        public static TRaveRect RaveRect(double Left, double Top, double Right, double Bottom)
        {
            TRaveRect Result;
            Result.Left = Left;
            Result.Top = Top;
            Result.Right = Right;
            Result.Bottom = Bottom;
            return Result;
        }

        public static bool PtInRaveRect(TRaveRect Rect, TRavePoint Point)
        {
            return FGE(Point.X, Rect.Left) && FLE(Point.X, Rect.Right) && FGE(Point.Y, Rect.Top) && FLE(Point.Y, Rect.Bottom);
        }

        public static bool IntersectRaveRect(ref TRaveRect IRect, TRaveRect Rect1, TRaveRect Rect2)
        {
            IRect = RaveRect(MaxF(Rect1.Left, Rect2.Left), MaxF(Rect1.Top, Rect2.Top), MinF(Rect1.Right, Rect2.Right), MinF(Rect1.Bottom, Rect2.Bottom));
            bool Result = FLT(IRect.Left, IRect.Right) && FLT(IRect.Top, IRect.Bottom);
            if (!Result)
            {
                IRect = RaveRect(0, 0, 0, 0);
            }
            return Result;
        }

        /// <summary>Frees every object of the list and empties it.</summary>
        public static void ClearObjectList(TList List)
        {
            if (List == null) return;
            for (int I = 0; I < List.Count; I++)
            {
                object Item = List[I];
                if (Item is IDisposable) ((IDisposable)Item).Dispose();
            }
            List.Clear();
        }

        /// <summary>Frees the objects held by the strings and empties the list.</summary>
        public static void ClearStringList(TStrings List)
        {
            if (List == null) return;
            for (int I = 0; I < List.Count; I++)
            {
                object Item = List.get_Objects(I);
                if (Item is IDisposable) ((IDisposable)Item).Dispose();
            }
            List.Clear();
        }

        public static void CopyList(TList Source, TList Dest)
        {
            Dest.Clear();
            for (int I = 0; I < Source.Count; I++) Dest.Add(Source[I]);
        }

        /// <summary>
        /// Cuts the first word off Value up to the first of the delimiter characters in Delims;
        /// Delim receives the delimiter found ("" at the end of Value).
        /// </summary>
        public static string CutWord(ref string Value, ref string Delim, string Delims)
        {
            Value = Value ?? "";
            int Pos = Value.IndexOfAny((Delims ?? "").ToCharArray());
            string Result;
            if (Pos < 0)
            {
                Result = Value;
                Value = "";
                Delim = "";
            }
            else
            {
                Result = Value.Substring(0, Pos);
                Delim = Value.Substring(Pos, 1);
                Value = Value.Substring(Pos + 1);
            }
            return Result.Trim();
        }

        /// <summary>CutWord for callers that keep the delimiter as a char ('\0' at the end of Value).</summary>
        public static string CutWord(ref string Value, ref char Delim, string Delims)
        {
            string D = "";
            string Result = CutWord(ref Value, ref D, Delims);
            Delim = D.Length > 0 ? D[0] : '\0';
            return Result;
        }

        public static bool SameStr(string S1, string S2)
        {
            return string.Equals(S1 ?? "", S2 ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Field names with spaces are written between join characters in data text.</summary>
        public static string AddJoinChars(string Value)
        {
            if (Value != null && Value.IndexOf(' ') >= 0 && !Value.StartsWith("`")) return "`" + Value + "`";
            return Value;
        }

        public static string StripJoinChars(string Value)
        {
            return (Value ?? "").Replace("`", "");
        }

        /// <summary>Keeps the characters a float can be read from (digits, sign, separators, exponent).</summary>
        public static string StripFloatStr(string Value)
        {
            var SB = new System.Text.StringBuilder();
            foreach (char Ch in Value ?? "")
            {
                if (char.IsDigit(Ch) || Ch == '-' || Ch == '+' || Ch == 'e' || Ch == 'E'
                    || Ch.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) SB.Append(Ch);
            }
            return SB.ToString();
        }

        public static double StrToFloatDef(string Value, double Default)
        {
            double Result;
            return double.TryParse(Value, NumberStyles.Float, CultureInfo.CurrentCulture, out Result) ? Result : Default;
        }

        public static string Flt2Str(double Value, byte Digits)
        {
            return Math.Round(Value, Digits).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Stops the report that Component takes part in: the project's running output is
        /// aborted; with no report running the failure is raised as a Rave error.
        /// </summary>
        public static void AbortReport(TRaveComponent Component)
        {
            TRaveProjectManager Project = Component == null ? null : Component.Project as TRaveProjectManager;
            if (Project != null && Project.BaseReport != null)
            {
                Project.BaseReport.Abort();
            }
            else
            {
                RvDefine.RaveError(RpDefine.Trans("Report aborted by ") + (Component == null ? "" : Component.Name));
            }
        }
    }
}
