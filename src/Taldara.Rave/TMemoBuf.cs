using System;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RpMemo")]
	public partial class TMemoBuf : TBaseMemoBuf, IDisposable
	{
		/// <summary>
		/// Remaining height budget for PrintLines when greater than zero; each line uses its height
		/// times 1.2. PrintHeight sets it before printing and zeroes it afterwards.
		/// </summary>
		protected internal double FMaxHeight;
		/// <summary>
		/// Rounding step used by InsertMemoBuf when it grows FMaxSize; the constructor sets 256.
		/// </summary>
		protected internal int FBufferInc;
		protected internal bool FNoNewLine;
		protected internal System.Text.StringBuilder FSaveBuffer;
		protected internal int FSaveSize;
		protected internal TList FSaveRPTFList;
		/// <summary>
		/// Text with control sequences removed, or null after FreeBuffer; Size reads its length.
		/// </summary>
		protected internal System.Text.StringBuilder FBuffer;
		protected internal int FMaxSize;
		/// <summary>
		/// Zero-based read cursor for GetWord. SetPos clamps it only from above, so -1 is allowed
		/// (SearchFirst relies on this).
		/// </summary>
		protected internal int FPos;
		protected internal bool FNewParagraph;
		/// <summary>
		/// True until GetWord has read the first word of a line; GetWord uses it to decide whether
		/// leading blanks are kept.
		/// </summary>
		protected internal bool NewLine;
		protected internal string FSearchText;
		protected internal int FSearchLen;
		protected internal bool FCaseMatters;
		/// <summary>
		/// Ascending by Pos, with at most one record per position, because AddRPTFString merges
		/// records that share a position. ClearRPTFList frees the records, so this list owns them.
		/// </summary>
		protected internal TList FRPTFList;
		protected internal bool FProcessRPTF;
		/// <summary>
		/// One-shot flag: the next SetData clears it and sends its input through SetRTF instead.
		/// </summary>
		protected internal bool ReadRTF;
		/// <summary>
		/// One-shot flag for AddRPTFString: when set, a record at an equal position is overwritten
		/// instead of extended. Any non-empty AddRPTFString call clears it.
		/// </summary>
		protected internal bool ReplaceRPTF;
		/// <summary>
		/// Position of the first non-blank character found by the last GetWord; GetLine takes it as
		/// the start of the line.
		/// </summary>
		protected internal int NonSpacePos;
		/// <summary>
		/// Multiplied by BaseReport.XDPI in GetLine and added to PrintStart in PrintLines. GetLine
		/// sets it from the paragraph state at the start of each line.
		/// </summary>
		protected internal double LeftIndent;
		protected internal double RightIndent;
		/// <summary>
		/// FreeBuffer clears its first byte; FillRPTF writes into it from the highest record it
		/// applies.
		/// </summary>
		protected internal byte[] LastRPTF = new byte[61];
		/// <summary>
		/// Single snapshot slot for SaveState/RestoreState; a second SaveState overwrites the
		/// first.
		/// </summary>
		protected internal int SaveFPos;
		protected internal bool SaveNewParagraph;
		protected internal bool SaveNewLine;
		protected internal bool Disposed_;
		
		/// <summary>
		/// Returns null for an empty buffer and caps the result at 65520 characters. For example, a
		/// 70000-character buffer yields its first 65520.
		/// </summary>
		protected internal string GetText()
		{
			string Result = null;
			if (Size >= 65520)
			{
				Result = FBuffer.ToString().Substring(0, 65520);
			}
			else if (Size > 0)
			{
				Result = FBuffer.ToString().Substring(0, Size);
			}
			return Result;
		}


		/// <summary>
		/// Null or empty input frees the buffer and records; other input goes to SetData, which
		/// also honours a pending ReadRTF.
		/// </summary>
		protected internal void SetText(string Value)
		{
			if (string.IsNullOrEmpty(Value))
			{
				FreeBuffer();
			}
			else
			{
				SetData(Value);
			}
		}


		/// <summary>
		/// The flag has to be set first, because SetData consumes it when it runs.
		/// </summary>
		protected internal void SetRTFText(string Value)
		{
			ReadRTF = true;
			SetText(Value);
		}


		/// <summary>
		/// A value past the end becomes Size, which makes Empty() true.
		/// </summary>
		protected internal void SetPos(int Value)
		{
			if (Value >= Size)
			{
				FPos = Size;
			}
			else
			{
				FPos = Value;
			}
		}


		protected internal void SetMemo(TMemo Value)
		{
			SetData(Value.Text);
		}


		/// <summary>
		/// Saves the control's lines into a memory stream, decodes the bytes with
		/// RpDefine.TextEncoding and hands the result to SetRTF. The stream is freed even if
		/// conversion throws.
		/// </summary>
		protected internal void SetRichEdit(TRichEdit Value)
		{
			TMemoryStream MS = new TMemoryStream();

			try
			{
				Value.Lines.SaveToStream(MS);
				MS.Position = 0;
				byte[] Buffer = new byte[MS.Size];
				MS.Read(ref Buffer, (int)MS.Size);
				string RTFText = RpDefine.TextEncoding.GetString(Buffer);
				SetRTF(ref RTFText);
			}
			finally
			{
				MS.Free();
			}
		}


		protected internal int GetSize()
		{
			int Result = 0;
			if (Buffer != null)
			{
				Result = Buffer.Length;
			}
			else
			{
				Result = 0;
			}
			return Result;
		}


		/// <summary>
		/// Frees every record, zeroes FMaxSize and rewinds the cursor to a new paragraph.
		/// </summary>
		protected internal void FreeBuffer()
		{
			FBuffer = null;
			ClearRPTFList(FRPTFList);
			FMaxSize = 0;
			Reset();
			FBuffer = null;
			LastRPTF[0] = 0;
		}


		/// <summary>
		/// Frees each record before clearing the list.
		/// </summary>
		protected internal void ClearRPTFList(TList List)
		{
			for (int I = 0; I < List.Count; I++)
			{
				(List[I] as DefaultInstance).Free();
			}
			List.Clear();
		}


		/// <summary>
		/// Builds new records holding the same Data and Pos, so the two lists never share record
		/// objects and freeing one leaves the other intact.
		/// </summary>
		protected internal void CopyRPTFList(TList FromList, TList ToList)
		{
			ClearRPTFList(ToList);
			for (int I = 0; I < FromList.Count; I++)
			{
				DefaultInstance NewRec = new DefaultInstance();
				NewRec.Data = (FromList[I] as DefaultInstance).Data;
				NewRec.Pos = (FromList[I] as DefaultInstance).Pos;
				ToList.Add(NewRec);
			}
		}


		/// <summary>
		/// Keeps FRPTFList sorted by Pos. The new string is inserted before the first record with a
		/// greater Pos, merged into a record at an equal Pos (SetRPTF when ReplaceRPTF is set,
		/// AddRPTF otherwise), or appended at the end. Example: with records at 0 and 10, a string
		/// at 5 goes in at index 1, and one at 10 merges. An empty string does nothing and leaves
		/// ReplaceRPTF as it was.
		/// </summary>
		protected internal void AddRPTFString(string RPTFStr, int BufPos)
		{
			if (!string.IsNullOrEmpty(RPTFStr))
			{
				DefaultInstance R_;
				bool Done = false;
				for (int I = 0; I < FRPTFList.Count; I++)
				{
					R_ = FRPTFList[I] as DefaultInstance;
					if (R_.Pos > BufPos)
					{
						R_ = new DefaultInstance();
						R_.Data = RPTFStr;
						R_.Pos = BufPos;
						FRPTFList.Insert(I, R_);
						Done = true;
						break;
					}
					else
					{
						if (R_.Pos == BufPos)
						{
							if (ReplaceRPTF)
							{
								R_.SetRPTF(RPTFStr);
							}
							else
							{
								R_.AddRPTF(RPTFStr);
							}
							Done = true;
							break;
						}
					}
				}
				ReplaceRPTF = false;
				if (!Done)
				{
					R_ = new DefaultInstance();
					R_.Data = RPTFStr;
					R_.Pos = BufPos;
					FRPTFList.Add(R_);
				}
			}
		}


		/// <summary>
		/// Rebuilds the control text for a slice of the buffer that starts at StartPos. It counts
		/// the leading tabs, line breaks and spaces, then walks the records from last to first.
		/// Each record at or before WordPos is passed with offset Adjust - StartPos + NonCtlPos +
		/// 1. The walk stops after the first record at or before StartPos, the one in force at the
		/// slice start.
		/// </summary>
		protected internal string FillRPTF(string TextStr, int StartPos)
		{
			string Result = null;
			int I = 0;
			int NonCtlPos = 0;
			int Adjust = 0;
			int WordPos = 0;
			bool newLast = false;
			Result = TextStr;
			if (!string.IsNullOrEmpty(TextStr))
			{
				NonCtlPos = 0;
				do
				{
					char C = Result[NonCtlPos];
					if (C != '\t' && C != '\n' && C != '\r' && C != ' ')
					{
						break;
					}
					++NonCtlPos;
				}
				while (NonCtlPos < Result.Length);
				// Example: StartPos 10 and "  abc" give NonCtlPos 2 and WordPos 10+5-1-2 = 12. A
				// record at 8 is then passed with offset 8-10+2+1 = 1 and ends the walk, because 8
				// <= 10.
				WordPos = StartPos + Result.Length - 1 - NonCtlPos;
				newLast = true;
				for (I = FRPTFList.Count - 1; I >= 0; I--)
				{
					Adjust = (FRPTFList[I] as DefaultInstance).Pos;
					if (Adjust <= WordPos)
					{
						// Only the highest record applied is copied into LastRPTF.
						if (newLast)
						{
							newLast = false;
							byte[] ShortData = new byte[256];
							Elrevia.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref ShortData, 255, (FRPTFList[I] as DefaultInstance).Data);
							Elrevia.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref LastRPTF, ShortData, 60);
						}
						Elrevia.Delphi.Units.System.__n82cadd7a30a501b551c24b94((FRPTFList[I] as DefaultInstance).Data, ref Result, Adjust - StartPos + NonCtlPos + 1);
					}
					if (Adjust <= StartPos)
					{
						break;
					}
				}
			}
			return Result;
		}


		/// <summary>
		/// Starts from the base state and applies, in list order, each record whose Pos is at or
		/// before Pos. It reads FRPTFList[0] unconditionally, so callers invoke it only when
		/// HasRPTF() is true, or when they have just added a record.
		/// </summary>
		protected internal TFormatState GetStateAtPos(int Pos)
		{
			TFormatState Result;
			int I = 0;
			DefaultInstance R_ = null;
			I = 0;
			R_ = FRPTFList[I] as DefaultInstance;
			Result = RpRPTF.GetBaseRPTFState();
			while (R_.Pos <= Pos)
			{
				RpRPTF.ApplyRPTFToState(ref Result, R_.Data);
				I++;
				if (I < FRPTFList.Count)
				{
					R_ = FRPTFList[I] as DefaultInstance;
				}
				else
				{
					break;
				}
			}
			return Result;
		}


		/// <summary>
		/// Builds one output line at most Width device units wide and leaves FPos at the start of
		/// the next line. Eol reports that the line ended at a line break or at the end of the
		/// text. The returned string carries the formatting in force at the line start (FirstRPTF)
		/// plus any records inside it.
		/// </summary>
		protected internal string GetLine(int Width, ref bool Eol)
		{
			int WordWidth = 0;
			int LineLimit = 0;
			int I = 0;
			int _StartPos = -1;
			string TestText = "";
			string TextPart = "";
			string LastText = "";
			TFormatState State;
			string FirstRPTF = "";
			Eol = false;
			NewLine = true;
			bool NP = NewParagraph;
			LineLimit = Width;
			do
			{
				I = FPos;
				string WordStr = GetWord();
				if (_StartPos < 0)
				{
					_StartPos = NonSpacePos;
					if (HasRPTF())
					{
						State = GetStateAtPos(I);
						FirstRPTF = RpRPTF.StateToRPTF(State);
						if (NP)
						{
							LeftIndent = State.Para.FirstIndent + State.Para.LeftIndent;
						}
						else
						{
							LeftIndent = State.Para.LeftIndent;
						}
						RightIndent = State.Para.RightIndent;
						// Example: Width 1000, indents 0.5 and 0.25, XDPI 600 give 1000 - 450 =
						// 550. Indents totalling 1.5 would give 100, which the floor below raises
						// to 600.
						LineLimit = Width - (int) System.Math.Round((LeftIndent + RightIndent) * BaseReport.XDPI);
						if (LineLimit < BaseReport.XDPI)
						{
							LineLimit = BaseReport.XDPI;
						}
					}
				}
				// A line break or the end of the text ends the line. An empty line still returns
				// FirstRPTF, so its formatting is not lost.
				if (WordStr == "\r" || WordStr == "")
				{
					Eol = true;
					if (LastText == "")
					{
						LastText = FirstRPTF;
					}
					break;
				}
				TextPart += WordStr;
				TestText = FirstRPTF + FillRPTF(TextPart, _StartPos);
				// Plain text is measured with SimpleTextWidth; text that contains a control
				// sequence needs RPTFTextWidth.
				if (TestText.IndexOf('\u0001') < 0)
				{
					WordWidth = RpRPTF.SimpleTextWidth(BaseReport, TestText, 0);
				}
				else
				{
					WordWidth = RpRPTF.RPTFTextWidth(BaseReport, TestText);
				}
				if (WordWidth <= LineLimit)
				{
					LastText = TestText;
				}
				else
				{
					// A word that overflows is given back by rewinding to its start, so it begins
					// the next line.
					FPos = I;
				}
				if (WordWidth >= LineLimit)
				{
					if (RpRPTF.UnformatLen(LastText) == 0)
					{
						do
						{
							TestText = LastText;
							while (FBuffer[FPos] == '\u0001')
							{
								do
								{
									TestText += FBuffer[FPos];
									FPos++;
								}
								while (FBuffer[FPos] != '\u0004');
								TestText += FBuffer[FPos];
								FPos++;
							}
							TestText += FBuffer[FPos];
							if (TestText.IndexOf('\u0001') < 0)
							{
								WordWidth = RpRPTF.SimpleTextWidth(BaseReport, TestText, 0);
							}
							else
							{
								WordWidth = RpRPTF.RPTFTextWidth(BaseReport, TestText);
							}
							if (WordWidth <= LineLimit)
							{
								// A lone space that fits is dropped, so the line does not start
								// with a blank.
								if (TestText == " ")
								{
									LastText = "";
								}
								else
								{
									LastText = TestText;
								}
								FPos++;
							}
						}
						while(!(WordWidth >= LineLimit || FPos >= Size));
					}
					break;
				}
			}
			while(true);
			return LastText;
		}


		/// <summary>
		/// The record lists are created here and freed by Dispose; the buffer starts empty and the
		/// cursor at a new paragraph.
		/// </summary>
		public TMemoBuf()
			: base()
		{
			FNewParagraph = true;
			NewLine = true;
			FBuffer = null;
			FMaxSize = 0;
			FPos = 0;
			FPrintStart = 0;
			FPrintEnd = 0;
			FJustify = TPrintJustify.pjLeft;
			FNoNewLine = false;
			FBufferInc = 256;
			FSaveBuffer = null;
			FSaveSize = 0;
			FRPTFList = new TList();
			FSaveRPTFList = new TList();
			FProcessRPTF = true;
			ReadRTF = false;
		}


		/// <summary>
		/// Guarded by Disposed_, so repeated calls do nothing. FreeAndNil takes an object by ref,
		/// so each list passes through temp.
		/// </summary>
		public virtual void Dispose()
		{
			object temp;
			if (!Disposed_)
			{
				FreeBuffer();
				temp = FRPTFList;
				SysUtils.FreeAndNil(ref temp);
				FRPTFList = temp as TList;
				FreeSaved();
				temp = FSaveRPTFList;
				SysUtils.FreeAndNil(ref temp);
				FSaveRPTFList = temp as TList;
				Disposed_ = true;
			}
		}


		public bool HasRPTF()
		{
			bool Result = FRPTFList.Count > 0;
			return Result;
		}


		/// <summary>
		/// Puts the cursor at the start and makes the next word count as the start of a paragraph.
		/// </summary>
		public void Reset()
		{
			FPos = 0;
			FNewParagraph = true;
			NewLine = true;
		}


		public void SaveState()
		{
			SaveFPos = FPos;
			SaveNewParagraph = NewParagraph;
			SaveNewLine = NewLine;
		}


		public void RestoreState()
		{
			FPos = SaveFPos;
			FNewParagraph = SaveNewParagraph;
			NewLine = SaveNewLine;
		}


		/// <summary>
		/// Returns the next word, "\r" for a line break, or "" at the end of the text. Blank runs
		/// before a word are part of the word unless they start a wrapped line, in which case
		/// StartPos skips them (KeepSpaces keeps them). Example: "  ab cd" from position 0 in a new
		/// paragraph returns "  ab"; the next call returns " cd".
		/// </summary>
		public string GetWord()
		{
			string Result = null;
			int StartPos = 0;
			int I = 0;
			int Adjust = 0;
			if (FBuffer == null || FPos >= Size)
			{
				Result = "";
				return Result;
			}
			StartPos = FPos;
			while (FPos < Size && ((FBuffer[FPos] == '\t' || FBuffer[FPos] == ' ') && FPos-StartPos < 65520))
			{
				FPos++;
			}
			NonSpacePos = FPos;
			if (NewLine)
			{
				if (!NewParagraph && !KeepSpaces)
				{
					StartPos = FPos;
				}
				FNewParagraph = false;
				NewLine = false;
			}
			// CR, CRLF and a lone LF are each reported as "\r" and mark the next line as a new
			// paragraph.
			if (FPos < Size && FBuffer[FPos] == '\r')
			{
				FNewParagraph = true;
				FPos++;
				if (FPos < Size && FBuffer[FPos] == '\n')
				{
					FPos++;
				}
				Result = "\r";
			}
			else if (FPos < Size && FBuffer[FPos] == '\n')
			{
				FNewParagraph = true;
				FPos++;
				Result = "\r";
			}
			else
			{
				// Scans to the next tab, space or line break. Runs are limited to 65520 characters
				// past StartPos.
				while (FPos < Size && !((FBuffer[FPos] == '\t' || FBuffer[FPos] == '\n' || FBuffer[FPos] == '\r' || FBuffer[FPos] == ' ') || FPos-StartPos >= 65520))
				{
					FPos++;
				}
				Adjust = FPos-StartPos;
				if (Result == null)
				{
					Result = string.Empty;
				}
				if (Adjust > Result.Length)
				{
					// The result is sized to FPos - StartPos, and each buffer character from
					// StartPos on is passed for index I - 1.
					Result = Result.PadRight(Adjust);
				}
				else
				{
					Result = Result.Substring(0, Adjust);
				}
				if (FPos != StartPos)
				{
					for (I = 1; I <= FPos - StartPos; I++)
					{
						Elrevia.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref Result, I - 1, FBuffer[I + StartPos - 1]);
					}
				}
			}
			return Result;
		}


		/// <summary>
		/// If the unformatted length equals the full length (no control text, or ProcessRPTF off),
		/// the text is copied as is. Otherwise control sequences are split off. Example: S1 + "ab"
		/// + S2 + "cd" gives the buffer "abcd" with S1 recorded at 0 and S2 at 2. Consecutive
		/// sequences with no text between them are joined into one record.
		/// </summary>
		public void SetData(string Buffer)
		{
			string W = "";
			bool C = false;
			int WordStart = 0;
			int I = 0;
			int J = 0;
			int WordLen = 0;
			if (ReadRTF)
			{
				ReadRTF = false;
				SetRTF(ref Buffer);
			}
			else
			{
				FreeBuffer();
				if (ProcessRPTF)
				{
					I = RpRPTF.UnformatLenC(Buffer, Buffer != null ? Buffer.Length : 0);
				}
				else
				{
					I = Buffer != null ? Buffer.Length : 0;
				}
				if (I == (Buffer != null ? Buffer.Length : 0))
				{
					FMaxSize = I;
					FBuffer = new System.Text.StringBuilder();
					FBuffer.Append(Buffer);
				}
				else
				{
					FMaxSize = I;
					FBuffer = new System.Text.StringBuilder();
					WordStart = 1;
					W = "";
					C = false;
					WordLen = 0;
					for (int CharPos = 1; CharPos <= (Buffer != null ? Buffer.Length : 0); CharPos++)
					{
						if (C)
						{
							C = !(Buffer[CharPos - 1] == '\u0004');
							W += Buffer[CharPos - 1];
						}
						else
						{
							if (Buffer[CharPos - 1] == '\u0001')
							{
								// A new sequence starting after plain text closes the pending run:
								// the gathered control text is recorded at J, that run's buffer
								// position, and the run is appended.
								if (WordLen > 0)
								{
									AddRPTFString(W, J);
									W = "";
									FBuffer.Append(Buffer.Substring(WordStart - 1, WordLen));
									J += WordLen;
									WordLen = 0;
								}
								C = true;
								W += Buffer[CharPos - 1];
							}
							else
							{
								if (WordLen == 0)
								{
									WordStart = CharPos;
								}
								WordLen++;
							}
						}
					}
					// Flushes the last control text and the trailing run.
					if (WordLen > 0 || W != "")
					{
						AddRPTFString(W, J);
						FBuffer.Append(Buffer.Substring(WordStart - 1, WordLen));
					}
				}
			}
		}


		/// <summary>
		/// Converts the RTF into RPTF in a memory stream and reloads it through LoadFromStream and
		/// SetData. SetData has already cleared ReadRTF by then, so the reload is read as RPTF.
		/// </summary>
		public void SetRTF(ref string Buffer)
		{
			TMemoryStream S = new TMemoryStream();

			try
			{
				RpRPTF.RTFToRPTF(ref Buffer, S);
				S.Position = 0;
				LoadFromStream(S, (int)S.Size);
			}
			finally
			{
				S.Free();
			}
		}


		/// <summary>
		/// Writes only the buffer text, encoded with RpDefine.TextEncoding; the formatting records
		/// are not written.
		/// </summary>
		public void SaveToStream(TStream Stream)
		{
			byte[] Buffer = RpDefine.TextEncoding.GetBytes(FBuffer.ToString());
			Stream.Write(Buffer, Buffer != null ? Buffer.Length : 0);
		}


		/// <summary>
		/// A BufSize of 0 means the rest of the stream; a negative size reads into an empty array.
		/// The data passes through SetData, so a pending ReadRTF applies.
		/// </summary>
		public void LoadFromStream(TStream Stream, int BufSize)
		{
			if (BufSize == 0)
			{
				BufSize = (int)(Stream.Size-Stream.Position);
			}
			byte[] Temp = new byte[BufSize < 0 ? 0 : BufSize];
			Stream.Read(ref Temp, BufSize);
			SetData(RpDefine.TextEncoding.GetString(Temp));
		}


		public void LoadFromFile(string FileName)
		{
			TFileStream F = new TFileStream(FileName, 0);

			try
			{
				LoadFromStream(F, 0);
			}
			finally
			{
				F.Free();
			}
		}


		/// <summary>
		/// The flag makes the SetData call inside LoadFromStream treat the data as RTF.
		/// </summary>
		public void RTFLoadFromStream(TStream Stream, int BufSize)
		{
			ReadRTF = true;
			LoadFromStream(Stream, BufSize);
		}


		public void RTFLoadFromFile(string FileName)
		{
			ReadRTF = true;
			LoadFromFile(FileName);
		}


		/// <summary>
		/// Inserts another buffer's text and formatting at BufPos, clamped to 0..Size. Records at
		/// or after BufPos move by MemoBuf.Size. A record for the state that was in force after the
		/// insertion point is added at the end of the inserted text, so the following text keeps
		/// its formatting. MemoBuf's own records are then added, offset by BufPos.
		/// </summary>
		public void InsertMemoBuf(int BufPos, TMemoBuf MemoBuf)
		{
			DefaultInstance R_;
			int I = 0;
			int Sz = 0;
			if (BufPos < 0)
			{
				BufPos = 0;
			}
			else if (BufPos > Size)
			{
				BufPos = Size;
			}
			Sz = Size+MemoBuf.Size;
			System.Text.StringBuilder NewBuff;
			if (Sz > FMaxSize)
			{
				// Rounds the new size up to a multiple of FBufferInc. Example: 300 + 100 = 400
				// gives ((399)/256+1)*256 = 512.
				Sz = ((Sz-1)/FBufferInc+1)*FBufferInc;
				NewBuff = new System.Text.StringBuilder();
				NewBuff.Insert(0, Buffer);
			}
			else
			{
				NewBuff = FBuffer;
			}
			if (HasRPTF())
			{
				for (I = 0; I < FRPTFList.Count; I++)
				{
					R_ = FRPTFList[I] as DefaultInstance;
					if (R_.Pos >= BufPos)
					{
						R_.Pos += MemoBuf.Size;
					}
				}
			}
			if (MemoBuf.HasRPTF())
			{
				// Evaluated after the shift, so it reads the state of the text that originally
				// followed BufPos.
				string StateAtPos = HasRPTF() ? RpRPTF.StateToRPTF(GetStateAtPos(BufPos+MemoBuf.Size)) : RpRPTF.StateToRPTF(RpRPTF.GetBaseRPTFState());
				AddRPTFString(StateAtPos, BufPos+MemoBuf.Size);
				for (I = 0; I < MemoBuf.FRPTFList.Count; I++)
				{
					R_ = MemoBuf.FRPTFList[I] as DefaultInstance;
					AddRPTFString(R_.Data, R_.Pos+BufPos);
				}
			}
			NewBuff.Insert(BufPos, MemoBuf.Text);
			if (!object.Equals(NewBuff, FBuffer))
			{
				FBuffer = NewBuff;
				FMaxSize = Sz;
			}
		}


		public void AppendMemoBuf(TMemoBuf MemoBuf)
		{
			InsertMemoBuf(Size, MemoBuf);
		}


		public bool Empty()
		{
			bool Result = !(Size != 0 && FPos < Size);
			return Result;
		}


		/// <summary>
		/// BufPos is clamped to 0..Size. A record exactly at BufPos moves past the new text, so the
		/// inserted text takes the formatting in force before it.
		/// </summary>
		public void Insert(int BufPos, string Text)
		{
			if (BufPos < 0)
			{
				BufPos = 0;
			}
			else if (BufPos > Size)
			{
				BufPos = Size;
			}
			if (Buffer == null)
			{
				FBuffer = new System.Text.StringBuilder();
			}
			if (HasRPTF())
			{
				for (int I = 0; I < FRPTFList.Count; I++)
				{
					DefaultInstance R_ = FRPTFList[I] as DefaultInstance;
					if (R_.Pos >= BufPos)
					{
						R_.Pos += Text != null ? Text.Length : 0;
					}
				}
			}
			Buffer.Insert(BufPos, Text);
		}


		public void Append(string Text)
		{
			Insert(Size, Text);
		}


		/// <summary>
		/// Records the state in force at BufPos+DelLen (replacing any record there), drops and
		/// frees records inside [BufPos, BufPos+DelLen), and moves later ones back by DelLen.
		/// Example: deleting 3 at 5 drops records at 5..7 and moves the one at 8 to 5. The text
		/// itself is removed only when the range lies inside the buffer.
		/// </summary>
		public void Delete(int BufPos, int DelLen)
		{
			int I = 0;
			if (HasRPTF())
			{
				ReplaceRPTF = true;
				string StateAtPos = RpRPTF.StateToRPTF(GetStateAtPos(BufPos+DelLen));
				AddRPTFString(StateAtPos, BufPos+DelLen);
				I = 0;
				while (I < FRPTFList.Count)
				{
					I++;
					DefaultInstance R_ = FRPTFList[I-1] as DefaultInstance;

					if (R_.Pos >= BufPos)
					{
						if (R_.Pos < BufPos+DelLen)
						{
							R_.Free();
							FRPTFList.Delete(I-1);
							I--;
						}
						else
						{
							R_.Pos -= DelLen;
						}
					}
				}
			}
			if (BufPos < Size && BufPos >= 0 && DelLen <= Size-BufPos)
			{
				Buffer.Remove(BufPos, DelLen);
			}
		}


		/// <summary>
		/// Case-insensitive searches store the pattern uppercased. Pos is set to -1 so SearchNext
		/// starts at 0, and the old position is restored when nothing is found.
		/// </summary>
		public bool SearchFirst(string SearchText, bool CaseMatters)
		{
			bool Result = false;
			int St = 0;
			St = Pos;
			FSearchText = SearchText;
			FCaseMatters = CaseMatters;
			if (!FCaseMatters)
			{
				FSearchText = RpDefine.RaveUpperCase(FSearchText);
			}
			FSearchLen = FSearchText != null ? FSearchText.Length : 0;
			Pos = -1;
			Result = SearchNext();
			if (!Result)
			{
				Pos = St;
			}
			return Result;
		}


		/// <summary>
		/// Searches from Pos+1. On a miss, Pos is left unchanged.
		/// </summary>
		public bool SearchNext()
		{
			bool Result = false;
			int Index = 0;
			int St = 0;
			Result = false;
			St = Pos+1;
			if (FCaseMatters)
			{
				Index = Buffer.ToString().IndexOf(FSearchText, St);
			}
			else
			{
				string TMemoBufInput = SysUtils.UpperCase(Buffer.ToString());
				Index = TMemoBufInput.IndexOf(FSearchText, St);
			}
			if (Index >= 0)
			{
				// Pos is set to the 0-based match index.
				Pos = Index;
				Result = true;
			}
			return Result;
		}


		/// <summary>
		/// With formatting, the state at each match start is captured before the delete and insert
		/// and then written back at Pos, so the replacement keeps the first matched character's
		/// formatting. Pos then moves to the last replaced character; replacing "ab" with "xyz" at
		/// 4 gives Pos 6, and the search resumes at 7. At the end the old position is restored,
		/// limited to Size.
		/// </summary>
		public void ReplaceAll(string SearchText, string ReplaceText, bool CaseMatters)
		{
			int SaveLoc = 0;
			bool Found = false;
			SaveLoc = Pos;
			Found = SearchFirst(SearchText, CaseMatters);
			if (HasRPTF())
			{
				while (Found)
				{
					string State = RpRPTF.StateToRPTF(GetStateAtPos(Pos));
					Delete(Pos, SearchText != null ? SearchText.Length : 0);
					Insert(Pos, ReplaceText);
					ReplaceRPTF = true;
					AddRPTFString(State, Pos);
					Pos += (ReplaceText != null ? ReplaceText.Length : 0)-1;
					Found = SearchNext();
				}
			}
			else
			{
				while (Found)
				{
					Delete(Pos, SearchText != null ? SearchText.Length : 0);
					Insert(Pos, ReplaceText);
					Pos += (ReplaceText != null ? ReplaceText.Length : 0)-1;
					Found = SearchNext();
				}
			}
			if (SaveLoc > Size)
			{
				Pos = Size;
			}
			else
			{
				Pos = SaveLoc;
			}
		}


		/// <summary>
		/// Snapshots the text and a separate copy of the records; RestoreBuffer can use the
		/// snapshot any number of times until FreeSaved.
		/// </summary>
		public void SaveBuffer()
		{
			FSaveBuffer = new System.Text.StringBuilder(Buffer.ToString());
			FSaveSize = FSaveBuffer.Length;
			CopyRPTFList(FRPTFList, FSaveRPTFList);
		}


		/// <summary>
		/// Replaces the text and records with copies of the snapshot and rewinds the cursor. Does
		/// nothing when no snapshot exists.
		/// </summary>
		public void RestoreBuffer()
		{
			if (FSaveBuffer != null)
			{
				FBuffer = new System.Text.StringBuilder(FSaveBuffer.ToString());
				CopyRPTFList(FSaveRPTFList, FRPTFList);
				Reset();
			}
		}


		public void FreeSaved()
		{
			if (FSaveBuffer != null)
			{
				ClearRPTFList(FSaveRPTFList);
				FSaveBuffer = null;
				FSaveSize = 0;
			}
		}

		/// <summary>
		/// The width is the device span from PrintStart to PrintEnd, inclusive. Text is measured
		/// with the report font selected, and the canvas font is reselected afterwards.
		/// </summary>
		public override string GetNextLine(ref bool Eol)
		{
			string Result = null;
			int W = 0;
			if (BaseReport == null)
			{
				RpDefine.RaiseError(RpDefine.Trans("TMemoBuf.BaseReport not assigned."));
			}
			TBaseReport _with0 = BaseReport;
			W = _with0.XU2D(PrintEnd)-_with0.XU2D(PrintStart)+1;
			_with0.SelectRPFont();
			Result = GetLine(W, ref Eol);
			_with0.SelectCanvasFont();
			return Result;
		}


		/// <summary>
		/// Counts the lines from the cursor to the end by running GetLine, then restores the cursor
		/// so nothing is consumed.
		/// </summary>
		public override int MemoLinesLeft()
		{
			int Result = 0;
			int W = 0;
			bool L = false;
			if (BaseReport == null)
			{
				RpDefine.RaiseError(RpDefine.Trans("TMemoBuf.BaseReport not assigned."));
			}
			TBaseReport _with0 = BaseReport;
			Result = 0;
			W = _with0.XU2D(PrintEnd)-_with0.XU2D(PrintStart)+1;
			SaveState();
			_with0.SelectRPFont();
			while (Pos < Size)
			{
				string TextStr = GetLine(W, ref L);
				Result++;
			}
			_with0.SelectCanvasFont();
			RestoreState();
			return Result;
		}
        
        /// <summary>
        /// Lines &gt; 0 prints up to that many lines; 0 prints to the end of the text or until
        /// FMaxHeight runs out; a negative count prints nothing. Returns the sum of the heights
        /// used. A line that would overrun the height budget is given back with RestoreState before
        /// the loop stops.
        /// </summary>
        public override double PrintLines(int Lines, bool PrintTabs)
        {
            TBaseReport _with0;
            int W = 0;
            int I = 0;
            int TabIndex = 0;
            double LinesPrinted = 0;
            bool LastEol = false;
            TPrintJustify LineJustify = TPrintJustify.pjLeft;
            byte[] TabString = new byte[61];
            TTab Tab0 = null;
            LinesPrinted = 0;
            if (Lines >= 0)
            {
                if (BaseReport == null)
                {
                    RpDefine.RaiseError(RpDefine.Trans("TMemoBuf.BaseReport not assigned."));
                }
                _with0 = BaseReport;
                TabString[0] = 0;
                // Builds one tab character for each tab that GetTab returns, counting from 1, and
                // prints them before every line.
                if (PrintTabs)
                {
                    Tab0 = _with0.GetTab(1);
                    TabIndex = 1;
                    if (Tab0 != null)
                    {
                        do
                        {
                            byte[] ShortTabs = new byte[256];
                            Elrevia.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref ShortTabs, 255, Elrevia.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(TabString) + "\t");
                            Elrevia.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref TabString, ShortTabs, 60);
                            TabIndex++;
                            Tab0 = _with0.GetTab(TabIndex);
                        }
                        while (Tab0 != null);
                    }
                }
                if (PrintEnd <= PrintStart)
                {
                    RpDefine.RaiseError(RpDefine.Trans("TMemoBuf.PrintEnd must be greater than TMemoBuf.PrintStart"));
                }
                W = _with0.XU2D(PrintEnd) - _with0.XU2D(PrintStart) + 1;
                bool HeightLimited = FMaxHeight > 0;
                I = 0;
                while ((Lines > 0 && I < Lines) || (Lines == 0 && Pos < Size))
                {
                    SaveState();
                    _with0.SelectRPFont();
                    string TextStr = GetLine(W, ref LastEol);
                    _with0.SelectCanvasFont();
                    double LineHeight;
                    if (HasRPTF() && _with0.LineHeightMethod == TLineHeightMethod.lhmFont)
                    {
                        LineHeight = RpRPTF.RPTFTextHeight(BaseReport, TextStr);

                        if (HeightLimited)
                        {
                            FMaxHeight -= LineHeight * 1.2;
                            if (FMaxHeight + 0.001 < 0)
                            {
                                RestoreState();
                                break;
                            }
                        }
                        if (I > 0)
                        {
                            // Paragraph starts (or HardLines) advance with NewLine; wrapped
                            // continuations use SoftLine.
                            if (NewParagraph || HardLines)
                            {
                                _with0.NewLine();
                            }
                            else
                            {
                                _with0.SoftLine();
                            }
                        }
                        _with0.FontHeight = LineHeight;
                        LinesPrinted += LineHeight;
                        _with0.AdjustLine();
                    }
                    else
                    {
                        if (I > 0)
                        {
                            if (NewParagraph || HardLines)
                            {
                                _with0.NewLine();
                            }
                            else
                            {
                                _with0.SoftLine();
                            }
                        }
                        LinesPrinted += _with0.LineHeight;
                    }
                    I++;
                    if (!string.IsNullOrEmpty(Elrevia.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(TabString)))
                    {
                        _with0.Print(Elrevia.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(TabString));
                    }
                    if (HasRPTF())
                    {
                        Justify = RpRPTF.GetJustify(TextStr, Justify);
                    }
                    // The last line of a block-justified paragraph is printed left-aligned instead
                    // of stretched.
                    if (LastEol && Justify == TPrintJustify.pjBlock)
                    {
                        LineJustify = TPrintJustify.pjLeft;
                    }
                    else
                    {
                        LineJustify = Justify;
                    }
                    _with0.PrintJustify(TextStr, _with0.XU2I(PrintStart) + LeftIndent + _with0.LineStartPos() - _with0.XU2I(_with0.SectionLeft), LineJustify, 0, _with0.XU2I(PrintEnd - PrintStart) - (LeftIndent + RightIndent));
                }
                // After the loop, a line advance follows unless NoNewLine is set.
                if (!NoNewLine)
                {
                    if (NewParagraph || HardLines || Pos >= Size)
                    {
                        _with0.NewLine();
                    }
                    else
                    {
                        _with0.SoftLine();
                    }
                }
            }
            return LinesPrinted;
        }
        /// <summary>
        /// With formatting and font-based line height, prints against a height budget. Otherwise it
        /// prints a line count derived from Height / LineHeight, with a small epsilon added before
        /// conversion; a count of zero prints nothing and returns 0.
        /// </summary>
        public double PrintHeight(double Height, bool PrintTabs)
		{
			double Result = 0;
			if (BaseReport == null)
			{
				RpDefine.RaiseError(RpDefine.Trans("TMemoBuf.BaseReport not assigned."));
			}
			TBaseReport _with0 = BaseReport;
			_with0.AdjustLine();
			if (HasRPTF() && _with0.LineHeightMethod == TLineHeightMethod.lhmFont)
			{
				FMaxHeight = Height;
                Result = PrintLines(0, PrintTabs);
				FMaxHeight = 0;
			}
			else
			{
				FMaxHeight = 0;
                int LineCount = (int)Elrevia.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(0.00001 + Height / _with0.LineHeight);
                if (LineCount > 0)
                {
                    Result = PrintLines(LineCount, PrintTabs);
                }
			}
			return Result;
		}


		public double MemoHeightLeft()
		{
			double Result = ConstrainHeightLeft(99999999);
			return Result;
		}


		/// <summary>
		/// Font-based heights add each line at 1.2 times its height while the total stays within
		/// Constraint. Fixed heights clamp to whole lines. Example: LineHeight 0.2 and Constraint
		/// 1.05 give Int(5.25) * 0.2 = 1.0. The cursor is unchanged afterwards.
		/// </summary>
		public double ConstrainHeightLeft(double Constraint)
		{
            double Result = 0;
            double TLineHeight;
            if (BaseReport == null)
			{
				RpDefine.RaiseError(RpDefine.Trans("TMemoBuf.BaseReport not assigned."));
			}
			TBaseReport _with0 = BaseReport;
			if (HasRPTF() && _with0.LineHeightMethod == TLineHeightMethod.lhmFont)
			{
				Result = 0;
				bool LastEol = false;
				int W = _with0.XU2D(PrintEnd)-_with0.XU2D(PrintStart)+1;
				SaveState();
				_with0.SelectRPFont();
				while (Pos < Size)
				{
					string TextStr = GetLine(W, ref LastEol);
					TLineHeight = RpRPTF.RPTFTextHeight(BaseReport, TextStr);
                    TLineHeight = TLineHeight * 1.2;
                    if ((Result + TLineHeight) <= Constraint)
					{
						Result = Result + TLineHeight;
					}
					else
					{
						break;
					}
				}
				_with0.SelectCanvasFont();
				RestoreState();
			}
			else
			{
                Result = MemoLinesLeft() * _with0.LineHeight;
                if (Result > Constraint)
                {
                    Result = Elrevia.Delphi.Units.System.Int(Constraint / _with0.LineHeight) * _with0.LineHeight;
                }
			}
			return Result;
		}


		[System.ComponentModel.Browsable(false)]
		public bool NewParagraph
		{
			get
			{
				bool Result = FNewParagraph;
				return Result;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public string Text
		{
			get
			{
				string Result = GetText();
				return Result;
			}
			set { SetText(value); }
		}


		[System.ComponentModel.Browsable(false)]
		public string RTFText { set { SetRTFText(value); } }


		[System.ComponentModel.Browsable(false)]
		public int Size
		{
			get
			{
				int Result = GetSize();
				return Result;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public int Pos
		{
			get
			{
				int Result = FPos;
				return Result;
			}
			set { SetPos(value); }
		}
		/// <summary>
		/// The live builder; changing it directly does not move the formatting records.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.Text.StringBuilder Buffer
		{
			get
			{
				System.Text.StringBuilder Result = FBuffer;
				return Result;
			}
		}


		/// <summary>
		/// Shares FNoNewLine with NoNewLine.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool NoCRLF
		{
			get
			{
				bool Result = FNoNewLine;
				return Result;
			}
			set { FNoNewLine = value; }
		}


		[System.ComponentModel.Browsable(false)]
		public bool NoNewLine
		{
			get
			{
				bool Result = FNoNewLine;
				return Result;
			}
			set { FNoNewLine = value; }
		}


		[System.ComponentModel.Browsable(false)]
		public int BufferInc
		{
			get
			{
				int Result = FBufferInc;
				return Result;
			}
			set { FBufferInc = value; }
		}


		[System.ComponentModel.Browsable(false)]
		public TMemo Memo { set { SetMemo(value); } }


		[System.ComponentModel.Browsable(false)]
		public TRichEdit RichEdit { set { SetRichEdit(value); } }


		[System.ComponentModel.Browsable(false)]
		public bool ProcessRPTF
		{
			get
			{
				bool Result = FProcessRPTF;
				return Result;
			}
			set { FProcessRPTF = value; }
		}
	}
}
