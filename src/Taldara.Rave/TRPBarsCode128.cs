/*
 * Turns Text into Code 128 symbol values and prints them as bars. Each char of the output string
 * is one symbol, and its char code is the symbol value. GetOutputStr runs CalcOutputStr once, or
 * once per code set when Optimize is on, and records the chosen start set in CodePageUsed.
 * CalcChecksum and Print read CodePageUsed, so GetOutputStr must run before them. Print draws the
 * start, data, checksum and stop patterns, each digit of a pattern being a bar or space width that
 * ModifyBar scales by BarWidth.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using System.ComponentModel;
using DelphiSystem = Elrevia.Delphi.Units.System;
using SysUtils = Elrevia.Vcl.Units.SysUtils;
using RpBars = Taldara.Rave.Units.RpBars;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RpBars")]
	public class TRPBarsCode128 : TRPBarsBase
	{
		/// <summary>
		/// FCodePage is the fixed set used when Optimize is off. FCodePageUsed records the start
		/// set of the last GetOutputStr. FUseCodePage is the start set for the next CalcOutputStr.
		/// </summary>
		protected internal TCodePage128 FCodePage = TCodePage128.cpCodeA;
		protected internal TCodePage128 FCodePageUsed = TCodePage128.cpCodeA;

		protected internal TCodePage128 FUseCodePage = TCodePage128.cpCodeA;
		/// <summary>
		/// Starts false here, but the constructor sets Optimize to true.
		/// </summary>
		protected internal bool FOptimize = false;
		protected internal override string GetBarMask(char Ch)
		{
			// Indexes Code128Bars by the symbol value, so (Ch+1)-1 is just Ch. The entry's decimal
			// digits become the bar/space width string.
			string result = SysUtils.IntToStr(RpBars.Code128Bars[(Ch + 1) - 1]);
			return result;
		}
		protected internal override string GetChecksum()
		{
			// Reruns GetOutputStr. ToString gives the checksum as a one-char string whose code is
			// the value, not its decimal digits.
			string result = CalcChecksum(GetOutputStr()).ToString();
			return result;
		}
		protected internal override void ModifyBar(char BarCh, ref double Width, ref double Height, ref double Top)
		{
			double tempVar;
			// Each mask digit is a width in modules, so '3' gives 3 * BarWidth.
			Width = ((tempVar = SysUtils.StrToInt(BarCh.ToString()) * BarWidth) <= double.MaxValue && tempVar >= double.MinValue) ? tempVar : throw new OverflowException();
		}
		protected internal override double GetWidth()
		{
			int num = 11;
			double result;
			string tempVar = GetOutputStr();
			double x;
			// Each symbol is 11 modules, and 35 covers start (11), checksum (11) and stop (13).
			// Four symbols give (44 + 35) * BarWidth = 79 * BarWidth.
			result = ((x = (num * ((tempVar == null) ? 0 : tempVar.Length) + 35) * BarWidth) <= double.MaxValue && x >= double.MinValue) ? x : throw new OverflowException();
			return result;
		}
		protected internal override string GetBarcodeText()
		{
			string result = Text;
			return result;
		}
		/// <summary>
		/// MaxLen 0 means no limit. Otherwise encoding stops once the output reaches MaxLen, which
		/// is enough for GetOutputStr to tell that a candidate is no shorter.
		/// </summary>
		protected internal string CalcOutputStr(byte MaxLen)
		{
			IntStringPair BarRecObj;

			TCodePage128 NewCodePage;
			int j;
			char Ch;
			int NewCode;

			NewCodePage = UseCodePage;
			// I1 is a 1-based cursor, raised before each char is handled. It is shared by ref with
			// HasDigitRun and CountDigitsAhead, which look from it.
			BarRecObj.S1 = Text;
			BarRecObj.I1 = 0;
			string OutputStr = "";
			while (BarRecObj.I1 < (BarRecObj.S1 == null ? 0 : BarRecObj.S1.Length))
			{
				if (MaxLen > 0)
				{
					if ((OutputStr == null ? 0 : OutputStr.Length) >= MaxLen)
					{
						break;
					}
				}
				BarRecObj.I1 = BarRecObj.I1 + 1;
				if (Optimize)
				{
					// With Optimize on, chars 245 to 248 are dropped before any set logic sees
					// them.
					Ch = (char)(byte)BarRecObj.S1[BarRecObj.I1 - 1];
					if (((byte)Ch) >= 245 && ((byte)Ch) < 249)
					{
						continue;
					}
				}
				if (Optimize && NewCodePage != TCodePage128.cpCodeC)
				{
					// Example: at '1' in "AB123456", six digits follow inclusive. The count is
					// even and at least 6, so 'c' (value 99) is emitted and the C branch then
					// packs the digits in pairs.
					NewCode = CountDigitsAhead(ref BarRecObj);
					if ((NewCode >= 6 && (NewCode & 1) == 0))
					{
						OutputStr += "c";
						NewCodePage = TCodePage128.cpCodeC;
					}
				}
				switch (NewCodePage)
				{
					case TCodePage128.cpCodeA:
						// Char 245 is skipped while already in set A. The B and C branches skip
						// 246 and 247 in the same way.
						if (BarRecObj.S1[BarRecObj.I1 - 1] != 245)
						{
							// Pos is 1-based with 0 for not found, so the symbol value is the
							// position minus 1. Values 98, 99 and 100 change the set for the chars
							// that follow.
							NewCode = DelphiSystem.Pos(BarRecObj.S1[BarRecObj.I1 - 1].ToString(), RpBars.Code128CharsA);
							if (NewCode > 0)
							{
								OutputStr += ((char)(NewCode - 1)).ToString();
								j = NewCode - 1;
								switch (j)
								{
									case 98:
										NewCodePage = TCodePage128.cpCodeB;
										break;
									case 99:
										NewCodePage = TCodePage128.cpCodeC;
										break;
									case 100:
										NewCodePage = TCodePage128.cpCodeB;
										break;
								}
							}
							else
							{
								// A char missing from the A table but found in B gets 'd' (100)
								// before its B value, and encoding continues in B.
								NewCode = DelphiSystem.Pos(BarRecObj.S1[BarRecObj.I1 - 1].ToString(), RpBars.Code128CharsB);
								if (NewCode > 0)
								{
									OutputStr = OutputStr + "d" + ((char)(NewCode - 1)).ToString();
									NewCodePage = TCodePage128.cpCodeB;
								}
							}
						}
						break;
					case TCodePage128.cpCodeB:
						if (BarRecObj.S1[BarRecObj.I1 - 1] != 246)
						{
							NewCode = DelphiSystem.Pos(BarRecObj.S1[BarRecObj.I1 - 1].ToString(), RpBars.Code128CharsB);
							if (NewCode > 0)
							{
								OutputStr += ((char)(NewCode - 1)).ToString();
								switch ((NewCode) - 1)
								{
									case 98:
										NewCodePage = TCodePage128.cpCodeA;
										break;
									case 99:
										NewCodePage = TCodePage128.cpCodeC;
										break;
									case 101:
										NewCodePage = TCodePage128.cpCodeA;
										break;
								}
							}
							else
							{
								NewCode = DelphiSystem.Pos(BarRecObj.S1[BarRecObj.I1 - 1].ToString(), RpBars.Code128CharsA);
								if (NewCode > 0)
								{
									OutputStr = OutputStr + "e" + ((char)((NewCode) - 1)).ToString();
									NewCodePage = TCodePage128.cpCodeA;
								}
							}
						}
						break;
					default:
						if (BarRecObj.S1[BarRecObj.I1 - 1] != 247)
						{
							Ch = (char)(byte)BarRecObj.S1[BarRecObj.I1 - 1];
							// Only a digit with another digit after it is packed. "42" becomes
							// value 4*10+2 = 42, and the extra I1 step consumes the second digit.
							if ((((byte)Ch) >= 48 && ((byte)Ch) < 58) && HasDigitRun(ref BarRecObj, 1))
							{
								OutputStr += ((char)((BarRecObj.S1[BarRecObj.I1 - 1] - 48) * 10 + (BarRecObj.S1[BarRecObj.I1 + 1 - 1] - 48))).ToString();
								BarRecObj.I1 = BarRecObj.I1 + 1;
							}
							else
							{
								Ch = (char)(byte)BarRecObj.S1[BarRecObj.I1 - 1];
								// In set C, 241 emits 'f' (102), 245 emits 'e' and moves to A, and
								// 246 emits 'd' and moves to B.
								if (((byte)Ch) == 241 || (((byte)Ch) >= 245 && ((byte)Ch) < 247))
								{
									switch (BarRecObj.S1[BarRecObj.I1 - 1])
									{
										case 'ñ':
											OutputStr += "f";
											break;
										case 'õ':
											OutputStr += "e";
											NewCodePage = TCodePage128.cpCodeA;
											break;
										case 'ö':
											OutputStr += "d";
											NewCodePage = TCodePage128.cpCodeB;
											break;
									}
								}
								else
								{
									NewCode = DelphiSystem.Pos(BarRecObj.S1[BarRecObj.I1 - 1].ToString(), RpBars.Code128CharsB);
									if (NewCode > 0)
									{
										OutputStr = OutputStr + "d" + ((char)(NewCode - 1)).ToString();
										// If the next four chars are digits, 'c' goes back to set
										// C at once rather than leaving the set at B.
										if (HasDigitRun(ref BarRecObj, 4))
										{
											OutputStr += "c";
										}
										else
										{
											NewCodePage = TCodePage128.cpCodeB;
										}
									}
									else
									{
										NewCode = DelphiSystem.Pos(BarRecObj.S1[BarRecObj.I1 - 1].ToString(), RpBars.Code128CharsA);
										if (NewCode > 0)
										{
											OutputStr = OutputStr + "e" + ((char)(NewCode - 1)).ToString();
											if (HasDigitRun(ref BarRecObj, 4))
											{
												OutputStr += "c";
											}
											else
											{
												NewCodePage = TCodePage128.cpCodeA;
											}
										}
									}
								}
							}
						}
						break;
				}
			}
			return OutputStr;
		}
		/// <summary>
		/// With Optimize on, A, B and C are tried in turn. Each later try is capped at the best
		/// length so far and kept only if strictly shorter, so ties favour the earlier set.
		/// UseCodePage is left at C afterwards.
		/// </summary>
		protected internal string GetOutputStr()
		{
			string result;
			if (Optimize)
			{
				UseCodePage = TCodePage128.cpCodeA;
				result = CalcOutputStr(0);
				CodePageUsed = TCodePage128.cpCodeA;
				UseCodePage = TCodePage128.cpCodeB;
				string x = CalcOutputStr((byte)(result == null ? 0 : result.Length));
				if ((x == null ? 0 : x.Length) < (result == null ? 0 : result.Length))
				{
					CodePageUsed = TCodePage128.cpCodeB;
					result = x;
				}
				UseCodePage = TCodePage128.cpCodeC;
				string y = CalcOutputStr((byte)(result == null ? 0 : result.Length));
				if ((y == null ? 0 : y.Length) < (result == null ? 0 : result.Length))
				{
					CodePageUsed = TCodePage128.cpCodeC;
					result = y;
				}
			}
			else
			{
				UseCodePage = CodePage;
				result = CalcOutputStr(0);
				CodePageUsed = CodePage;
			}
			return result;
		}
		/// <summary>
		/// Starts at the start symbol's value (103, 104 or 105) and adds position times value. For
		/// set B with values 33 and 34: 104 + 33 + 68 = 205, and 205 mod 103 = 102.
		/// </summary>
		protected internal char CalcChecksum(string OutputStr)
		{
			int code;
			int weight;
			switch (CodePageUsed)
			{
				case TCodePage128.cpCodeA:
					code = 103;
					break;
				case TCodePage128.cpCodeB:
					code = 104;
					break;
				default:
					code = 105;
					break;
			}
			weight = (OutputStr == null ? 0 : OutputStr.Length);
			for (int i = 1; i <= weight; i++)
			{
				code += i * OutputStr[i - 1];
			}
			code %= Modulas;
			char result = (char)code;
			return result;
		}
		/// <summary>
		/// Checks only the Count chars after the cursor, positions I1+1 to I1+Count, not the
		/// current char. It is false if any is missing or is not an ASCII digit. With I1 = 3 and
		/// Count = 4, chars 4 to 7 are checked.
		/// </summary>
		private static bool HasDigitRun(ref IntStringPair B, byte Count)
		{
			byte i;
			byte HighOne;
			bool result = false;
			if (B.I1 + Count <= (B.S1 == null ? 0 : B.S1.Length))
			{
				i = 1;
				HighOne = Count;
				if (HighOne >= i)
				{
					HighOne++;
					do
					{
						if (!(((byte)B.S1[B.I1 + i - 1]) >= 48 && ((byte)B.S1[B.I1 + i - 1]) < 58))
						{
							return false;
						}
						i++;
					} while (i != HighOne);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Counts consecutive ASCII digits from the cursor char inclusive, stopping at the first
		/// non-digit or at the end of the text.
		/// </summary>
		private static int CountDigitsAhead(ref IntStringPair B)
		{
			byte i;
			byte HighOne;
			int result = 0;
			i = (byte)(B.I1);
			HighOne = ((byte)((B.S1 == null ? 0 : B.S1.Length)));
			if (HighOne >= i)
			{
				HighOne++;
				do
				{
					if (!(((byte)B.S1[i - 1]) >= 48 && ((byte)B.S1[i - 1]) < 58))
					{
						break;
					}
					result++;
					i++;
				} while (i != HighOne);
			}
			return result;
		}
		protected internal TCodePage128 UseCodePage // {FUseCodePage}
		{
			get
			{
				TCodePage128 result = FUseCodePage;
				return result;
			}
			set
			{
				FUseCodePage = value;
			}
		}
		public TRPBarsCode128(TBaseReport BaseRpt) : base(BaseRpt)
		{
			// Code 128 checksums are taken modulo 103.
			Modulas = 103;
			UseChecksum = true;
			Optimize = true;
		}
		public override bool IsValidChar(char Ch)
		{
			bool result;
			// Accepts chars in either table, ASCII digits, 241, 245 and 246.
			result = (((((DelphiSystem.Pos(Ch.ToString(), RpBars.Code128CharsA) > 0) || (DelphiSystem.Pos(Ch.ToString(), RpBars.Code128CharsB) > 0)) || (((byte)(Ch)) >= 48 && ((byte)(Ch)) < 58)) || (((byte)(Ch)) == 241)) || ((((byte)(Ch)) >= 245 && ((byte)(Ch)) < 247)));
			return result;
		}
		public override void Print()
		{
			CheckForValidCanvas();
			try
			{
				SetupCanvas();
				CurrX = Left;
				CurrY = BarTop;
				// Must come first because it sets CodePageUsed, which picks the start pattern and
				// seeds the checksum.
				string l = GetOutputStr();
				switch (CodePageUsed)
				{
					case TCodePage128.cpCodeA:
						PrintBarPattern(SysUtils.IntToStr(RpBars.Code128StartCharA), RpBars.BarFirstYes, RpBars.AddSpaceNo);
						break;
					case TCodePage128.cpCodeB:
						PrintBarPattern(SysUtils.IntToStr(RpBars.Code128StartCharB), RpBars.BarFirstYes, RpBars.AddSpaceNo);
						break;
					case TCodePage128.cpCodeC:
						PrintBarPattern(SysUtils.IntToStr(RpBars.Code128StartCharC), RpBars.BarFirstYes, RpBars.AddSpaceNo);
						break;
				}
				int weight = (l == null ? 0 : l.Length);
				for (int i = 1; i <= weight; i++)
				{
					PrintBarPattern(GetBarMask(l[i - 1]), RpBars.BarFirstYes, RpBars.AddSpaceNo);
				}
				// The checksum char's code is its symbol value, so it goes through GetBarMask like
				// the data symbols.
				PrintBarPattern(GetBarMask(CalcChecksum(l)), RpBars.BarFirstYes, RpBars.AddSpaceNo);
				PrintBarPattern(SysUtils.IntToStr(RpBars.Code128StopChar), RpBars.BarFirstYes, RpBars.AddSpaceNo);
				PrintReadableText();
			}
			finally
			{
				// The canvas is restored even when printing throws.
				RestoreCanvas();
			}
		}
		[Browsable(false)]
		public TCodePage128 CodePage
		{
			get
			{
				TCodePage128 result = FCodePage;
				return result;
			}
			set
			{
				FCodePage = value;
			}
		}
		[Browsable(false)]
		public bool Optimize
		{
			get
			{
				bool result = FOptimize;
				return result;
			}
			set
			{
				FOptimize = value;
			}
		}
		[Browsable(false)]
		public TCodePage128 CodePageUsed
		{
			get
			{
				TCodePage128 result = FCodePageUsed;
				return result;
			}
			set
			{
				FCodePageUsed = value;
			}
		}
	}
}
