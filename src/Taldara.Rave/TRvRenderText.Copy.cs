/*
 * Renders report output as plain text. Text calls with page coordinates become character columns
 * and lines, using CPI and LPI with the left and top borders. Each item is stored in PageList,
 * which holds one TList per line sorted by column. PageEnd writes every line with space padding
 * and a CRLF, adds an optional form-feed string, then empties the list. PrintRender opens the
 * output file, adding an extension if the name has none, and runs a TRPConverter over the input
 * stream with this renderer passed as its target.
 */
#pragma warning disable 109
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave.Units;
using Elrevia.Vcl.Units;
using Elrevia.Delphi.Units;
namespace Taldara.Rave
{
// #####################################################
// #                                                   #
// #                TRvRenderText Class                #
// #                -------------------                #
// #                                                   #
// #####################################################

[TUnitName("Taldara.Rave.RpRenderText")]
public class TRvRenderText : TRPRenderStream
{
	/* ### FIELDS AND PROPERTIES ######################## */
	protected internal string FFormFeedStr;
	[Browsable(false)]
	public string FormFeedStr
	{
		get
		{
			string Result = this.FFormFeedStr;
			return Result;
		}
		set
		{
			this.FFormFeedStr = value;
		}
	}
	protected internal double FTopBorder;
	[Browsable(true)]
	public double TopBorder
	{
		get
		{
			double Result = this.FTopBorder;
			return Result;
		}
		set
		{
			this.FTopBorder = value;
		}
	}
	protected internal double FLeftBorder;
	[Browsable(true)]
	public double LeftBorder
	{
		get
		{
			double Result = this.FLeftBorder;
			return Result;
		}
		set
		{
			this.FLeftBorder = value;
		}
	}
	protected internal double FCPI;
	[Browsable(true)]
	public double CPI
	{
		get
		{
			double Result = this.FCPI;
			return Result;
		}
		set
		{
			this.FCPI = value;
		}
	}
	protected internal double FLPI;
	[Browsable(true)]
	public double LPI
	{
		get
		{
			double Result = this.FLPI;
			return Result;
		}
		set
		{
			this.FLPI = value;
		}
	}
	protected internal bool FFormFeed;
	[DefaultValue(true)]
	[Browsable(true)]
	public bool FormFeed
	{
		get
		{
			bool Result = this.FFormFeed;
			return Result;
		}
		set
		{
			this.FFormFeed = value;
		}
	}

	/* ### METHODS ###################################### */
	protected internal double TextWidth(string Text)
	{
		// Width in page units is the character count divided by CPI, so 20 characters at CPI 10
		// are 2.0 wide; null counts as zero characters.
		double Result = ((Text != null) ? Text.Length : 0) / this.CPI;
		return Result;
	}
	protected internal int ColAt(double Pos)
	{
		// Adding 0.4999 before rounding pushes most fractions up to the next column: Pos 1.23 with
		// border 0 and CPI 10 gives 12.7999, so column 13. A position on the border rounds to 0
		// and is clamped to column 1.
		int Result = (int)System.Math.Round((Pos-this.FLeftBorder)*this.CPI+0.4999);
		if ((Result<1)) Result=1;
		return Result;
	}
	protected internal int LineAt(double Pos)
	{
		int Result = (int)System.Math.Round((Pos-this.FTopBorder)*this.LPI+0.4999);
		if ((Result<1)) Result=1;
		return Result;
	}
	protected internal string MakeSpaces(byte Count)
	{
		string Result = "";
		if ((Count>0)) Result = Elrevia.Delphi.Units.System.StringOfChar(' ',(int)Count);
		return Result;
	}
	protected internal void ClearPageList()
	{
		TList P;
		TList L;
		// Frees each stored item, then its line list, working from the end, so PageList is left
		// empty but still allocated.
		L = this.PageList;
		while ((L.Count>0))
		{
			P = (L.get_Items(L.Count-1) as TList);
			while ((P.Count>0))
			{
				(P.get_Items(P.Count-1) as TTextItem).Free();
				P.Delete(P.Count-1);
			}
			P.Free();
			L.Delete(L.Count-1);
		}
	}
	protected internal void AddTextItem(ref TTextItem TextItem, int Line)
	{
		while ((this.PageList.Count<Line)) this.PageList.Add(new TList());
		TList LList;
		LList = (this.PageList.get_Items(Line-1) as TList);
		// The item goes before the first one with a larger column, so each line stays sorted by
		// column and equal columns keep the order they were added in.
		for (int I = 0; I < LList.Count; I++)
		{
			if (((LList.get_Items(I) as TTextItem).Col>TextItem.Col))
			{
				LList.Insert(I,TextItem);
				return;
			}
		}
		LList.Add(TextItem);
	}
	protected internal void WriteStr(string Value)
	{
		Print(Value);
	}

	/* ### VIRTUAL METHODS ############################## */
	protected internal override void PageEnd()
	{
		TTextItem TextItem;
		int ColOffset;
		TList List;
		int PageCount = this.PageList.Count;
		for (int K = 1; K <= PageCount; K++)
		{
			List = (this.PageList.get_Items(K-1) as TList);
			// ColOffset is the column the output cursor sits at on the current line.
			ColOffset = 1;
			int ItemCount = List.Count;
			for (int TextIndex = 0; TextIndex < ItemCount; TextIndex++)
			{
				TextItem = (List.get_Items(TextIndex) as TTextItem);
				// A gap is filled with spaces: cursor at 1 and item at column 11 write 10 spaces.
				// An item starting left of the cursor gets a carriage return and spaces up to its
				// column, so it overprints earlier text.
				if ((TextItem.Col>ColOffset)) WriteStr(MakeSpaces((byte)(TextItem.Col-ColOffset)));
				else
				if ((TextItem.Col<ColOffset)) WriteStr("\r"+MakeSpaces((byte)(TextItem.Col-1)));
				WriteStr(TextItem.Data);
				ColOffset=TextItem.Col+((TextItem.Data != null)?TextItem.Data.Length:0);
			}
			WriteStr(((char)(13)).ToString()+((char)(10)).ToString());
		}
		// The form feed comes after all lines, and the list is then cleared so the next page
		// starts empty.
		if (this.FormFeed) WriteStr(this.FormFeedStr);
		ClearPageList();
	}
	protected internal override void LeftText([System.Runtime.InteropServices.In] string AText, [System.Runtime.InteropServices.In] double AX, [System.Runtime.InteropServices.In] double AY)
	{
		TTextItem TextItem = new TTextItem();
		// Text is stored as given. Only CenterText and RightText strip it with StripRPTF.
		TextItem.Col = ColAt(AX);
		TextItem.Data = AText;
		AddTextItem(ref TextItem,LineAt(AY));
	}
	protected internal override void CenterText([System.Runtime.InteropServices.In] string AText, [System.Runtime.InteropServices.In] double AX, [System.Runtime.InteropServices.In] double AY)
	{
		if (!String.IsNullOrEmpty(AText))
		{
			string S;
			S = StripRPTF(AText);
			// Measuring the stripped text counts only visible characters. For example, 10
			// characters at CPI 10 have width 1.0, so AX 4.0 starts the text at 3.5.
			LeftText(S,AX-TextWidth(S)/2,AY);
		}
	}
	protected internal override void RightText([System.Runtime.InteropServices.In] string AText, [System.Runtime.InteropServices.In] double AX, [System.Runtime.InteropServices.In] double AY)
	{
		if (!String.IsNullOrEmpty(AText))
		{
			string S;
			S = StripRPTF(AText);
			LeftText(S,AX-TextWidth(S),AY);
		}
	}
	protected internal override void PrintSpaces([System.Runtime.InteropServices.In] string AText, [System.Runtime.InteropServices.In] double AX, [System.Runtime.InteropServices.In] double AY, [System.Runtime.InteropServices.In] double AWidth)
	{
		double SpaceWidth;
		int Count;
		int I;
		double W;
		string S;
		S = AText;
		Count = CountSpaces(S);
		if ((Count==0))
		{
			I = 2;
			while (I <= ((S != null) ? S.Length : 0))
			{
				if ((S[I-2] != ' ') && (S[I-1] != ' '))
				{
					Elrevia.Delphi.Units.System.Insert(" ",ref S,I);
					Count=Count+1;
					I=I+1;
				}
				I=I+1;
			}
		}
		// At least 1 keeps the division below from being by zero, for example with
		// single-character text.
		if ((Count==0)) Count=1;
		W = TextWidth(" ");
		// Each space gets its normal width plus an even share of the slack. For "a b c" at CPI 10
		// with AWidth 2.0, that is 0.1 + (2.0 - 0.5)/2 = 0.85.
		SpaceWidth = W+(AWidth-TextWidth(S))/Count;
		string x = GetFirstWord(ref S);
		double px = AX, py = AY;
		LeftText(x,px,py);
		AdjustXY(ref px,ref py,TextWidth(x));
		while (!String.IsNullOrEmpty(S))
		{
			string Spaces = GetSpaces(ref S);
			Count = (Spaces != null) ? Spaces.Length : 0;
			x = GetFirstWord(ref S);
			// Each later word is right-aligned in a field equal to its own width plus its
			// preceding spaces times SpaceWidth.
			PrintRightWidth(ref px,ref py,x,TextWidth(x)+Count*SpaceWidth);
		}
	}
	protected internal override void PrintRightWidth(ref double AX, ref double AY, string AText, double Width)
	{
		int SpaceCount;
		double SpaceWidth;
		double Margin;
		Margin = Width-TextWidth(AText);
		SpaceWidth = TextWidth(" ");
		SpaceCount = 0;
		if ((SpaceWidth>0))
		{
			// The leftover width becomes a whole number of spaces: a field 1.0 wide holding "ab"
			// at CPI 10 leaves 0.8, which gives 8 spaces. The SpaceWidth check avoids dividing by
			// zero.
			SpaceCount=(int)System.Math.Round(Margin/SpaceWidth);
		}
		if ((SpaceCount>0))
		{
			string S;
			S = MakeSpaces((byte)SpaceCount);
			LeftText(S,AX,AY);
			AdjustXY(ref AX,ref AY,TextWidth(S));
		}
		AdjustXY(ref AX,ref AY,TextWidth(AText));
		// The position was moved past the text, so right-aligning here puts the text inside the
		// field.
		RightText(AText,AX,AY);
	}
	protected internal override void DocBegin()
	{
		// A stream already opened, as PrintRender does, is kept.
		if ((this.FOutputStream==null)) InitFileStream(this.OutputFileName);
	}
	protected internal override void DocEnd()
	{
		FreeFileStream();
	}

	/* ---------------------------------------------------------------------- */
	public TRvRenderText(Component AOwner) : base(AOwner)
	{
		// By default the renderer uses 10 characters per inch, 6 lines per inch, and character 12
		// as the form feed.
		DisplayName = "Plain Text (TXT)";
		FileExtension = "*.txt";
		PageList = new TList();
		this.FFormFeed = true;
		this.FFormFeedStr = ((char)(12)).ToString();
		this.FCPI = 10;
		this.FLPI = 6;
	}
	public override void Dispose()
	{
		if ((!this.Disposed_))
		{
			// Items and line lists are freed before PageList itself.
			ClearPageList();
			object TempObject;
			TempObject = this.PageList;
			SysUtils.FreeAndNil(ref TempObject);
			PageList = (TempObject as TList);
			base.Dispose();
			this.Disposed_ = true;
		}
	}
	public TSize GetTextExtent(string Value)
	{
		TSize Result = new TSize();
		return Result;
	}
	public override void PrintRender(TStream NDRStream, [TFileName] string OutputFileName)
	{
		TRPConverter Converter;
		string Ext;
		// Without a dot, the extension is taken from FileExtension, from its first dot up to any
		// ';'. "*.txt" gives ".txt", so "report" becomes "report.txt".
		if ((Elrevia.Delphi.Units.System.Pos(".",OutputFileName)<1))
		{
			Ext = this.FileExtension;
			Ext = Elrevia.Delphi.Units.System.Copy(Ext,Elrevia.Delphi.Units.System.Pos(".",this.FileExtension),(this.FileExtension != null)?this.FileExtension.Length:0);
			if ((Elrevia.Delphi.Units.System.Pos(";",Ext)>0)) Ext = Elrevia.Delphi.Units.System.Copy(Ext,1,Elrevia.Delphi.Units.System.Pos(";",Ext)-1);
			OutputFileName = OutputFileName+Ext;
		}
		InitFileStream(OutputFileName);
		Converter = new TRPConverter(NDRStream,this);
		try
		{
			Converter.Generate(0,0);
		}
		finally
		{
			// The converter is freed even if Generate throws.
			Converter.Free();
		}
	}

	/* ---------------------------------------------------------------------- */
	static TRvRenderText() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderText).TypeHandle); }
}
#pragma warning restore 109
}
