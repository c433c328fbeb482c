/*
 * Holds the report page, the project item it derives from and the container beneath both. A page
 * keeps its width, height, paper size and orientation consistent with each other. Every size
 * change redraws the page and passes the old and new dimensions to AnchorAdjustAll. A project item
 * saves its script module as a 4-byte length followed by that many bytes, and loads it back the
 * same way. It also cleans its parameter lines, opens and closes itself, and passes a need to
 * recompile up to its project. The container keeps its children in a list whose order is their
 * stacking depth.
 */
using Elrevia.Delphi;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Elrevia.Vcl;
using System.ComponentModel;
using System.Drawing;
using Elrevia.Delphi.Units;
using Elrevia.Vcl.Units;
using Taldara.Rave;
using Taldara.Rave.Units;
namespace Taldara.Rave
{
    #region TRavePage class
	///<remarks>
	///<para>
	///The TRavePage class is used to define one page of the report. The page defines available size for control  placement.
	///</para>
	///</remarks>
	public partial class TRavePage : TRaveProjectItem
	{
		/// <summary>
		/// Marks a page whose dimensions were set by hand. Any direct width or height change
		/// switches the paper size to this value, and StorePageDim treats it as a reason to store
		/// the dimensions.
		/// </summary>
		private const int PaperUserDef = 256;
		/// <summary>
		/// The number of entries SetPaperSize searches in RpDefine.PaperSizeName; the loop runs 1
		/// to 43 and reads index i1 - 1, so indexes 0 to 42.
		/// </summary>
		private const int PaperSizeCount = 43;

		/// <summary>
		/// Redraws only when the value actually changes, so assigning the same value costs nothing.
		/// </summary>
		protected internal void SetGridLines(int Value)
		{
			if (FGridLines != Value)
			{
				FGridLines = Value;
				Invalidate();
			}
		}
		
		protected internal void SetGridSpacing(double Value)
		{
			if (FGridSpacing != Value)
			{
				FGridSpacing = Value;
				Invalidate();
			}
		}
		
		/// <summary>
		/// Widths that are not greater than zero are ignored silently. The page becomes
		/// user-defined, and only the width is reported as changed, e.g. 8 to 10 gives
		/// AnchorAdjustAll(true, 8, 10, false, h, h).
		/// </summary>
		protected internal void SetPageWidth(double Value)
		{
			if (RvUtil.FGT(Value, 0.0))
			{
				double XOld = FPageWidth;
				FPageWidth = Value;
				FPaperSize = PaperUserDef;
				Invalidate();
				AnchorAdjustAll(RvUtil.FNE(XOld, FPageWidth), XOld, FPageWidth, false, FPageHeight, FPageHeight);
			}
		}
		
		/// <summary>
		/// Mirrors SetPageWidth for the height: non-positive values are ignored, and the width is
		/// passed to AnchorAdjustAll as unchanged.
		/// </summary>
		protected internal void SetPageHeight(double Value)
		{
			if (RvUtil.FGT(Value, 0.0))
			{
				double YOld = FPageHeight;
				FPageHeight = Value;
				FPaperSize = PaperUserDef;
				Invalidate();
				AnchorAdjustAll(false, FPageWidth, FPageWidth, RvUtil.FNE(YOld, FPageHeight), YOld, FPageHeight);
			}
		}
		
		/// <summary>
		/// Copies only Name, Tag, PageWidth and PageHeight into another page. The source name is
		/// cleared before the destination takes it, so the two never hold the same name at once.
		/// The sizes go through the setters, so the destination ends up with the user-defined paper
		/// size.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject Dest)
		{
			if (Dest is TRavePage)
			{
				TRavePage _lD_Dest = Dest as TRavePage;
				String savedName = Name;
				Name = "";
				_lD_Dest.Name = savedName;
				_lD_Dest.Tag = Tag;
				_lD_Dest.PageWidth = PageWidth;
				_lD_Dest.PageHeight = PageHeight;
			}
			else base.AssignTo(Dest);
		}
		
		/// <summary>
		/// When OldItem is replaced by NewItem, a GotoPage that pointed at OldItem follows the
		/// replacement; a null NewItem clears the link.
		/// </summary>
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (GotoPage != null && GotoPage.Equals(OldItem))
				GotoPage = (TRavePage)( NewItem );
		}
		
		/// <summary>
		/// Looks up Value in the paper table and takes its dimensions. A zero entry leaves that
		/// dimension as it was. In landscape the entry's width becomes the page height and its
		/// height the page width: an entry of 5 by 8 gives width 8 and height 5. A value missing
		/// from the table changes no dimension but is still stored.
		/// </summary>
		protected internal void SetPaperSize(int Value)
		{
			if (Value != FPaperSize)
			{
				int i1;
				double XOld = FPageWidth;
				double YOld = FPageHeight;
				int ForEndVar1 = PaperSizeCount;
				for (i1 = 1; i1 <= ForEndVar1; i1++)
				{
					if (RpDefine.PaperSizeName[i1 - 1].PaperSize == Value)
					{
						if (RpDefine.PaperSizeName[i1 - 1].PaperWidth != 0.0)
						{
							if (FOrientation == TOrientation.poLandScape)
								FPageHeight = RpDefine.PaperSizeName[i1 - 1].PaperWidth;
							else FPageWidth = RpDefine.PaperSizeName[i1 - 1].PaperWidth;
						}
						if (RpDefine.PaperSizeName[i1 - 1].PaperHeight != 0.0)
						{
							if (FOrientation == TOrientation.poLandScape)
								FPageWidth = RpDefine.PaperSizeName[i1 - 1].PaperHeight;
							else FPageHeight = RpDefine.PaperSizeName[i1 - 1].PaperHeight;
						}
						break;
					}
				}
				FPaperSize = Value;
				// Reports each dimension as changed only when it differs from its value before the
				// lookup.
				AnchorAdjustAll(RvUtil.FNE(XOld, FPageWidth), XOld, FPageWidth, RvUtil.FNE(YOld, FPageHeight), YOld, FPageHeight);
				Invalidate();
			}
		}
		
		/// <summary>
		/// The sides are swapped only when moving into or out of landscape; a change between two
		/// other orientations swaps nothing. After the swap FPageHeight holds the old width, so
		/// going from 5 by 8 to landscape calls AnchorAdjustAll(true, 5, 8, true, 8, 5). A square
		/// page reports no change.
		/// </summary>
		protected internal void SetOrientation(TOrientation Value)
		{
			if (Value != FOrientation)
			{
				if (Value == TOrientation.poLandScape || FOrientation == TOrientation.poLandScape)
				{
					double OldDig = FPageWidth;
					FPageWidth = FPageHeight;
					FPageHeight = OldDig;
					AnchorAdjustAll(RvUtil.FNE(FPageWidth, FPageHeight), FPageHeight, FPageWidth, RvUtil.FNE(FPageWidth, FPageHeight), FPageWidth, FPageHeight);
					Invalidate();
				}
				// Stored after the swap, so the test above still sees the previous orientation.
				FOrientation = Value;
			}
		}
		
		/// <summary>
		/// GridLines and GridSpacing go through their setters. The spacing default is divided by
		/// the project's UnitsFactor, so Project must already resolve to a TRaveProjectManager
		/// here. A page owned directly by the project manager is marked Global.
		/// </summary>
		public TRavePage(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FPage = this;
			FGlobal = AOwner is TRaveProjectManager;
			FPageWidth = RvDefine.PaperWidth;
			FPageHeight = RvDefine.PaperHeight;
			FPaperSize = RvDefine.PaperSize;
			FBin = -1;
			FVisible = true;
			GridLines = RvDefine.GridLines;
			GridSpacing = RvDefine.GridSpacing / (Project as TRaveProjectManager).UnitsFactor;
			FOrientation = TOrientation.poDefault;
		}
		
		/// <summary>
		/// The Disposed_ flag makes a second call do nothing.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Unlike the base class, a page sets no MasterProject, and lets the reader add components
		/// only for a global page.
		/// </summary>
		public override void LoadFromStreamHelper(TStreamHelper StreamHelper)
		{
			TRaveReader Reader = new TRaveReader(StreamHelper);
			try
			{
				Reader.AddComponents = Global;
				Reader.ReadIntoComponent(this);
			}
			finally
			{
				Reader.Free();
			}
		}
		
		/// <summary>
		/// True for the user-defined size or -1. stored_PageWidth and stored_PageHeight return this
		/// result.
		/// </summary>
		public bool StorePageDim()
		{
    bool result;
			result = FPaperSize == PaperUserDef ||  (FPaperSize == -1);
			return result;
		}
		
		public override void PrepareModule()
		{
			RvClass.RavePrepareModule(this);
		}
		
		/// <summary>
		/// Does nothing when both sizes already match. Otherwise it restores the designed layout,
		/// applies the new size and saves the layout again. Unlike the setters it has no
		/// positive-size check.
		/// </summary>
		public void PrepareSize(double AWidth, double AHeight)
		{
			if (RvUtil.FNE(PageWidth, AWidth) || RvUtil.FNE(PageHeight, AHeight))
			{
				RestoreDesigned();
				double XOld = FPageWidth;
				double YOld = FPageHeight;
				FPageHeight = AHeight;
				FPageWidth = AWidth;
				FPaperSize = PaperUserDef;
				AnchorAdjustAll(RvUtil.FNE(XOld, FPageWidth), XOld, FPageWidth, RvUtil.FNE(YOld, FPageHeight), YOld, FPageHeight);
				Invalidate();
				SaveDesigned();
			}
		}
		
		/// <summary>
		/// The three pip methods forward to the designer when one is attached, and are silently
		/// ignored otherwise.
		/// </summary>
		public void AddPip(byte Index, TRaveControl Control, Elrevia.Vcl.TCursor Cursor, double X, double Y)
		{
			if (Designer != null)
				Designer.AddPip(Index, Control, Cursor, X, Y);
		}
		
		public void UpdatePip(byte Index, TRaveControl Control, double X, double Y)
		{
			if (Designer != null)
				Designer.UpdatePip(Index, Control, X, Y);
		}
		
		public void SwitchPips(TRavePip RavePip, byte SwitchIdx)
		{
			if (Designer != null)
				Designer.SwitchPips(RavePip, SwitchIdx);
		}


		[Browsable(false)]
		public TRaveDesigner Designer
		{
			get
			{
    TRaveDesigner result;
				result = FDesigner;
				return result;
			}
			set { FDesigner = value; }
		}
		[Browsable(false)]
		public bool Global
		{
			get
			{
    bool result;
				result = FGlobal;
				return result;
			}
		}
		[Browsable(false)]
		public Elrevia.Vcl.TWinControl Storage
		{
			get
			{
    TWinControl result;
				result = FStorage;
				return result;
			}
			set { FStorage = value; }
		}
		///<summary>Paper bin to print from. The default value of -1 selects the default bin.
		///</summary>
		[Browsable(true)]
		public int Bin
		{
			get
			{
    int result;
				result = FBin;
				return result;
			}
			set { FBin = value; }
		}
		[Browsable(true)]
		public string BinCustom
		{
			get
			{
    string result;
				result = FBinCustom;
				return result;
			}
			set { FBinCustom = value; }
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TGotoMode GotoMode
		{
			get
			{
    TGotoMode result;
				result = FGotoMode;
				return result;
			}
			set { FGotoMode = value; }
		}
		[Browsable(true)]
		public TRavePage GotoPage
		{
			get
			{
				return FGotoPage;
			}
			set { FGotoPage = value; }
		}
		[Browsable(true)]
		public int GridLines
		{
			get
			{
    int result;
				result = FGridLines;
				return result;
			}
			set { SetGridLines(value); }
		}
		[Browsable(true)]
		public double GridSpacing
		{
			get
			{
    double result;
				result = FGridSpacing;
				return result;
			}
			set { SetGridSpacing(value); }
		}
		[Browsable(true)]
		public TOrientation Orientation
		{
			get
			{
				return FOrientation;
			}
			set { SetOrientation(value); }
		}
		public double PageHeight
		{
			get
			{
    double result;
				result = FPageHeight;
				return result;
			}
			set { SetPageHeight(value); }
		}
		public bool stored_PageHeight()
		{
    bool result;
			result = StorePageDim();
			return result;
		}
		public double PageWidth
		{
			get
			{
    double result;
				result = FPageWidth;
				return result;
			}
			set { SetPageWidth(value); }
		}
		public bool stored_PageWidth()
		{
    bool result;
			result = StorePageDim();
			return result;
		}
		[Browsable(true)]
		public int PaperSize
		{
			get
			{
    int result;
				result = FPaperSize;
				return result;
			}
			set { SetPaperSize(value); }
		}
		[Browsable(true)]
		public new Elrevia.Vcl.TStrings Parameters
		{
			get
			{
				return base.Parameters;
			}
			set { base.Parameters = value; }
		}
		[Browsable(true)]
		public new Elrevia.Vcl.TStrings PIVars
		{
			get
			{
				return base.PIVars;
			}
			set { base.PIVars = value; }
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public bool WasteFit
		{
			get
			{
    bool result;
				result = FWasteFit;
				return result;
			}
			set { FWasteFit = value; }
		}
	}
 #endregion TRavePage class
 
 #region TRaveProjectItem class
	///<remarks>
	///<para>
	///The TRaveProjectItem is a base class for items of the report project, such as TRavePage.
	///</para>
	///</remarks>
	public partial class TRaveProjectItem : TRaveContainerComponent
	{
		/// <summary>
		/// Frees any existing module first. It then reads a 4-byte length and that many bytes into
		/// a memory stream, rewinds it and builds a new module from it. Any exception sets
		/// CompileNeeded instead of propagating, and leaves Module null when it arose before the
		/// assignment.
		/// </summary>
		protected internal void ReadModule(Elrevia.Vcl.TReader Reader)
		{
			TMemoryStream MemoryStream;
			int BufferLen = 0;
			byte[] Buffer;
			if (Module != null)
			{
				object T = FModule;
				SysUtils.FreeAndNil(ref T);
				FModule = T as TRaveModule;
			}
			MemoryStream = new TMemoryStream();
			try
			{
				Reader.Read(ref BufferLen, 4);
				MemoryStream.SetSize(BufferLen);
				Buffer = new byte[BufferLen > 0 ? BufferLen : 0];
				Reader.Read(ref Buffer, BufferLen);
				MemoryStream.Write(Buffer, 0, BufferLen);
				MemoryStream.Position = (long)0;
				Module = RvClass.CreateRaveModule(MemoryStream, this, this);
			}
			catch (System.Exception)
			{
				CompileNeeded = true;
			}
			finally
			{
				MemoryStream.Free();
			}
		}
		
		/// <summary>
		/// Writes the format ReadModule expects: the byte count as 4 bytes, then the saved module
		/// bytes. Needs a non-null Module.
		/// </summary>
		protected internal void WriteModule(Elrevia.Vcl.TWriter Writer)
		{
			TMemoryStream MemoryStream;
			int Size;
			MemoryStream = new TMemoryStream();
			try
			{
				Module.SaveToStream(MemoryStream);
				Size = ((int)( MemoryStream.Size ));
				Writer.Write(Size, 4);
				Writer.Write(MemoryStream.Memory, Size);
			}
			finally
			{
				MemoryStream.Free();
			}
		}
		
		/// <summary>
		/// Assigns the reference only; modules are freed in ReadModule and Dispose.
		/// </summary>
		protected internal void SetModule(TRaveModule AModule)
		{
			FModule = AModule;
		}
		
		protected internal override void DefineProperties(Elrevia.Vcl.TFiler Filer)
		{
			base.DefineProperties(Filer);
			// The last argument ties writing to a non-null Module, which WriteModule depends on.
			Filer.DefineProperty("Module", new TReaderProc(ReadModule), new TWriterProc(WriteModule), Module != null);
		}
		
		/// <summary>
		/// Open and Close each check Active again, so this only chooses which one to call.
		/// </summary>
		protected internal void SetActive(bool Value)
		{
			if (Value != FActive)
			{
				if (Value)
					Open();
				else Close();
			}
		}
		
		/// <summary>
		/// FullName follows a rename only while it equals the current Name (ordinal, null counted
		/// as empty). Renaming "Page1" to "Cover" updates a FullName of "Page1" but keeps a
		/// FullName of "Title".
		/// </summary>
		protected internal override void SetName([In] [TComponentName] String NewName)
		{
			if (String.CompareOrdinal(FullName ?? "", Name ?? "") == 0)
				FullName = NewName;
			base.SetName(NewName);
		}
		
		/// <summary>
		/// Copies the lines, then replaces every '&lt;' and '&gt;' with '_', so "a&lt;b&gt;"
		/// becomes "a_b_". Null lines are written back unchanged.
		/// </summary>
		protected internal void SetParameters(Elrevia.Vcl.TStrings Value)
		{
			FParams.Assign(Value);
			int i1, J;
			int ForEndVar1 = FParams.Count;
			for (i1 = 1; i1 <= ForEndVar1; i1++)
			{
				String Line = FParams.get_Strings(i1 - 1);
				if (Line != null)
				{
					char[] Chars = Line.ToCharArray();
					for (J = 0; J < Chars.Length; J++)
					{
						switch(Chars[J])
						{
							case '<':
							case '>':
								Chars[J] = '_';
								break;
						}
					}
					Line = new String(Chars);
				}
				FParams.set_Strings(i1 - 1, Line);
			}
		}
		protected internal void SetPIVars(Elrevia.Vcl.TStrings Value)
		{
			FPIVars.Assign(Value);
		}
		
		/// <summary>
		/// Only a true value spreads to the project; clearing it here leaves the project's flag
		/// set. The Equals check skips the project itself, so the setter does not call itself
		/// again.
		/// </summary>
		protected internal void SetCompileNeeded(bool Value)
		{
			FCompileNeeded = Value;
			if (CompileNeeded &&  !Equals(Project))
				Project.CompileNeeded = true;
		}
		
		/// <summary>
		/// An item owned by another project item (but not the project manager) is prefixed with
		/// that owner's name, e.g. "Report1_Page1".
		/// </summary>
		protected internal String GetModuleName()
		{
    String result;
			System.ComponentModel.Component OwnerComponent = TComponentHelper.get_Owner(this);
			if ( (OwnerComponent is TRaveProjectItem) &&  !(OwnerComponent is TRaveProjectManager))
				result = ((TRaveProjectItem)( OwnerComponent )).Name + "_" + Name;
			else result = Name;
			return result;
		}
		
		/// <summary>
		/// The module finishes loading before the base class does.
		/// </summary>
		protected internal override void PostLoad()
		{
			if (Module != null)
				Module.PostLoad();
			base.PostLoad();
		}
		
		/// <summary>
		/// Tells the module that one item's module is being replaced by another's, but only when
		/// both items are given and the old one is a project item.
		/// </summary>
		protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (Module != null && (OldItem != null) && (OldItem is TRaveProjectItem) && (NewItem != null))
				Module.Changing((OldItem as TRaveProjectItem).Module, (NewItem as TRaveProjectItem).Module);
		}
		
		public TRaveProjectItem(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FParams = new TStringList();
			FPIVars = new TStringList();
		}
		
		/// <summary>
		/// Frees the module and both string lists created in the constructor before the base
		/// cleanup; Disposed_ makes repeat calls no-ops.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				object T = FModule;
				SysUtils.FreeAndNil(ref T);
				FModule = T as TRaveModule;
				T = FPIVars;
				SysUtils.FreeAndNil(ref T);
				FPIVars = T as Elrevia.Vcl.TStrings;
				T = FParams;
				SysUtils.FreeAndNil(ref T);
				FParams = T as Elrevia.Vcl.TStrings;
				base.Dispose();
				Disposed_ = true;
			}
		}
		public virtual void SaveToStreamHelper(TStreamHelper StreamHelper)
		{
			TRaveWriter Writer = new TRaveWriter(StreamHelper);
			try
			{
				Writer.WriteComponent(this, true);
			}
			finally
			{
				Writer.Free();
			}
		}
		
		/// <summary>
		/// Links the reader to the project manager's MasterProject, so Project must be a
		/// TRaveProjectManager.
		/// </summary>
		public virtual void LoadFromStreamHelper(TStreamHelper StreamHelper)
		{
			TRaveReader Reader = new TRaveReader(StreamHelper);
			try
			{
				Reader.MasterProject = (Project as TRaveProjectManager).MasterProject;
				Reader.AddComponents = true;
				Reader.ReadIntoComponent(this);
			}
			finally
			{
				Reader.Free();
			}
		}
		
		/// <summary>
		/// The flag is set before OpenProjectItem runs, so a nested Open sees the item as active
		/// and returns.
		/// </summary>
		public virtual void Open()
		{
			if (!Active)
			{
				FActive = true;
				RvClass.OpenProjectItem(this, true);
			}
		}
		/// <summary>
		/// Clears the flag before OpenProjectItem runs, mirroring Open.
		/// </summary>
		public virtual void Close()
		{
			if (Active)
			{
				FActive = false;
				RvClass.OpenProjectItem(this, false);
			}
		}
		[Browsable(false)]
		public bool Active
		{
			get
			{
    bool result;
				result = FActive;
				return result;
			}
			set { SetActive(value); }
		}
		[Browsable(false)]
		public Elrevia.Vcl.TStrings Parameters
		{
			get
			{
				return FParams;
			}
			set { SetParameters(value); }
		}
		[Browsable(false)]
		public Elrevia.Vcl.TStrings PIVars
		{
			get
			{
				return FPIVars;
			}
			set { SetPIVars(value); }
		}
		[Browsable(false)]
		public TRaveModule Module
		{
			get
			{
    TRaveModule result;
				result = FModule;
				return result;
			}
			set { SetModule(value); }
		}
		[Browsable(false)]
		public String ModuleName
		{
			get
			{
    String result;
				result = GetModuleName();
				return result;
			}
		}
		[Browsable(false)]
		public bool Included
		{
			get
			{
    bool result;
				result = FIncluded;
				return result;
			}
			set { FIncluded = value; }
		}
		[Browsable(true)]
		public bool CompileNeeded
		{
			get
			{
    bool result;
				result = FCompileNeeded;
				return result;
			}
			set { SetCompileNeeded(value); }
		}
		[Browsable(true)]
		public String Description
		{
			get
			{
    String result;
				result = FDescription;
				return result;
			}
			set { FDescription = value; }
		}
		[Browsable(true)]
		public String FullName
		{
			get
			{
    String result;
				result = FFullName;
				return result;
			}
			set { FFullName = value; }
		}
	}
 #endregion TRaveProjectItem class
 
 #region TRaveContainerComponent class
	///<remarks>
	///<para>
	///General TRaveComponent heirs class plays containment role for other components. This class keeps its child components in its own list and defines its own functions for inserting, deleting and reordering them.
	///</para>
	///</remarks>
	public partial class TRaveContainerComponent : TRaveComponent
	{
		/// <summary>
		/// Index 0 of ChildList is the front. Any adjustment other than these three sends the
		/// control to the back.
		/// </summary>
		private const int DepthBringToFront = 1;
		private const int DepthForward = 2;
		private const int DepthBackward = 3;

		/// <summary>
		/// Frees the child list after the base class has dealt with the children.
		/// </summary>
		protected internal override void DestroyChildren()
		{
			base.DestroyChildren();
			if (ChildList != null)
			{
				object T = ChildList;
				SysUtils.FreeAndNil(ref T);
				ChildList = T as TList;
			}
		}
		
		/// <summary>
		/// Creates the list on first use, so a container with no children keeps ChildList null.
		/// </summary>
		protected internal override void AddChild(TRaveComponent Value)
		{
			if (ChildList == null)
				ChildList = new TList();
			ChildList.Add(Value);
		}
		
		protected internal override void RemoveChild(TRaveComponent Value)
		{
			if (ChildList != null)
				ChildList.Remove(Value);
		}
		
		/// <summary>
		/// Returns null for a missing list or an index outside 0 to Count - 1, instead of failing.
		/// </summary>
		protected internal override TRaveComponent GetChild(int Index)
		{
    TRaveComponent result;
			if ((ChildList == null) || (Index < 0) || (Index >= ChildList.Count))
				result = null;
			else result = ChildList.get_Items(Index) as TRaveComponent;
			return result;
		}
		
		protected internal override int GetChildCount()
		{
    int result;
			if (ChildList != null)
				result = ChildList.Count;
			else result = 0;
			return result;
		}
		
		/// <summary>
		/// Moves Control within ChildList. Moves that would leave the list, or a control not in it
		/// (index -1), are skipped. With [A,B,C], DepthForward on C gives [A,C,B]; DepthBackward on
		/// C would need index 3 and does nothing. ChildList must exist.
		/// </summary>
		protected internal override void SetDepth(TRaveComponent Control, int Adjustment)
		{
			int NewIndex;
			TList PL = ChildList;
			int OldIndex = PL.IndexOf(Control);
			switch(Adjustment)
			{
				case DepthBringToFront:
					NewIndex = 0;
					break;
				case DepthForward:
					NewIndex = OldIndex - 1;
					break;
				case DepthBackward:
					NewIndex = OldIndex + 1;
					break;
				default :
					NewIndex = PL.Count - 1;
					break;
			}
			if ((OldIndex >= 0) &&  (NewIndex >= 0) &&  (NewIndex < PL.Count) &&  (OldIndex != NewIndex))
			{
				PL.Delete(OldIndex);
				PL.Insert(NewIndex, Control);
				if (Control is TRaveControl)
					((TRaveControl)( Control )).Invalidate();
			}
		}
		
		public TRaveContainerComponent(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FControlStyle = TRaveComponentStyleSet.rcsContainer;
		}
	}
 #endregion TRaveContainerComponent class
 
}
