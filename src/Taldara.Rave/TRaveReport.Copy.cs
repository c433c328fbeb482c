/*
 * Manages which pages a report holds open and runs the report through a print engine, walking its
 * pages while it prints. Execute writes the report to a memory stream and loads it into a
 * temporary project manager. It then calls InternalExecute on the report found in that copy.
 * InternalExecute either calls RSPrint directly on an engine that is already printing, or hooks
 * RSPrint, RSBeforePrint and RSAfterPrint onto the engine's events and restores the old handlers
 * afterwards. The saved handlers are kept in SaveOnPrint, SaveBeforePrint and SaveAfterPrint, and
 * RSBeforePrint and RSAfterPrint chain to them. LoadedList tracks the pages opened through
 * LoadPage, NewPage and ProcessLoaded.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    [TUnitName("Taldara.Rave.RvProj")]
    public partial class TRaveReport : TRaveProjectItem
    {
        /// <summary>
        /// The report never keeps the caller's list object. A non-empty value is handed to
        /// RvUtil.CopyList with the report's own list as the target. A null or empty value frees
        /// that list, so PageList then reads null rather than empty.
        /// </summary>
        protected internal void SetPageList(TRaveComponentList Value)
        {
            if ((Value != null) && (Value.Count > 0))
            {
                // The owned list is created on first use, so it only exists once a non-empty value
                // has been assigned.
                if (FPageList == null)
                {
                    FPageList = new TRaveComponentList();
                }
                RvUtil.CopyList(Value, FPageList);
            }
            else
            {
                // Both null and Count 0 come here, and freeing an already-missing list is skipped.
                if (FPageList != null)
                {
                    FPageList.Free();
                    FPageList = null;
                }
            }
        }
        
        protected internal int GetLoadedCount()
        {
            int Result = default(int);
            Result = LoadedList.Count;
            return Result;
        }
        
        /// <summary>
        /// An out-of-range index gives null instead of throwing. For example, with 3 loaded pages,
        /// Index 3 or -1 returns null.
        /// </summary>
        protected internal TRavePage GetLoaded(int Index)
        {
            TRavePage Result = default(TRavePage);
            if (((Index >= 0) && (Index < LoadedList.Count)))
            {
                Result = ((TRavePage)((Object)(LoadedList.get_Items(Index))));
            }
            else
            {
                Result = null;
            }
            return Result;
        }
        
        /// <summary>
        /// Print handler for a TBaseReport Sender; it prints pages one after another until the page
        /// list, the goto chain and the call stack are all used up, or until MaxPages pages have
        /// been output.
        /// </summary>
        protected internal void RSPrint(System.Object Sender)
        {
            ((TBaseReport)(Sender)).NoBufferLine = true;
            TRavePage aPage = null;
            int aPageCount = 0;
            // A MaxPages value of 0 or below never reaches the countdown check further down, so it
            // means no page limit.
            int numPages = MaxPages;
            bool done = default(bool);
            TRaveStackList page_stack = default(TRaveStackList);
            // With a page list, the loop starts from a null page so that its first pass pulls
            // entry 0 of the list. Without a page list, the loop starts at FirstPage.
            if ((PageList != null) && (PageList.Count > 0))
            {
                aPage = null;
            }
            else
            {
                aPage = FirstPage;
            }
            // The engine has already started a page before this handler runs, so only the second
            // and later pages call NewPage and apply their own orientation and bin.
            Boolean bFirstTime = true;
            page_stack = new TRaveStackList();
            try
            {
                while (true)
                {
                    // When no page is current, an unfinished caller saved on the stack takes
                    // priority over the next page-list entry.
                    if (aPage == null)
                    {
                        if (page_stack.Empty)
                        {
                            // aPageCount is a 1-based position in PageList. With 2 entries, counts
                            // 1 and 2 fetch items 0 and 1, and count 3 exceeds Count and ends
                            // printing. Without a page list, the loop ends as soon as the
                            // FirstPage chain yields null and the stack is empty.
                            ++aPageCount;
                            if ((PageList == null) || (PageList.Count < aPageCount))
                            {
                                break;
                            }
                            aPage = (PageList.get_Items(aPageCount - 1) as TRavePage);
                        }
                        else
                        {
                            // Resumes a page that was pushed by gmCallEach before it jumped to its
                            // GotoPage.
                            aPage = page_stack.Pop() as TRavePage;
                        }
                    }
                    if (!bFirstTime)
                    {
                        if (aPage.Orientation != TOrientation.poDefault)
                        {
                            ((TBaseReport)(Sender)).Orientation = aPage.Orientation;
                        }
                        // A custom bin name takes priority over the numeric Bin. A Bin of -1, or
                        // no device bin list, leaves the tray unchanged.
                        if (!string.IsNullOrEmpty(aPage.BinCustom))
                        {
                            ((TBaseReport)(Sender)).SelectBin(aPage.BinCustom);
                        }
                        else if ((aPage.Bin != -1) && (RpDevice.RPDev() != null) && (RpDevice.RPDev().Bins != null))
                        {
                            int binCount = RpDevice.RPDev().Bins.Count;
                            // Each device bin whose stored object equals the page's Bin is
                            // selected in turn, so the last match is the one that stays selected.
                            for (int i = 0; i < binCount; i++)
                            {
                                if ((int)(object)RpDevice.RPDev().Bins.get_Objects(i) == aPage.Bin)
                                {
                                    ((TBaseReport)(Sender)).SelectBin(RpDevice.RPDev().Bins.get_Strings(i));
                                }
                            }
                        }
                        ((TBaseReport)(Sender)).NewPage();
                    }
                    else
                    {
                        bFirstTime = false;
                    }
                    // The page is sized to the engine's current page dimensions, which have just
                    // been set by the orientation and bin choices above.
                    aPage.PrepareSize(((TBaseReport)(Sender)).PageWidth, ((TBaseReport)(Sender)).PageHeight);
                    RvClass.PrintAllCaller(aPage, (TBaseReport)(Sender));
                    // DonePrinting is read after the print pass, so it reflects whether this pass
                    // used up the page's content.
                    done = aPage.DonePrinting;
                    switch (aPage.GotoMode)
                    {
                        // The GotoPage is followed only once the page is done. While it is not
                        // done, aPage stays the same, so the same page prints again on a new
                        // sheet. A null GotoPage on a done page falls back to the stack or the
                        // list.
                        case TGotoMode.gmGotoDone:
                            if (done)
                            {
                                aPage = aPage.GotoPage;
                            }
                            break;
                        // An unfinished page jumps to its GotoPage. A finished one ends this
                        // chain, and printing goes back to the stack or the next list entry.
                        case TGotoMode.gmGotoNotDone:
                            if (!done)
                            {
                                aPage = aPage.GotoPage;
                            }
                            else
                            {
                                aPage = null;
                            }
                            break;
                        // Works as a call. An unfinished page is pushed before jumping to
                        // GotoPage, so when that chain ends the pop returns here and the page
                        // prints again. For example, A (not done) goes to B; B ends with null; A
                        // is popped and repeats until it is done. Without a GotoPage, the page
                        // repeats until it is done.
                        case TGotoMode.gmCallEach:
                            if (aPage.GotoPage != null)
                            {
                                if (!done)
                                {
                                    page_stack.Push(aPage);
                                }
                                aPage = aPage.GotoPage;
                            }
                            else if (done)
                            {
                                aPage = null;
                            }
                            break;
                    }
                    // Counts output pages, not list entries. For example, with MaxPages 3, the
                    // third printed page brings the count to 0 and stops the loop, even if that
                    // page would repeat.
                    if (numPages > 0)
                    {
                        --numPages;
                        if (numPages == 0)
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                // The call stack is freed even if printing a page throws.
                page_stack.Free();
            }
        }
        
        /// <summary>
        /// Before-print handler that points the project's BaseReport at Sender, copies report-level
        /// printer settings onto it, and sets paper, orientation and bin from the starting page.
        /// Each setting is skipped when left at its default, so the engine keeps its own value.
        /// </summary>
        protected internal void RSBeforePrint(System.Object Sender)
        {
            (((Object)Project)as TRaveProjectManager).BaseReport = ((TBaseReport)(Sender));
            if (!string.IsNullOrEmpty(Printer))
            {
                ((TBaseReport)(Sender)).SelectPrinter(Printer);
            }
            if (Collate != TRavePrinterCollate.pcDefault)
            {
                ((TBaseReport)(Sender)).Collate = ((byte)Collate != 0);
            }
            if (Duplex != TRavePrinterDuplex.pdDefault)
            {
                ((TBaseReport)(Sender)).Duplex = (TDuplex)(byte)Duplex;
            }
            // The enum's ordinal indexes RvDefine.RavePrinterResolution to get the print-quality
            // value. This step is skipped when the engine has no DevMode to write into.
            if ((Resolution != TRavePrinterResolution.prDefault) && (((TBaseReport)(Sender)).DevMode != null))
            {
                ((TBaseReport)(Sender)).DevMode.dmPrintQuality = (short)RvDefine.RavePrinterResolution[(byte)Resolution];
            }
            // Copies of 0 or below leave the engine's copy count untouched.
            if (Copies > 0)
            {
                ((TBaseReport)(Sender)).Copies = Copies;
            }
            // Picks the same starting page that RSPrint uses: the first page-list entry if there
            // is one, otherwise FirstPage.
            TRavePage aCustomPage = null;
            if ((PageList != null) && (PageList.Count > 0))
            {
                aCustomPage = (PageList.get_Items(0) as TRavePage);
            }
            else
            {
                aCustomPage = FirstPage;
            }
            if (aCustomPage != null)
            {
                // A PaperSize of 256 passes size code 0 together with the page's own width and
                // height. A PaperSize of -1 leaves the paper alone. Any other value is passed as
                // the size code with zero dimensions.
                if (aCustomPage.PaperSize == 256)
                {
                    ((TBaseReport)(Sender)).SetPaperSize(0, aCustomPage.PageWidth, aCustomPage.PageHeight);
                }
                else if (aCustomPage.PaperSize != -1)
                {
                    ((TBaseReport)(Sender)).SetPaperSize(aCustomPage.PaperSize, 0, 0);
                }
                if (aCustomPage.Orientation != TOrientation.poDefault)
                {
                    ((TBaseReport)(Sender)).Orientation = aCustomPage.Orientation;
                }
                if (!string.IsNullOrEmpty(aCustomPage.BinCustom))
                {
                    ((TBaseReport)(Sender)).SelectBin(aCustomPage.BinCustom);
                }
                else if ((aCustomPage.Bin != -1) && (RpDevice.RPDev() != null) && (RpDevice.RPDev().Bins != null))
                {
                    int binCount = RpDevice.RPDev().Bins.Count;
                    for (int I = 0; I < binCount; I++)
                    {
                        if ((int)(object)RpDevice.RPDev().Bins.get_Objects(I) == aCustomPage.Bin)
                        {
                            ((TBaseReport)(Sender)).SelectBin(RpDevice.RPDev().Bins.get_Strings(I));
                        }
                    }
                }
            }
            // Chains to the handler that was on the engine before InternalExecute replaced it.
            // That field is null when InternalExecute created the engine itself.
            if (((SaveBeforePrint != null)))
            {
                SaveBeforePrint(Sender);
            }
        }
        
        /// <summary>
        /// Resets the project's BaseReport to the global RvDefine.GBaseReport after printing, then
        /// chains to the handler that was saved earlier.
        /// </summary>
        protected internal void RSAfterPrint(System.Object Sender)
        {
            (((Object)Project)as TRaveProjectManager).BaseReport = RvDefine.GBaseReport;
            if (((SaveAfterPrint != null)))
            {
                SaveAfterPrint(Sender);
            }
        }
        
        /// <summary>
        /// Redirects every reference this report holds from OldItem to NewItem: FirstPage,
        /// SecurityControl and page-list entries. A null NewItem clears FirstPage and
        /// SecurityControl and deletes matching list entries.
        /// </summary>
        protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
        {
            base.Changing(OldItem, NewItem);
            if ((FirstPage != null) && object.Equals((object)FirstPage, (object)OldItem))
            {
                FirstPage = (TRavePage)((Object)(NewItem));
            }
            if ((SecurityControl != null) && object.Equals((object)OldItem, (object)SecurityControl))
            {
                SecurityControl = ((TRaveBaseSecurity)((Object)(NewItem)));
            }
            if (((PageList != null)))
            {
                for (int i = 0; i < PageList.Count; i++)
                {
                    if ((PageList.get_Items(i) != null) && object.Equals((object)PageList.get_Items(i), (object)OldItem))
                    {
                        if (NewItem != null)
                        {
                            PageList.set_Items(i, (object)NewItem);
                        }
                        else
                        {
                            // Stepping i back one keeps the entry that just shifted down from
                            // being skipped. For example, with [A, X, B], deleting X at 1 gives
                            // [A, B], i returns to 0, and the loop then checks B at 1.
                            PageList.Delete(i);
                            --i;
                        }
                    }
                }
            }
        }
        
        public TRaveReport(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
            // LoadedList must exist before any page is loaded or closed, because those methods use
            // it without checking for null.
            LoadedList = new TList();
            FCopies = 0;
            FResolution = TRavePrinterResolution.prDefault;
            FCollate = TRavePrinterCollate.pcDefault;
            FDuplex = TRavePrinterDuplex.pdDefault;
        }
        
        /// <summary>
        /// The Disposed_ flag makes a second call do nothing. Each list goes through an object
        /// local because FreeAndNil takes an object by reference, and the nulled result is cast
        /// back into the typed field.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                object loaded = LoadedList;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref loaded);
                LoadedList = loaded as TList;
                object pages = FPageList;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref pages);
                FPageList = pages as TRaveComponentList;
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Only an active report closes, and then each loaded page is closed after the base close.
        /// The pages stay in LoadedList.
        /// </summary>
        public override void Close()
        {
            if (Active)
            {
                base.Close();
                int count = LoadedList.Count;
                for (int i = 0; i < count; i++)
                {
                    (LoadedList.get_Items(i) as TRaveProjectItem).Close();
                }
            }
        }
        
        /// <summary>
        /// Creates a page parented to this report with a project-unique name based on "Page". The
        /// page is opened and added to LoadedList through LoadPage, and the project is marked
        /// changed.
        /// </summary>
        public TRavePage NewPage()
        {
            TRavePage Result = default(TRavePage);
            Result = new TRavePage(this);
            Result.Parent = this;
            Result.Name = ((Object)Project as TRaveProjectManager).GetUniqueName("Page", this, false);
            LoadPage(Result);
            ((Object)Project as TRaveProjectManager).DataChanged = true;
            return Result;
        }
        
        /// <summary>
        /// The page is added to LoadedList before it is opened. The project is marked changed only
        /// when RvDefine.SaveEnvOnly is set.
        /// </summary>
        public void LoadPage(TRavePage Page)
        {
            LoadedList.Add((object)Page);
            Page.Open();
            if (RvDefine.SaveEnvOnly)
            {
                ((Object)Project as TRaveProjectManager).DataChanged = true;
            }
        }
        
        /// <summary>
        /// This runs in the reverse order of LoadPage: the page is closed first and then removed
        /// from the loaded list.
        /// </summary>
        public void UnloadPage(TRavePage Page)
        {
            Page.Close();
            LoadedList.Remove((object)Page);
            if (RvDefine.SaveEnvOnly)
            {
                ((Object)Project as TRaveProjectManager).DataChanged = true;
            }
        }
        
        /// <summary>
        /// Turns the component names gathered in FixUpList into loaded pages. Names that don't
        /// resolve, or that resolve to something other than a page, are dropped. The list is then
        /// freed, so a second call does nothing.
        /// </summary>
        public void ProcessLoaded()
        {
            if (FixUpList != null)
            {
                TRaveComponent C = null;
                int count = FixUpList.Count;
                for (int i = 0; i < count; i++)
                {
                    C = (((Object)Project)as TRaveProjectManager).FindRaveComponent(FixUpList.get_Strings(i), this);
                    if (((C != null) && (C is TRavePage)))
                    {
                        LoadedList.Add((object)(C as TRavePage));
                    }
                }
                FixUpList.Free();
                FixUpList = null;
            }
        }
        
        /// <summary>
        /// Runs the report on a throwaway copy rather than on itself. The copy is made only if no
        /// compile is needed or the compile succeeds. The report is written to a memory stream and
        /// loaded into a new project manager owned by a temporary container. The copy's own report
        /// with the same FullName does the printing. RvDefine.HoldAddDeleteComponents stays true
        /// for the whole run and is reset even on failure.
        /// </summary>
        public void Execute(TRpComponent Engine)
        {
            if (!((Object)Project as TRaveProjectManager).CompileNeeded || ((Object)Project as TRaveProjectManager).Compile())
            {
                RvDefine.HoldAddDeleteComponents = true;
                TRaveContainerControl CC = default(TRaveContainerControl);
                TStream S = new TMemoryStream();
                try
                {
                    ((Object)Project as TRaveProjectManager).ReportToStream(this, S);
                    CC = new TRaveContainerControl(null);
                    try
                    {
                        FExecProject = new TRaveProjectManager(CC);
                        try
                        {
                            FExecProject.MasterProject = ((Object)Project as TRaveProjectManager);
                            try
                            {
                                // The stream is rewound because ReportToStream left its position
                                // at the end.
                                S.Position = 0;
                                FExecProject.NoDesigner = true;
                                FExecProject.LoadFromStream(S);
                                // The copy receives the live project's parameter values, so a run
                                // uses the current Params rather than only what was streamed.
                                FExecProject.Params.Assign(((Object)Project as TRaveProjectManager).Params);
                            }
                            finally
                            {
                                // MasterProject links the copy to the live project only while it
                                // loads, and is cleared before the report runs.
                                FExecProject.MasterProject = null;
                            }
                            FExecProject.FindReport(FullName, true).InternalExecute(Engine);
                        }
                        finally
                        {
                            FExecProject.Free();
                            // Clearing the field means ExecProject reads non-null only during an
                            // Execute call.
                            FExecProject = null;
                        }
                    }
                    finally
                    {
                        CC.Free();
                        CC = null;
                    }
                }
                finally
                {
                    RvDefine.HoldAddDeleteComponents = false;
                    S.Free();
                    S = null;
                }
            }
        }
        
        /// <summary>
        /// Prepares the project and data system, then prints through one of three routes. If Engine
        /// is a TRvSystem, it is used as is. Any other engine is treated as a TBaseReport. With no
        /// engine, a TRvSystem is built from RvDefine settings. The project's FPrinting flag stays
        /// true while the run lasts.
        /// </summary>
        public void InternalExecute(TRpComponent Engine)
        {
            ((Object)Project as TRaveProjectManager).PrepareModule();
            TRaveModule SystemModule = default(TRaveModule);
            double SaveUF = 0;
            TRvSystem SystemField = default(TRvSystem);
            TBaseReport ReportField = default(TBaseReport);
            // The SYSFUNC module is optional; when present, its "nil" variable is set to 0 before
            // the report runs.
            SystemModule = ((Object)Project as TRaveProjectManager).ModuleManager.FindModule("SYSFUNC");
            if (((SystemModule != null)))
            {
                SystemModule.SetIntVar("nil", 0);
            }
            if (((RvClass.CurrentDesigner != null)))
            {
                RvClass.CurrentDesigner.ClearSelection();
            }
            // This report and every page in the project's global page list store their designed
            // state before printing starts.
            SaveDesigned();
            int pageCount = ((Object)Project as TRaveProjectManager).GlobalPageList.Count;
            for (int i = 0; i < pageCount; i++)
            {
                RvClass.SaveDesignedCaller(((Object)Project as TRaveProjectManager).GlobalPageList.get_Items(i) as TRaveComponent);
            }
            if (RvDirectDataView.RaveDataSystem != null)
            {
                RvDirectDataView.RaveDataSystem.AutoUpdate = true;
            }
            Project.BeforeReport();
            ((Object)Project as TRaveProjectManager).FPrinting = true;
            bool GotSystem = true;
            // Without a data system, printing goes ahead. With one, printing happens only if
            // GainControl succeeds; otherwise nothing prints and the cleanup in the finally block
            // is skipped too.
            if (RvDirectDataView.RaveDataSystem != null)
            {
                GotSystem = RvDirectDataView.RaveDataSystem.GainControl();
            }
            if (GotSystem)
            {
                try
                {
                    if (((Engine != null)))
                    {
                        if (Engine is TRvSystem)
                        {
                            SystemField = (TRvSystem)(object)Engine;
                            // The engine's units factor is forced to 1 while this report prints,
                            // and the saved value is restored in every branch's finally block.
                            SaveUF = SystemField.SystemPrinter.UnitsFactor;
                            SystemField.SystemPrinter.UnitsFactor = 1;
                            // An engine that already has a BaseReport is printed into directly,
                            // with RSPrint as the only handler used. Otherwise the three handlers
                            // are hooked and the engine runs its own Execute.
                            if (((SystemField.BaseReport != null)))
                            {
                                try
                                {
                                    ((Object)Project as TRaveProjectManager).BaseReport = SystemField.BaseReport;
                                    RSPrint(SystemField.BaseReport);
                                }
                                finally
                                {
                                    SystemField.SystemPrinter.UnitsFactor = SaveUF;
                                }
                            }
                            else
                            {
                                // The previous handlers are kept in fields so that RSBeforePrint
                                // and RSAfterPrint can chain to them, and so they can be put back
                                // afterwards.
                                SaveOnPrint = SystemField.get_OnPrint();
                                SystemField.set_OnPrint(new TNotifyEvent(RSPrint));
                                SaveBeforePrint = SystemField.get_OnBeforePrint();
                                SystemField.set_OnBeforePrint(new TNotifyEvent(RSBeforePrint));
                                SaveAfterPrint = SystemField.get_OnAfterPrint();
                                SystemField.set_OnAfterPrint(new TNotifyEvent(RSAfterPrint));
                                if (AlwaysGenerate)
                                {
                                    // AlwaysGenerate adds soUseFiler to the engine's options, and
                                    // the option is left in place after the run.
                                    SystemField.SystemOptions = SystemField.SystemOptions | TSystemOptions.soUseFiler;
                                }
                                try
                                {
                                    SystemField.Execute();
                                }
                                finally
                                {
                                    SystemField.set_OnPrint(SaveOnPrint);
                                    SystemField.set_OnBeforePrint(SaveBeforePrint);
                                    SystemField.set_OnAfterPrint(SaveAfterPrint);
                                    SystemField.SystemPrinter.UnitsFactor = SaveUF;
                                }
                            }
                        }
                        else
                        {
                            // Any engine that is not a TRvSystem is cast to TBaseReport. If it is
                            // already printing, pages go straight into it; otherwise it is driven
                            // through its events.
                            ReportField = (TBaseReport)(object)Engine;
                            SaveUF = ReportField.UnitsFactor;
                            ReportField.UnitsFactor = 1;
                            if (ReportField.Printing)
                            {
                                try
                                {
                                    ((Object)Project as TRaveProjectManager).BaseReport = ReportField;
                                    RSPrint(ReportField);
                                }
                                finally
                                {
                                    ReportField.UnitsFactor = SaveUF;
                                }
                            }
                            else
                            {
                                SaveOnPrint = ReportField.get_OnPrint();
                                ReportField.set_OnPrint(new TNotifyEvent(RSPrint));
                                SaveBeforePrint = ReportField.get_OnBeforePrint();
                                ReportField.set_OnBeforePrint(new TNotifyEvent(RSBeforePrint));
                                SaveAfterPrint = ReportField.get_OnAfterPrint();
                                ReportField.set_OnAfterPrint(new TNotifyEvent(RSAfterPrint));
                                try
                                {
                                    ReportField.Execute();
                                }
                                finally
                                {
                                    ReportField.set_OnPrint(SaveOnPrint);
                                    ReportField.set_OnBeforePrint(SaveBeforePrint);
                                    ReportField.set_OnAfterPrint(SaveAfterPrint);
                                    ReportField.UnitsFactor = SaveUF;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no engine given, a temporary TRvSystem owned by the application's
                        // main form is set up from RvDefine's destination and preview options,
                        // then freed when the run ends.
                        SystemField = new TRvSystem(Elrevia.Vcl.Units.Forms.Application.MainForm);
                        try
                        {
                            SystemField.DefaultDest = RvDefine.PrintDestination;
                            SystemField.TitleSetup = RpDefine.Trans("Output Options");
                            SystemField.TitleStatus = RpDefine.Trans("Report Status");
                            SystemField.TitlePreview = RpDefine.Trans("Report Preview");
                            if (RvDefine.AllowSetup)
                            {
                                SystemField.SystemSetups = SystemField.SystemSetups | TSystemSetups.ssAllowSetup;
                            }
                            else
                            {
                                SystemField.SystemSetups = SystemField.SystemSetups & ~TSystemSetups.ssAllowSetup;
                            }
                            SystemField.SystemPreview.GridHoriz = RvDefine.PreviewGridHoriz;
                            SystemField.SystemPreview.GridVert = RvDefine.PreviewGridVert;
                            SystemField.SystemPreview.GridPen.Color = RvDefine.PreviewGridColor;
                            SystemField.SystemPreview.GridPen.Style = RvDefine.PreviewGridPenStyle;
                            SystemField.SystemPreview.RulerType = RvDefine.PreviewRulerType;
                            SystemField.SystemPreview.MarginPercent = 2.5;
                            SystemField.SystemPreview.ShadowDepth = RvDefine.PreviewShadowDepth;
                            SystemField.SystemPreview.ZoomInc = RvDefine.PreviewZoomInc;
                            SystemField.SystemPreview.ZoomFactor = RvDefine.PreviewZoomFactor;
                            SystemField.SystemPreview.FormState = RvDefine.PreviewWindowState;
                            SystemField.SystemPreview.Monochrome = RvDefine.PreviewMonochrome;
                            SystemField.SystemPrinter.Orientation = TOrientation.poDefault;
                            SystemField.SystemFiler.AccuracyMethod = TAccuracyMethod.amAppearance;
                            if (AlwaysGenerate)
                            {
                                SystemField.SystemOptions = SystemField.SystemOptions | TSystemOptions.soUseFiler;
                            }
                            SaveOnPrint = SystemField.get_OnPrint();
                            SystemField.set_OnPrint(new TNotifyEvent(RSPrint));
                            // The prior before and after handlers are set to null, so the chaining
                            // in RSBeforePrint and RSAfterPrint does nothing for this engine.
                            SaveBeforePrint = null;
                            SystemField.set_OnBeforePrint(new TNotifyEvent(RSBeforePrint));
                            SaveAfterPrint = null;
                            SystemField.set_OnAfterPrint(new TNotifyEvent(RSAfterPrint));
                            // The temporary engine's filer streams to a temporary file.
                            SystemField.SystemFiler.StreamMode = TStreamMode.smTempFile;
                            try
                            {
                                SystemField.Execute();
                            }
                            finally
                            {
                                SystemField.set_OnPrint(SaveOnPrint);
                                SystemField.set_OnBeforePrint(SaveBeforePrint);
                                SystemField.set_OnAfterPrint(SaveAfterPrint);
                            }
                        }
                        finally
                        {
                            SystemField.Free();
                        }
                    }
                }
                finally
                {
                    // The cleanup runs after any route, even a failing one. It releases the data
                    // system, signals AfterReport, repaints the designer and clears FPrinting.
                    if (((RvDirectDataView.RaveDataSystem != null)))
                    {
                        RvDirectDataView.RaveDataSystem.ReleaseControl();
                    }
                    Project.AfterReport();
                    if (((RvClass.CurrentDesigner != null)))
                    {
                        ((TWinControl)RvClass.CurrentDesigner).Invalidate();
                    }
                    ((Object)Project as TRaveProjectManager).FPrinting = false;
                }
            }
        }
        
        [Browsable(false)]
        public int LoadedPageCount
        {
            get
            {
                int Result = default(int);
                Result = GetLoadedCount();
                return Result;
            }
        }
        
        /// <summary>
        /// The indexer is exposed as LoadedPage and returns null for an out-of-range index, as
        /// GetLoaded does.
        /// </summary>
        [IndexerName("LoadedPage")]
        [Browsable(false)]
        public TRavePage this[int Index]
        {
            get
            {
                TRavePage Result = default(TRavePage);
                Result = GetLoaded(Index);
                return Result;
            }
        }
        
        [Browsable(false)]
        public string LastActivePage
        {
            get
            {
                string Result = default(string);
                Result = FLastActivePage;
                return Result;
            }
            set
            {
                FLastActivePage = value;
            }
        }
        
        /// <summary>
        /// Non-null only while Execute is running the copied project.
        /// </summary>
        [Browsable(false)]
        public Taldara.Rave.TRaveProjectManager ExecProject
        {
            get
            {
                Taldara.Rave.TRaveProjectManager Result = default(Taldara.Rave.TRaveProjectManager);
                Result = FExecProject;
                return Result;
            }
        }
        
        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool AlwaysGenerate
        {
            get
            {
                bool Result = default(bool);
                Result = FAlwaysGenerate;
                return Result;
            }
            set
            {
                FAlwaysGenerate = value;
            }
        }
        
        [Browsable(true)]
        public string Category
        {
            get
            {
                string Result = default(string);
                Result = FCategory;
                return Result;
            }
            set
            {
                FCategory = value;
            }
        }
        
        /// <summary>
        /// A value of 0 or below leaves the engine's copy count as it is, because RSBeforePrint
        /// applies only positive values.
        /// </summary>
        [DefaultValue(0)]
        [Browsable(true)]
        public int Copies
        {
            get
            {
                int Result = default(int);
                Result = FCopies;
                return Result;
            }
            set
            {
                FCopies = value;
            }
        }
        
        /// <summary>
        /// Used as the starting page only when PageList is null or empty.
        /// </summary>
        [Browsable(true)]
        public TRavePage FirstPage
        {
            get
            {
                TRavePage Result = default(TRavePage);
                Result = FFirstPage;
                return Result;
            }
            set
            {
                FFirstPage = value;
            }
        }
        
        /// <summary>
        /// Assigning this property fills the report's own list through SetPageList, and an empty
        /// value makes it read null.
        /// </summary>
        [Browsable(true)]
        public TRaveComponentList PageList
        {
            get
            {
                TRaveComponentList Result = default(TRaveComponentList);
                Result = FPageList;
                return Result;
            }
            set
            {
                SetPageList(value);
            }
        }
        
        [DefaultValue((short)2)]
        [Browsable(true)]
        public TRavePrinterCollate Collate
        {
            get
            {
                TRavePrinterCollate Result = default(TRavePrinterCollate);
                Result = FCollate;
                return Result;
            }
            set
            {
                FCollate = value;
            }
        }
        
        [DefaultValue((short)3)]
        [Browsable(true)]
        public TRavePrinterDuplex Duplex
        {
            get
            {
                TRavePrinterDuplex Result = default(TRavePrinterDuplex);
                Result = FDuplex;
                return Result;
            }
            set
            {
                FDuplex = value;
            }
        }
        
        /// <summary>
        /// Counts printed pages, including repeats of the same page; 0 means no limit.
        /// </summary>
        [DefaultValue(0)]
        [Browsable(true)]
        public int MaxPages
        {
            get
            {
                int Result = default(int);
                Result = FMaxPages;
                return Result;
            }
            set
            {
                FMaxPages = value;
            }
        }
        
        [Browsable(true)]
        public Elrevia.Vcl.TStrings Parameters
        {
            get
            {
                Elrevia.Vcl.TStrings Result = default(Elrevia.Vcl.TStrings);
                Result = base.Parameters;
                return Result;
            }
            set
            {
                base.Parameters = value;
            }
        }
        
        [Browsable(true)]
        public Elrevia.Vcl.TStrings PIVars
        {
            get
            {
                Elrevia.Vcl.TStrings Result = default(Elrevia.Vcl.TStrings);
                Result = base.PIVars;
                return Result;
            }
            set
            {
                base.PIVars = value;
            }
        }
        
        /// <summary>
        /// An empty name keeps the engine's current printer.
        /// </summary>
        [Browsable(true)]
        public string Printer
        {
            get
            {
                string Result = default(string);
                Result = FPrinter;
                return Result;
            }
            set
            {
                FPrinter = value;
            }
        }
        
        [DefaultValue((short)4)]
        [Browsable(true)]
        public TRavePrinterResolution Resolution
        {
            get
            {
                TRavePrinterResolution Result = default(TRavePrinterResolution);
                Result = FResolution;
                return Result;
            }
            set
            {
                FResolution = value;
            }
        }
        
        [Browsable(true)]
        public TRaveBaseSecurity SecurityControl
        {
            get
            {
                TRaveBaseSecurity Result = default(TRaveBaseSecurity);
                Result = FSecurityControl;
                return Result;
            }
            set
            {
                FSecurityControl = value;
            }
        }
        
        /// <summary>
        /// Runs the RvProj unit's static constructor before this type is used.
        /// </summary>
        static TRaveReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RvProj).TypeHandle);
        }
    }
}
