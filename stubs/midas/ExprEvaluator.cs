// Stand-in for midas.dll's filter-expression evaluation: runs the postfix expressions that
// TExprParser writes (see its op codes) against the records the managed cursor engine keeps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Elrevia.Vcl.Units;

namespace Elrevia.Vcl.Midas
{
	/// <summary>An expression of TExprParser, evaluated for one record at a time.</summary>
	internal class ExprEvaluator
	{
		/// <summary>
		/// Each call to Accepts decodes the program again from byte 2 on, with byte 1 holding the
		/// filter options. It runs the program on a stack of boxed values, where null stands for a
		/// blank field.
		/// </summary>
		readonly byte[] FProgram;
		readonly bool FCaseInsensitive;
		readonly bool FPartialCompare;

		public ExprEvaluator(byte[] Program)
		{
			FProgram = Program;
			TFilterOptions options = Program.Length > 1 ? (TFilterOptions)Program[1] : 0;
			FCaseInsensitive = (options & TFilterOptions.foCaseInsensitive) != 0;
			FPartialCompare = (options & TFilterOptions.foNoPartialCompare) == 0;
		}

		/// <summary>True when the expression holds for the record (an empty expression holds for all).</summary>
		public bool Accepts(DSBase Base, byte[] Record)
		{
			if (FProgram.Length <= 2) return true;
			object result = Evaluate(Base, Record);
			return result is bool && (bool)result;
		}

		static object FieldValue(DSBase Base, byte[] Record, int FieldNo)
		{
			DSFLDDesc desc = Base.FFields[FieldNo - 1];
			if (FieldValues.IsBlank(desc, Record)) return null;
			object value = FieldValues.Read(desc, Record, desc.iFldOffsInRec);
			if (desc.iFldType == DSIntf.fldBOOL) return (short)value != 0;
			return value;
		}

		object Evaluate(DSBase Base, byte[] Record)
		{
			Stack<object> stack = new Stack<object>();
			BinaryReader reader = new BinaryReader(new MemoryStream(FProgram, 2, FProgram.Length - 2), Encoding.UTF8);
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				byte op = reader.ReadByte();
				switch (op)
				{
					case TExprParser.opField:
						int fieldNo = reader.ReadInt32();
						reader.ReadString();
						stack.Push(FieldValue(Base, Record, fieldNo));
						break;
					case TExprParser.opConst:
						char tag = reader.ReadChar();
						if (tag == 'S') stack.Push(reader.ReadString());
						else if (tag == 'F') stack.Push(reader.ReadDouble());
						else stack.Push(reader.ReadBoolean());
						break;
					case TExprParser.opNull:
						stack.Push(null);
						break;
					case TExprParser.opNot:
						object v = stack.Pop();
						stack.Push(v == null ? null : (object)!(bool)v);
						break;
					case TExprParser.opNeg:
						object n = stack.Pop();
						stack.Push(n == null ? null : (object)(-Convert.ToDouble(n)));
						break;
					case TExprParser.opIsNull:
						stack.Push(stack.Pop() == null);
						break;
					case TExprParser.opIsNotNull:
						stack.Push(stack.Pop() != null);
						break;
					case TExprParser.opIn:
						int count = reader.ReadInt32();
						object[] items = new object[count];
						for (int i = count - 1; i >= 0; i--) items[i] = stack.Pop();
						object item = stack.Pop();
						bool found = false;
						foreach (object candidate in items) if (item != null && candidate != null && Compare(item, candidate, false) == 0) found = true;
						stack.Push(found);
						break;
					case TExprParser.opFunc:
						string name = reader.ReadString();
						int argc = reader.ReadByte();
						object[] args = new object[argc];
						for (int i = argc - 1; i >= 0; i--) args[i] = stack.Pop();
						stack.Push(Call(name, args));
						break;
					// Aggregates are not computed in this stub: the whole expression gives null,
					// so Accepts returns false. midas.dll evaluates aggregate expressions.
					case TExprParser.opAgg:
						reader.ReadString();
						return null;
					default:
						object right = stack.Pop(), left = stack.Pop();
						stack.Push(Binary(op, left, right));
						break;
				}
			}
			return stack.Count > 0 ? stack.Pop() : null;
		}

		static bool IsNumber(object V)
		{
			return V is short || V is ushort || V is int || V is uint || V is long || V is double;
		}

		/// <summary>Compares numbers as numbers and anything else as text; a text pattern ending in * matches by prefix when partial compare is on.</summary>
		int Compare(object Left, object Right, bool Partial)
		{
			if (IsNumber(Left) && IsNumber(Right)) return Convert.ToDouble(Left).CompareTo(Convert.ToDouble(Right));
			if (Left is bool && Right is bool) return ((bool)Left).CompareTo((bool)Right);
			string a = Convert.ToString(Left, CultureInfo.InvariantCulture), b = Convert.ToString(Right, CultureInfo.InvariantCulture);
			StringComparison comparison = FCaseInsensitive ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			if (Partial && FPartialCompare && b.EndsWith("*"))
				return a.StartsWith(b.Substring(0, b.Length - 1), comparison) ? 0 : string.Compare(a, b, comparison);
			return string.Compare(a, b, comparison);
		}

		object Binary(byte Op, object Left, object Right)
		{
			switch (Op)
			{
				case TExprParser.opAnd:
					return Left is bool && Right is bool ? (object)((bool)Left && (bool)Right) : false;
				case TExprParser.opOr:
					return (Left is bool && (bool)Left) || (Right is bool && (bool)Right);
			}
			if (Left == null || Right == null) return Op >= TExprParser.opAdd && Op <= TExprParser.opDiv ? null : (object)false;
			switch (Op)
			{
				case TExprParser.opEq: return Compare(Left, Right, true) == 0;
				case TExprParser.opNe: return Compare(Left, Right, true) != 0;
				case TExprParser.opLt: return Compare(Left, Right, false) < 0;
				case TExprParser.opGt: return Compare(Left, Right, false) > 0;
				case TExprParser.opLe: return Compare(Left, Right, false) <= 0;
				case TExprParser.opGe: return Compare(Left, Right, false) >= 0;
				case TExprParser.opLike:
					string pattern = "^" + Regex.Escape(Convert.ToString(Right)).Replace("%", ".*").Replace("_", ".") + "$";
					return Regex.IsMatch(Convert.ToString(Left), pattern, FCaseInsensitive ? RegexOptions.IgnoreCase : RegexOptions.None);
				case TExprParser.opAdd:
					if (Left is string || Right is string) return Convert.ToString(Left) + Convert.ToString(Right);
					return Convert.ToDouble(Left) + Convert.ToDouble(Right);
				case TExprParser.opSub: return Convert.ToDouble(Left) - Convert.ToDouble(Right);
				case TExprParser.opMul: return Convert.ToDouble(Left) * Convert.ToDouble(Right);
				case TExprParser.opDiv: return Convert.ToDouble(Left) / Convert.ToDouble(Right);
				default: return false;
			}
		}

		static object Call(string Name, object[] Args)
		{
			if (Args.Length > 0 && Args[0] == null) return null;
			string text = Args.Length > 0 ? Convert.ToString(Args[0], CultureInfo.InvariantCulture) : "";
			switch (Name)
			{
				case "UPPER": return text.ToUpper();
				case "LOWER": return text.ToLower();
				case "TRIM": return text.Trim();
				case "TRIMLEFT": return text.TrimStart();
				case "TRIMRIGHT": return text.TrimEnd();
				case "SUBSTRING":
					int start = Math.Max(Convert.ToInt32(Args[1]) - 1, 0);
					if (start >= text.Length) return "";
					int length = Args.Length > 2 ? Convert.ToInt32(Args[2]) : text.Length - start;
					return text.Substring(start, Math.Min(length, text.Length - start));
				// Only the string functions above are known here. Date and time functions such as
				// YEAR, MONTH, DAY, HOUR, MINUTE, SECOND, GETDATE, DATE and TIME give null, unlike
				// midas.dll, which evaluates them.
				default: return null;
			}
		}
	}
}
