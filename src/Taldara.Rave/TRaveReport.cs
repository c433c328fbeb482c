/*
 * Represents one report in a project: it holds the report's pages and printer settings and drives
 * printing through a print engine. Execute writes the report to a memory stream and loads it into
 * a temporary project manager. It then runs InternalExecute on the loaded copy, which installs
 * RSBeforePrint, RSPrint and RSAfterPrint as the engine's print events and restores the previous
 * handlers afterwards. RSBeforePrint applies report-level and first-page printer settings. RSPrint
 * walks the pages, using each page's goto mode and a call stack to pick the next page. LoadedList
 * tracks the pages opened for this report; it is filled by LoadPage, NewPage and ProcessLoaded and
 * emptied by UnloadPage.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RvProj")]
	public partial class TRaveReport : Taldara.Rave.TRaveProjectItem
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class ReportFactory : Taldara.Rave.TRaveProjectItem.ProjectItemFactory
		{
			
			
			/// <summary>
			/// Records TRaveReport as the type this factory produces and links the factory to the
			/// project item factory as its parent.
			/// </summary>
			public ReportFactory()
			{
				FInstanceTypeHandle = typeof(Taldara.Rave.TRaveReport).TypeHandle;
				FClassParent = Taldara.Rave.TRaveProjectItem.ProjectItemFactory.Instance;
			}
			
			
			/// <summary>
			/// Builds the shared factory instance, then forces TRaveReport's own static constructor
			/// to run so both are initialised together.
			/// </summary>
			static ReportFactory()
			{
				ve = new ReportFactory();
				RuntimeHelpers.RunClassConstructor(typeof (Taldara.Rave.TRaveReport).TypeHandle);
			}
			
			
			/// <summary>
			/// Creates a new report owned by AOwner; the factory type handle set in the constructor
			/// names this same class.
			/// </summary>
			public override System.Object  CreateInstance(System.ComponentModel.Component AOwner)
			{
				System.Object Result = new Taldara.Rave.TRaveReport(AOwner);
				return Result;
			}
			
		} // partial class ReportFactory
		
		
		/// <summary>
		/// Runs the RvProj unit's class constructor before this type is first used.
		/// </summary>
		static TRaveReport()
		{
			RuntimeHelpers.RunClassConstructor(typeof (Taldara.Rave.Units.RvProj).TypeHandle);
		}
		
		
		/// <summary>
		/// Copies the items of Value into a list this report owns, so the caller keeps its own
		/// list. A null or empty Value frees the owned list and leaves PageList null, so RSPrint
		/// and RSBeforePrint fall back to FirstPage.
		/// </summary>
		protected internal void  SetPageList(TRaveComponentList Value)
		{
			if (Value != null && Value.Count > 0)
			{
				if (FPageList == null)
					FPageList = new TRaveComponentList();
				Taldara.Rave.Units.RvUtil.CopyList(Value, FPageList);
			}
			else if (FPageList != null)
			{
				FPageList.Free();
				FPageList = null;
			}
		}
		
		
		protected internal System.Int32  GetLoadedCount()
		{
			System.Int32  Result = LoadedList.Count;
			return Result;
		}
		
		
		/// <summary>
		/// An index outside 0..Count-1 returns null instead of raising, so LoadedPage[-1] or
		/// LoadedPage[LoadedPageCount] both give null.
		/// </summary>
		protected internal Taldara.Rave.TRavePage  GetLoaded(System.Int32  Index)
		{
			Taldara.Rave.TRavePage  Result = default(Taldara.Rave.TRavePage);
			if (Index >= 0 && Index < LoadedList.Count)
				Result = (Taldara.Rave.TRavePage ) LoadedList.get_Items(Index);
			else
				Result = null;
			return Result;
		}
		
		
		/// <summary>
		/// Prints the pages in sequence. If PageList has items, pages are taken from it in order
		/// starting at item 0; otherwise printing starts at FirstPage. When the current page
		/// becomes null, a page popped from GotoStack takes priority over the next PageList entry.
		/// The loop stops when both are exhausted or when MaxPages pages have been printed.
		/// Example: page A uses gmCallEach with GotoPage B and is not done, so A is pushed and B
		/// prints. If B is gmGotoNotDone and done, the current page becomes null, A is popped and
		/// printed again on a new sheet.
		/// </summary>
		protected internal void  RSPrint(System.Object  Sender)
		{
			System.Int32  MaxCount = 0;
			System.Int32  PageIndex = 0;
			Taldara.Rave.TRavePage  FirstPagePrinted = default(Taldara.Rave.TRavePage);
			System.Boolean  Complete = false;
			System.Boolean  First = false;
			Taldara.Rave.TRaveStackList GotoStack = default(Taldara.Rave.TRaveStackList);
			((Taldara.Rave.TBaseReport ) Sender).NoBufferLine = true;
			// With a page list the start is left null so that the first pass through the loop
			// loads PageList item 0 via PageIndex.
			if (PageList != null && PageList.Count > 0)
				FirstPagePrinted = null;
			else
				FirstPagePrinted = FirstPage;
			First = true;
			GotoStack = new Taldara.Rave.TRaveStackList();
			try
			{
				// MaxPages of 0 or less leaves MaxCount non-positive, so the counter check below
				// never stops the loop.
				MaxCount = MaxPages;
				while (true)
				{
					if (FirstPagePrinted == null)
					{
						if (GotoStack.Empty)
						{
							PageIndex++;
							if (PageList != null && PageList.Count >= PageIndex)
								FirstPagePrinted = PageList.get_Items(PageIndex - 1) as Taldara.Rave.TRavePage;
							else
								break;
						}
						else
							FirstPagePrinted = GotoStack.Pop() as Taldara.Rave.TRavePage;
					}
					// The first page skips NewPage and the orientation and bin changes, because
					// RSBeforePrint already applied the first page's settings to the engine. Later
					// pages set orientation and bin before NewPage so the new sheet picks them up.
					if (! First)
					{
						if (FirstPagePrinted.Orientation != Taldara.Rave.TOrientation.poDefault)
							((Taldara.Rave.TBaseReport ) Sender).Orientation = FirstPagePrinted.Orientation;
						// A custom bin name wins over the numeric Bin; a Bin of -1 selects
						// nothing. Otherwise every device bin whose stored object equals Bin is
						// selected by its name, so with duplicate matches the last one is the one
						// in effect.
						if (!String.IsNullOrEmpty(FirstPagePrinted.BinCustom))
							((Taldara.Rave.TBaseReport ) Sender).SelectBin(FirstPagePrinted.BinCustom);
						else if (FirstPagePrinted.Bin != - 1 && Taldara.Rave.Units.RpDevice.RPDev() != null && Taldara.Rave.Units.RpDevice.RPDev().Bins != null)
						{
							System.Int32  stop = Taldara.Rave.Units.RpDevice.RPDev().Bins.Count - 1;
							for (System.Int32  J = 0; J <= stop; J++)
							{
								if ((System.Int32) Taldara.Rave.Units.RpDevice.RPDev().Bins.get_Objects(J) == FirstPagePrinted.Bin)
									((Taldara.Rave.TBaseReport ) Sender).SelectBin(Taldara.Rave.Units.RpDevice.RPDev().Bins.get_Strings(J));
							}
						}
						((Taldara.Rave.TBaseReport ) Sender).NewPage();
					}
					else
						First = false;
					// The page is sized to the engine's current page dimensions before it prints,
					// which matters after an orientation change.
					FirstPagePrinted.PrepareSize(((Taldara.Rave.TBaseReport ) Sender).PageWidth, ((Taldara.Rave.TBaseReport ) Sender).PageHeight);
					Taldara.Rave.Units.RvClass.PrintAllCaller(FirstPagePrinted, (Taldara.Rave.TBaseReport ) Sender);
					// DonePrinting is read after this pass and decides, together with GotoMode,
					// which page comes next.
					Complete = FirstPagePrinted.DonePrinting;
					switch (FirstPagePrinted.GotoMode)
					{
						
						// gmGotoDone moves to GotoPage only once the page is done; an unfinished
						// page stays current and prints again on the next sheet. A done page with
						// a null GotoPage ends the chain, so the stack or PageList supplies the
						// next page.
						case Taldara.Rave.TGotoMode.gmGotoDone: 
							if (Complete)
								FirstPagePrinted = FirstPagePrinted.GotoPage;
							break;
						
						// gmGotoNotDone jumps to GotoPage while the page is unfinished; once it is
						// done the chain ends.
						case Taldara.Rave.TGotoMode.gmGotoNotDone: 
							if (! Complete)
								FirstPagePrinted = FirstPagePrinted.GotoPage;
							else
								FirstPagePrinted = null;
							break;
						
						// gmCallEach treats GotoPage like a subroutine: the unfinished page is
						// pushed so it resumes after the called page completes. Without a
						// GotoPage, an unfinished page repeats and a finished one ends the chain.
						case Taldara.Rave.TGotoMode.gmCallEach: 
							if (FirstPagePrinted.GotoPage != null)
							{
								if (! Complete)
									GotoStack.Push(FirstPagePrinted);
								FirstPagePrinted = FirstPagePrinted.GotoPage;
							}
							else if (Complete)
								FirstPagePrinted = null;
							break;
						}
					// Example: MaxPages = 3 prints three passes, counting 3 to 2 to 1 to 0, then
					// stops whatever the goto state is.
					if (MaxCount > 0)
					{
						MaxCount--;
						if (MaxCount == 0)
							break;
					}
				}
			}
			finally
			{
				// The stack is freed even when printing raises.
				GotoStack.Free();
			}
		}
		
		
		/// <summary>
		/// Runs before printing starts. It points the project's BaseReport at the engine and pushes
		/// non-default report settings into it. Each Default enum value leaves the engine's own
		/// setting untouched, and Copies of 0 or less keeps the engine's copy count. Collate
		/// becomes true for any non-zero ordinal. Duplex is passed by ordinal. Resolution is mapped
		/// through RavePrinterResolution and written only when the engine has a DevMode.
		/// </summary>
		protected internal void  RSBeforePrint(System.Object  Sender)
		{
			Taldara.Rave.TRavePage  FirstPagePrinted = default(Taldara.Rave.TRavePage);
			((Taldara.Rave.TRaveProjectManager ) Project).BaseReport = (Taldara.Rave.TBaseReport ) Sender;
			if (!String.IsNullOrEmpty(Printer))
				((Taldara.Rave.TBaseReport ) Sender).SelectPrinter(Printer);
			if (Collate != Taldara.Rave.TRavePrinterCollate.pcDefault)
				((Taldara.Rave.TBaseReport ) Sender).Collate = ((sbyte) Collate) != 0;
			if (Duplex != Taldara.Rave.TRavePrinterDuplex.pdDefault)
				((Taldara.Rave.TBaseReport ) Sender).Duplex = (Taldara.Rave.TDuplex) ((sbyte) Duplex);
			if (Resolution != Taldara.Rave.TRavePrinterResolution.prDefault && ((Taldara.Rave.TBaseReport ) Sender).DevMode != null)
				((Taldara.Rave.TBaseReport ) Sender).DevMode.dmPrintQuality = (System.Int16) RvDefine.RavePrinterResolution[((System.Int32) Resolution)];
			if (Copies > 0)
				((Taldara.Rave.TBaseReport ) Sender).Copies = Copies;
			if (PageList != null && PageList.Count > 0)
				FirstPagePrinted = PageList.get_Items(0) as Taldara.Rave.TRavePage;
			else
				FirstPagePrinted = FirstPage;
			// Paper, orientation and bin come from the first page that RSPrint will print, chosen
			// by the same PageList-or-FirstPage rule. A PaperSize of 256 passes size code 0 with
			// the page's own width and height. Any other value except -1 passes the code with zero
			// dimensions, and -1 leaves the paper alone.
			if (FirstPagePrinted != null)
			{
				if (FirstPagePrinted.PaperSize == 256)
					((Taldara.Rave.TBaseReport ) Sender).SetPaperSize(0, FirstPagePrinted.PageWidth, FirstPagePrinted.PageHeight);
				else if (FirstPagePrinted.PaperSize != - 1)
					((Taldara.Rave.TBaseReport ) Sender).SetPaperSize(FirstPagePrinted.PaperSize, 0, 0);
				if (FirstPagePrinted.Orientation != Taldara.Rave.TOrientation.poDefault)
					((Taldara.Rave.TBaseReport ) Sender).Orientation = FirstPagePrinted.Orientation;
				if (!String.IsNullOrEmpty(FirstPagePrinted.BinCustom))
					((Taldara.Rave.TBaseReport ) Sender).SelectBin(FirstPagePrinted.BinCustom);
				else if (FirstPagePrinted.Bin != - 1 && Taldara.Rave.Units.RpDevice.RPDev() != null && Taldara.Rave.Units.RpDevice.RPDev().Bins != null)
				{
					System.Int32  stop = Taldara.Rave.Units.RpDevice.RPDev().Bins.Count - 1;
					for (System.Int32  J = 0; J <= stop; J++)
					{
						if ((System.Int32) Taldara.Rave.Units.RpDevice.RPDev().Bins.get_Objects(J) == FirstPagePrinted.Bin)
							((Taldara.Rave.TBaseReport ) Sender).SelectBin(Taldara.Rave.Units.RpDevice.RPDev().Bins.get_Strings(J));
					}
				}
			}
			// Chains to the handler that was on the engine before InternalExecute replaced it;
			// when InternalExecute created the engine itself, this is null and nothing is chained.
			if (SaveBeforePrint != null)
				SaveBeforePrint(Sender);
		}
		
		
		/// <summary>
		/// Returns the project's BaseReport to the global GBaseReport and then chains to the
		/// previously installed after-print handler, if any.
		/// </summary>
		protected internal void  RSAfterPrint(System.Object  Sender)
		{
			((Taldara.Rave.TRaveProjectManager ) Project).BaseReport = Taldara.Rave.Units.RvDefine.GBaseReport;
			if (SaveAfterPrint != null)
				SaveAfterPrint(Sender);
		}
		
		
		protected internal override void  Changing(Taldara.Rave.TRaveComponent OldItem, Taldara.Rave.TRaveComponent NewItem)
		{
			base.Changing(OldItem, NewItem);
			if (FirstPage != null && Object.Equals(FirstPage, OldItem))
				FirstPage = (Taldara.Rave.TRavePage ) NewItem;
			if (SecurityControl != null && Object.Equals(OldItem, SecurityControl))
				SecurityControl = (Taldara.Rave.TRaveBaseSecurity ) NewItem;
			if (PageList != null)
			{
				for (System.Int32  I = 0; I <= PageList.Count - 1; I++)
				{
					if (PageList.get_Items(I) != null && Object.Equals(PageList.get_Items(I), OldItem))
					{
						if (NewItem != null)
							PageList.set_Items(I, NewItem);
						else
						{
							PageList.Delete(I);
							I--;
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Starts with an empty LoadedList and Default printer settings, so RSBeforePrint changes
		/// nothing on the engine until those properties are set.
		/// </summary>
		public TRaveReport(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			LoadedList = new Elrevia.Vcl.TList();
			FCopies = 0;
			FResolution = Taldara.Rave.TRavePrinterResolution.prDefault;
			FCollate = Taldara.Rave.TRavePrinterCollate.pcDefault;
			FDuplex = Taldara.Rave.TRavePrinterDuplex.pdDefault;
		}
		
		
		/// <summary>
		/// Disposed_ makes repeated calls no-ops. Both owned lists are freed and set to null before
		/// the base class is disposed.
		/// </summary>
		public override void  Dispose()
		{
			if (!Disposed_)
			{
				{
					System.Object o = LoadedList;
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref o);
					LoadedList = o as Elrevia.Vcl.TList;
				}
				{
					System.Object o = FPageList;
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref o);
					FPageList = o as Taldara.Rave.TRaveComponentList;
				}
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		
		/// <summary>
		/// Only an active report closes; after the base close, each loaded page is closed as well.
		/// </summary>
		public override void  Close()
		{
			if (Active)
			{
				base.Close();
				System.Int32  stop = LoadedList.Count - 1;
				for (System.Int32  J = 0; J <= stop; J++)
				{
					((Taldara.Rave.TRaveProjectItem ) LoadedList.get_Items(J)).Close();
				}
			}
		}
		
		
		/// <summary>
		/// Creates a page parented to this report with a project-unique name derived from "Page",
		/// opens it through LoadPage and marks the project data as changed.
		/// </summary>
		public Taldara.Rave.TRavePage  NewPage()
		{
			Taldara.Rave.TRavePage  Result = default(Taldara.Rave.TRavePage);
			Result = new Taldara.Rave.TRavePage(this);
			Result.Parent = this;
			Result.Name = ((Taldara.Rave.TRaveProjectManager ) Project).GetUniqueName("Page", this, false);
			LoadPage(Result);
			((Taldara.Rave.TRaveProjectManager ) Project).DataChanged = true;
			return Result;
		}
		
		
		/// <summary>
		/// Adds the page to LoadedList and opens it; when SaveEnvOnly is set the project is also
		/// marked changed.
		/// </summary>
		public void  LoadPage(Taldara.Rave.TRavePage Page)
		{
			LoadedList.Add(Page);
			Page.Open();
			if (Taldara.Rave.Units.RvDefine.SaveEnvOnly)
				((Taldara.Rave.TRaveProjectManager ) Project).DataChanged = true;
		}
		
		
		/// <summary>
		/// Closes the page before dropping it from LoadedList, the reverse of LoadPage.
		/// </summary>
		public void  UnloadPage(Taldara.Rave.TRavePage Page)
		{
			Page.Close();
			LoadedList.Remove(Page);
			if (Taldara.Rave.Units.RvDefine.SaveEnvOnly)
				((Taldara.Rave.TRaveProjectManager ) Project).DataChanged = true;
		}
		
		
		/// <summary>
		/// Resolves the names stored in FixUpList into loaded pages, looking each one up relative
		/// to this report. Names that resolve to nothing or to a non-page component are dropped.
		/// The list is then freed and set to null, so a second call does nothing.
		/// </summary>
		public void  ProcessLoaded()
		{
			System.Int32  J = 0;
			Taldara.Rave.TRaveComponent  aComponent = default(Taldara.Rave.TRaveComponent);
			if (FixUpList != null)
			{
				System.Int32  stop = FixUpList.Count - 1;
				for (J = 0; J <= stop; J++)
				{
					aComponent = ((Taldara.Rave.TRaveProjectManager ) Project).FindRaveComponent(FixUpList.get_Strings(J), ((Taldara.Rave.TRaveComponent ) this));
					if (aComponent != null && ((System.Object) aComponent is Taldara.Rave.TRavePage))
						LoadedList.Add((Taldara.Rave.TRavePage ) aComponent);
				}
				FixUpList.Free();
				FixUpList = null;
			}
		}
		
		
		/// <summary>
		/// Runs only when no compile is needed or the compile succeeds; otherwise it returns
		/// without printing. The report is serialised and reloaded into a separate project manager,
		/// and the copy, not this instance, is executed.
		/// </summary>
		public void  Execute(Taldara.Rave.TRpComponent Engine)
		{
			if (! ((Taldara.Rave.TRaveProjectManager ) Project).CompileNeeded || ((Taldara.Rave.TRaveProjectManager ) Project).Compile())
			{
				// Held true for the whole copy-and-run sequence and cleared in the outer finally,
				// even on failure.
				RvDefine.HoldAddDeleteComponents = true;
				Elrevia.Vcl.TStream AStream = new Elrevia.Vcl.TMemoryStream();
				try
				{
					((Taldara.Rave.TRaveProjectManager ) Project).ReportToStream(this, AStream);
					Taldara.Rave.TRaveContainerControl FormParent_ = new Taldara.Rave.TRaveContainerControl(null);
					try
					{
						// ExecProject exposes this temporary project while the report runs; it is
						// freed afterwards, so ExecProject is null outside Execute.
						FExecProject = new Taldara.Rave.TRaveProjectManager(FormParent_);
						try
						{
							// MasterProject is set only while the stream loads and is cleared in
							// finally, before the copied report executes.
							FExecProject.MasterProject = ((Taldara.Rave.TRaveProjectManager ) Project);
							try
							{
								// The stream is rewound because ReportToStream left its position
								// at the end; loading without this would read nothing.
								AStream.Position = 0;
								FExecProject.NoDesigner = true;
								FExecProject.LoadFromStream(AStream);
								FExecProject.Params.Assign(((Taldara.Rave.TRaveProjectManager ) Project).Params);
							}
							finally
							{
								FExecProject.MasterProject = null;
							}
							// FindReport looks up this report's FullName in the copy and runs it;
							// the objects are then freed in reverse creation order.
							FExecProject.FindReport(FullName, true).InternalExecute(Engine);
						}
						finally
						{
							System.Object o = FExecProject;
							Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref o);
							FExecProject = o as Taldara.Rave.TRaveProjectManager;
						}
					}
					finally
					{
						System.Object o = FormParent_;
						Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref o);
						FormParent_ = o as Taldara.Rave.TRaveContainerControl;
					}
				}
				finally
				{
					RvDefine.HoldAddDeleteComponents = false;
					System.Object o = AStream;
					Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref o);
					AStream = o as Elrevia.Vcl.TStream;
				}
			}
		}
		
		
		/// <summary>
		/// Prepares the project, then prints through one of three paths. An engine that is already
		/// running, meaning a TRvSystem with a BaseReport or a TBaseReport that is printing,
		/// receives RSPrint directly. An idle engine gets the three print events swapped in, is
		/// executed, and has its original handlers restored. With no engine, a TRvSystem is built
		/// from the RvDefine preview and output settings and freed afterwards. UnitsFactor is
		/// forced to 1 during printing and restored in each path.
		/// </summary>
		public void  InternalExecute(Taldara.Rave.TRpComponent Engine)
		{
			System.Int32  I = 0;
			Taldara.Rave.TRaveModule  aModule = default(Taldara.Rave.TRaveModule);
			Taldara.Rave.TRvSystem RaveSystem = default(Taldara.Rave.TRvSystem);
			System.Boolean  GotChange = false;
			System.Double UnitsSaveFactor = 0;
			RpDefine.ScriptWarn = true;
			RpDefine.DatalinkWarn = true;
			((Taldara.Rave.TRaveProjectManager ) Project).PrepareModule();
			// When a SYSFUNC module exists, its "nil" variable is set to 0 before the report runs.
			aModule = ((Taldara.Rave.TRaveProjectManager ) Project).ModuleManager.FindModule("SYSFUNC");
			if (aModule != null)
				aModule.SetIntVar("nil", 0);
			if (RvClass.CurrentDesigner != null)
				RvClass.CurrentDesigner.ClearSelection();
			// Designed state is saved for this report and for every page in the project's
			// GlobalPageList before any printing changes them.
			SaveDesigned();
			System.Int32  stop = ((Taldara.Rave.TRaveProjectManager ) Project).GlobalPageList.Count - 1;
			for (I = 0; I <= stop; I++)
			{
				RvClass.SaveDesignedCaller(((Taldara.Rave.TRaveProjectManager ) Project).GlobalPageList.get_Items(I) as Taldara.Rave.TRaveComponent);
			}
			if (RvDirectDataView.RaveDataSystem != null)
				RvDirectDataView.RaveDataSystem.AutoUpdate = true;
			Project.BeforeReport();
			((Taldara.Rave.TRaveProjectManager ) Project).FPrinting = true;
			GotChange = true;
			// If the data system refuses control, nothing prints and the cleanup block below is
			// skipped.
			if (RvDirectDataView.RaveDataSystem != null)
				GotChange = RvDirectDataView.RaveDataSystem.GainControl();
			if (GotChange)
			{
				try
				{
					if (Engine != null)
					{
						if ((System.Object) Engine is Taldara.Rave.TRvSystem)
						{
							Taldara.Rave.TRvSystem TempSystem = (Taldara.Rave.TRvSystem) Engine;
							UnitsSaveFactor = TempSystem.SystemPrinter.UnitsFactor;
							TempSystem.SystemPrinter.UnitsFactor = 1;
							if (TempSystem.BaseReport != null)
							{
								try
								{
									((Taldara.Rave.TRaveProjectManager ) Project).BaseReport = TempSystem.BaseReport;
									RSPrint(TempSystem.BaseReport);
								}
								finally
								{
									TempSystem.SystemPrinter.UnitsFactor = UnitsSaveFactor;
								}
							}
							else
							{
								SaveOnPrint = TempSystem.get_OnPrint();
								TempSystem.set_OnPrint(new Elrevia.Vcl.TNotifyEvent(RSPrint));
								SaveBeforePrint = TempSystem.get_OnBeforePrint();
								TempSystem.set_OnBeforePrint(new Elrevia.Vcl.TNotifyEvent(RSBeforePrint));
								SaveAfterPrint = TempSystem.get_OnAfterPrint();
								TempSystem.set_OnAfterPrint(new Elrevia.Vcl.TNotifyEvent(RSAfterPrint));
								// AlwaysGenerate adds soUseFiler to the engine's options before it
								// runs.
								if (AlwaysGenerate)
									TempSystem.SystemOptions = TempSystem.SystemOptions | Taldara.Rave.TSystemOptions.soUseFiler;
								try
								{
									TempSystem.Execute();
								}
								finally
								{
									TempSystem.set_OnPrint(SaveOnPrint);
									TempSystem.set_OnBeforePrint(SaveBeforePrint);
									TempSystem.set_OnAfterPrint(SaveAfterPrint);
									TempSystem.SystemPrinter.UnitsFactor = UnitsSaveFactor;
								}
							}
						}
						else
						{
							Taldara.Rave.TBaseReport OutReport = (Taldara.Rave.TBaseReport) Engine;
							UnitsSaveFactor = OutReport.UnitsFactor;
							OutReport.UnitsFactor = 1;
							if (OutReport.Printing)
							{
								try
								{
									((Taldara.Rave.TRaveProjectManager ) Project).BaseReport = (Taldara.Rave.TBaseReport) Engine;
									RSPrint((Taldara.Rave.TBaseReport) Engine);
								}
								finally
								{
									OutReport.UnitsFactor = UnitsSaveFactor;
								}
							}
							else
							{
								SaveOnPrint = OutReport.get_OnPrint();
								OutReport.set_OnPrint(new Elrevia.Vcl.TNotifyEvent(RSPrint));
								SaveBeforePrint = OutReport.get_OnBeforePrint();
								OutReport.set_OnBeforePrint(new Elrevia.Vcl.TNotifyEvent(RSBeforePrint));
								SaveAfterPrint = OutReport.get_OnAfterPrint();
								OutReport.set_OnAfterPrint(new Elrevia.Vcl.TNotifyEvent(RSAfterPrint));
								try
								{
									OutReport.Execute();
								}
								finally
								{
									OutReport.set_OnPrint(SaveOnPrint);
									OutReport.set_OnBeforePrint(SaveBeforePrint);
									OutReport.set_OnAfterPrint(SaveAfterPrint);
									OutReport.UnitsFactor = UnitsSaveFactor;
								}
							}
						}
					}
					else
					{
						RaveSystem = new Taldara.Rave.TRvSystem(Elrevia.Vcl.Units.Forms.Application.MainForm);
						try
						{
							RaveSystem.DefaultDest = RvDefine.PrintDestination;
							RaveSystem.TitleSetup = RpDefine.Trans("Output Options");
							RaveSystem.TitleStatus = RpDefine.Trans("Report Status");
							RaveSystem.TitlePreview = RpDefine.Trans("Report Preview");
							if (RvDefine.AllowSetup)
								RaveSystem.SystemSetups = RaveSystem.SystemSetups | Taldara.Rave.TSystemSetups.ssAllowSetup;
							else
								RaveSystem.SystemSetups = RaveSystem.SystemSetups & ~Taldara.Rave.TSystemSetups.ssAllowSetup;
							RaveSystem.SystemPreview.GridHoriz = RvDefine.PreviewGridHoriz;
							RaveSystem.SystemPreview.GridVert = RvDefine.PreviewGridVert;
							RaveSystem.SystemPreview.GridPen.Color = RvDefine.PreviewGridColor;
							RaveSystem.SystemPreview.GridPen.Style = RvDefine.PreviewGridPenStyle;
							RaveSystem.SystemPreview.RulerType = RvDefine.PreviewRulerType;
							RaveSystem.SystemPreview.MarginPercent = 2.5;
							RaveSystem.SystemPreview.ShadowDepth = RvDefine.PreviewShadowDepth;
							RaveSystem.SystemPreview.ZoomInc = RvDefine.PreviewZoomInc;
							RaveSystem.SystemPreview.ZoomFactor = RvDefine.PreviewZoomFactor;
							RaveSystem.SystemPreview.FormState = RvDefine.PreviewWindowState;
							RaveSystem.SystemPreview.Monochrome = RvDefine.PreviewMonochrome;
							RaveSystem.SystemPrinter.Orientation = Taldara.Rave.TOrientation.poDefault;
							RaveSystem.SystemFiler.AccuracyMethod = Taldara.Rave.TAccuracyMethod.amAppearance;
							if (AlwaysGenerate)
								RaveSystem.SystemOptions = RaveSystem.SystemOptions | Taldara.Rave.TSystemOptions.soUseFiler;
							SaveOnPrint = RaveSystem.get_OnPrint();
							RaveSystem.set_OnPrint(new Elrevia.Vcl.TNotifyEvent(RSPrint));
							// A fresh engine has no earlier handlers, so the saved before and
							// after handlers are null and RSBeforePrint and RSAfterPrint chain to
							// nothing.
							SaveBeforePrint = null;
							RaveSystem.set_OnBeforePrint(new Elrevia.Vcl.TNotifyEvent(RSBeforePrint));
							SaveAfterPrint = null;
							RaveSystem.set_OnAfterPrint(new Elrevia.Vcl.TNotifyEvent(RSAfterPrint));
							RaveSystem.SystemFiler.StreamMode = Taldara.Rave.TStreamMode.smTempFile;
							try
							{
								RaveSystem.Execute();
							}
							finally
							{
								RaveSystem.set_OnPrint(SaveOnPrint);
								RaveSystem.set_OnBeforePrint(SaveBeforePrint);
								RaveSystem.set_OnAfterPrint(SaveAfterPrint);
							}
						}
						finally
						{
							RaveSystem.Free();
						}
					}
				}
				finally
				{
					// Runs after every printing path: it releases the data system, calls
					// AfterReport, repaints the designer and clears FPrinting.
					if (RvDirectDataView.RaveDataSystem != null)
						RvDirectDataView.RaveDataSystem.ReleaseControl();
					Project.AfterReport();
					if (RvClass.CurrentDesigner != null)
						((Elrevia.Vcl.TWinControl) RvClass.CurrentDesigner).Invalidate();
					((Taldara.Rave.TRaveProjectManager ) Project).FPrinting = false;
				}
			}
		}
		
		
		[System.ComponentModel.Browsable(false)]
		public System.Int32  LoadedPageCount { get { return GetLoadedCount(); } }
		
		/// <summary>
		/// Exposed as LoadedPage; it returns null rather than raising for a bad index.
		/// </summary>
		[IndexerName("LoadedPage")]
		[System.ComponentModel.Browsable(false)]
		public Taldara.Rave.TRavePage  this[System.Int32  Index]
		{
			get
			{
				return GetLoaded(Index);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public System.String  LastActivePage { get { return FLastActivePage; } set { FLastActivePage = value; } }
		
		[System.ComponentModel.Browsable(false)]
		public Taldara.Rave.TRaveProjectManager  ExecProject { get { return FExecProject; } }
		
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public System.Boolean  AlwaysGenerate { get { return FAlwaysGenerate; } set { FAlwaysGenerate = value; } }
		
		[System.ComponentModel.Browsable(true)]
		public System.String  Category { get { return FCategory; } set { FCategory = value; } }
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public System.Int32  Copies { get { return FCopies; } set { FCopies = value; } }
		
		/// <summary>
		/// The start page RSPrint and RSBeforePrint use when PageList is null or empty.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public Taldara.Rave.TRavePage  FirstPage { get { return FFirstPage; } set { FFirstPage = value; } }
		
		/// <summary>
		/// Assignment goes through SetPageList, which copies the items instead of keeping the given
		/// list.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public Taldara.Rave.TRaveComponentList  PageList { get { return FPageList; } set { SetPageList(value); } }
		
		[System.ComponentModel.DefaultValue((short) 2)]
		[System.ComponentModel.Browsable(true)]
		public Taldara.Rave.TRavePrinterCollate  Collate { get { return FCollate; } set { FCollate = value; } }
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 3)]
		public Taldara.Rave.TRavePrinterDuplex  Duplex { get { return FDuplex; } set { FDuplex = value; } }
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public System.Int32  MaxPages { get { return FMaxPages; } set { FMaxPages = value; } }
		
		[System.ComponentModel.Browsable(true)]
		public new Elrevia.Vcl.TStrings  Parameters { get { return base.Parameters; } set { base.Parameters = value; } }
		
		[System.ComponentModel.Browsable(true)]
		public new Elrevia.Vcl.TStrings  PIVars { get { return base.PIVars; } set { base.PIVars = value; } }
		
		/// <summary>
		/// An empty name keeps the engine's current printer; otherwise RSBeforePrint selects this
		/// printer.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public System.String  Printer { get { return FPrinter; } set { FPrinter = value; } }
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 4)]
		public Taldara.Rave.TRavePrinterResolution  Resolution { get { return FResolution; } set { FResolution = value; } }
		
		[System.ComponentModel.Browsable(true)]
		public Taldara.Rave.TRaveBaseSecurity  SecurityControl { get { return FSecurityControl; } set { FSecurityControl = value; } }
	} // class TRaveReport
} // namespace Taldara.Rave
