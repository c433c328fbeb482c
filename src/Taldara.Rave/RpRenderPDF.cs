/*
 * Writes the catalog, outlines and pages dictionary objects of a PDF as text, each InitData
 * printing into the object's own DataStream and then rewinding it to position 0. Without
 * BufferDocument the three take sequential IDs from RvRenderPDF.CurrentID (catalog 1, each later
 * call one more), so the catalog must run before outlines and pages, and the pages object then
 * writes its ID back into text already in the main data stream. With buffering, IDs and references
 * come from each object's GetID.
 */
using System;
using System.ComponentModel;
using Taldara.Rave.Units;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
	[Elrevia.Delphi.TUnitName("Taldara.Rave.RpRenderPDF")]
	public class TRPPDFCatalog: TRPPDFObject
	{
		protected internal bool FShowOutlines;
		protected internal override void InitData()
		{
			TRPPDFObject OutlinesObject = this.RvRenderPDF.OutlinesObject;
			TRPPDFObject PagesObject = this.RvRenderPDF.PagesObject;
			if ( ! this.RvRenderPDF.BufferDocument )
			{
				// Restarts numbering, so in unbuffered output the catalog is object 1.
				this.RvRenderPDF.CurrentID = 1;
				this.SetID(this.RvRenderPDF.FCurrentID);
			}
			this.RvRenderPDF.ActiveStream = this.DataStream;
			this.RvRenderPDF.PrintLnF("%d 0 obj", new object[] {this.GetID()});
			this.RvRenderPDF.PrintLn("<<");
			this.RvRenderPDF.PrintLn("/Type /Catalog");
			if (this.RvRenderPDF.BufferDocument)
			{
				this.RvRenderPDF.PrintLnF("/Outlines %d 0 R", new object[] {OutlinesObject.GetID()});
				this.RvRenderPDF.PrintLnF("/Pages %d 0 R", new object[] {PagesObject.GetID()});
			}
			else
			{
				// The outlines reference is the literal 2, which matches only if TRPPDFOutlines is
				// the next object to take an ID; the pages reference holds blanks instead of a
				// number.
				this.RvRenderPDF.PrintLn("/Outlines 2 0 R");
				this.RvRenderPDF.PrintLn("/Pages        0 R");
			}
			if (this.ShowOutlines)
			{
				this.RvRenderPDF.PrintLn("/PageMode /UseOutlines");
			}
			this.RvRenderPDF.PrintLn(">>");
			this.RvRenderPDF.PrintLn("endobj");
			this.RvRenderPDF.PrintLn("");
			this.RvRenderPDF.ActiveStream.Position = 0;
		}

		[Browsable(false)]
		public bool ShowOutlines
		{
			get
			{
				bool Result = this.FShowOutlines;
				return Result;
			}
			set
			{
				this.FShowOutlines = value;
			}
		}

		static TRPPDFCatalog()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderPDF).TypeHandle);
		}

		public TRPPDFCatalog(Object AOwner) : base(AOwner)
		{
		}
	}

	[Elrevia.Delphi.TUnitName("Taldara.Rave.RpRenderPDF")]
	public class TRPPDFOutlines: TRPPDFObject
	{
		protected internal override void InitData()
		{
			if ( ! this.RvRenderPDF.BufferDocument )
			{
				this.RvRenderPDF.CurrentID = this.RvRenderPDF.CurrentID + 1;
				this.SetID(this.RvRenderPDF.CurrentID);
			}
			this.RvRenderPDF.ActiveStream = this.DataStream;
			Elrevia.Vcl.TStringList OutlineList = this.RvRenderPDF.OutlineList;
			this.RvRenderPDF.PrintLnF("%d 0 obj", new object[] {this.GetID()});
			this.RvRenderPDF.PrintLn("<<");
			this.RvRenderPDF.PrintLn("/Type /Outlines");
			// Counts the entries in OutlineList; with none the count is 0.
			this.RvRenderPDF.PrintLnF("/Count %d", new object[] {OutlineList.Count});
			this.RvRenderPDF.PrintLn(">>");
			this.RvRenderPDF.PrintLn("endobj");
			this.RvRenderPDF.PrintLn("");
			this.RvRenderPDF.ActiveStream.Position = 0;
		}

		static TRPPDFOutlines()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderPDF).TypeHandle);
		}

		public TRPPDFOutlines(Object AOwner) : base(AOwner)
		{
		}
	}

	[Elrevia.Delphi.TUnitName("Taldara.Rave.RpRenderPDF")]
	public class TRPPDFPages: TRPPDFObject
	{
		protected internal int FOpenPage;
		protected internal override void InitData()
		{
			// Holder.id carries this object's ID to the two patch helpers and to the header line;
			// in buffered mode it is not read.
			RecordIdHolder Holder = default(RecordIdHolder);
			if ( ! this.RvRenderPDF.BufferDocument )
			{
				this.RvRenderPDF.CurrentID = this.RvRenderPDF.CurrentID + 1;
				this.SetID(this.RvRenderPDF.CurrentID);
				Holder.id = GetID();
				WritePagesHeaderId(ref Holder, this);
				WritePageObjectIds(ref Holder, this);
			}
			this.RvRenderPDF.ActiveStream = this.DataStream;
			if (this.RvRenderPDF.BufferDocument)
				this.RvRenderPDF.PrintLnF("%d 0 obj", new object[] {GetID()});
			else
				this.RvRenderPDF.PrintLnF("%d 0 obj", new object[] {Holder.id});
			this.RvRenderPDF.PrintLn("<<");
			this.RvRenderPDF.PrintLn("/Type /Pages");
			this.RvRenderPDF.PrintLnF("/Count %d", new object[] {this.RvRenderPDF.PageList.Count});
			this.RvRenderPDF.PrintLnF("/Kids [ %s ] ", new object[] {this.GetPageReferences()});
			this.RvRenderPDF.PrintLn(">>");
			this.RvRenderPDF.PrintLn("endobj");
			this.RvRenderPDF.PrintLn("");
			this.RvRenderPDF.ActiveStream.Position = 0;
		}

		/// <summary>
		/// Builds the /Kids list as "ID 0 R" entries in PageList order; page IDs 5, 7 and 9 give "5
		/// 0 R 7 0 R 9 0 R" once the last character is cut. A line break follows the entries at
		/// indices 25, 50 and so on, and an empty PageList gives an empty string.
		/// </summary>
		public string GetPageReferences()
		{
			int I = 0;
			int N;
			int i;
			TRPPDFObject PageObject = default(TRPPDFObject);
			string Result = "";
			N = this.RvRenderPDF.PageList.Count - 1;
			i = I;
			if (N >= i)
			{
				N++;
				do
				{
					PageObject = this.RvRenderPDF.PageList.get_Objects(i) as TRPPDFObject;
					Result = Result + this.RvRenderPDF.FormatEx("%d 0 R ", new object[] {PageObject.GetID()});
					if (i % 25 == 0
					    && i > 0)
					{
						Result = Result + "\r\n";
					}
					i++;
				} while (i != N);
			}
			if (Result.Length > 0)
				Result = Result.Substring(0, Result.Length - 1);
			return Result;
		}

		[Browsable(false)]
		public int OpenPage
		{
			get
			{
				int Result = this.FOpenPage;
				return Result;
			}
			set
			{
				this.FOpenPage = value;
			}
		}

		static TRPPDFPages()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRenderPDF).TypeHandle);
		}

		public TRPPDFPages(Object AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Overwrites the bytes at absolute offset 72 of RvRenderPDF.DataStream with this object's
		/// ID, then returns to the end so later output appends.
		/// </summary>
		private static void WritePagesHeaderId(ref RecordIdHolder Holder, TRPPDFPages Self)
		{
			Self.RvRenderPDF.ActiveStream = Self.RvRenderPDF.DataStream;
			Self.RvRenderPDF.ActiveStream.Position = 72;
			Self.RvRenderPDF.PrintF("%d", new object[] {Holder.id});
			Self.RvRenderPDF.ActiveStream.Position = Self.RvRenderPDF.ActiveStream.Size;
		}

		/// <summary>
		/// For each page, seeks to FileOffset plus 33 plus the digit count of the page's own ID and
		/// writes the pages object's ID there; a page with ID 12 at offset 1000 is patched at 1035.
		/// The position goes back to the end afterwards.
		/// </summary>
		private static void WritePageObjectIds(ref RecordIdHolder Holder, TRPPDFPages Self)
		{
			Self.RvRenderPDF.ActiveStream = Self.RvRenderPDF.DataStream;
			TRPPDFPage PageObject;
			int K = 0;
			int L = Self.RvRenderPDF.PageList.Count - 1;
			int l = K;
			if (L >= l)
			{
				L++;
				do
				{
					PageObject = Self.RvRenderPDF.PageList.get_Objects(l) as TRPPDFPage;
					Self.RvRenderPDF.ActiveStream.Position = PageObject.FileOffset + 33 + SysUtils.IntToStr(PageObject.GetID()).Length;
					Self.RvRenderPDF.PrintF("%d", new object[] {Holder.id});
					l++;
				} while (l != L);
			}
			Self.RvRenderPDF.ActiveStream.Position = Self.RvRenderPDF.ActiveStream.Size;
		}
	}
}
