/*
 * Drives one report run from start to finish: an optional setup dialog, a generation pass into an
 * NDR writer, then preview, printing or rendering of the stored result. Setup, status and preview
 * are each a replaceable handler that is called in create, show, wait and free modes. Execute is
 * the entry point. SetupReport, GenerateReport and the output methods share state through Aborted,
 * ReportDest, SystemFiler (its stream, file name and stream mode) and StorageMacroData.
 * GenerateReport must run before PrintReport, PreviewReport or PrintRender, because it leaves the
 * writer's file name in SystemFiler and its macro data in StorageMacroData. The remaining members
 * are property wrappers and single-handler event slots, whose values InitEvents and the preview
 * handler pass on to the writer and renderers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;
using Taldara.Rave;

namespace Taldara.Rave
{
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpSystem")]
	public partial class TRvSystem : TRPBaseComponent, System.IDisposable
	{
      /// <summary>
      /// Stores the renderer without checks. A non-null value makes GenerateReport skip output
      /// configuration for rdFile, and lets Execute send rdFile output through PrintRender when
      /// DoNativeOutput is false.
      /// </summary>
      protected internal void SetRenderObject([In] TRPRender Value)
      {
      	this.FRenderObject = Value;
      }

      /// <summary>
      /// Copies the handler currently held in each report event field onto the writer, so handlers
      /// must be assigned before generation starts; replacing a field later does not change a
      /// writer already wired. The render page and render data events are passed only to a
      /// TRvNDRWriter, which is the writer type GenerateReport and Generate create.
      /// </summary>
      protected internal void InitEvents(TBaseReport BaseReport)
		{
		  BaseReport.set_OnPrint(this.FOnPrint);
		  BaseReport.set_OnPrintPage(this.FOnPrintPage);
		  BaseReport.set_OnBeforePrint(this.FOnBeforePrint);
		  BaseReport.set_OnAfterPrint(this.FOnAfterPrint);
		  BaseReport.set_OnNewPage(this.FOnNewPage);
		  BaseReport.set_OnNewColumn(this.FOnNewColumn);
		  BaseReport.set_OnPrintHeader(this.FOnPrintHeader);
		  BaseReport.set_OnPrintFooter(this.FOnPrintFooter);
		  BaseReport.set_OnEndOfSection(this.FOnEndOfSection);
		  BaseReport.set_OnDecodeImage(this.FOnDecodeImage);
		  if (BaseReport is TRvNDRWriter) 
		  {
				(BaseReport as TRvNDRWriter).set_OnRenderPage(this.FOnRenderPage);
				(BaseReport as TRvNDRWriter).set_OnRenderData(this.FOnRenderData);
		  }
		}

      /// <summary>
      /// Reads the filer's stream field directly, so SystemFiler must be non-null; the constructor
      /// creates it and Dispose frees it.
      /// </summary>
      protected internal Elrevia.Vcl.TStream GetStream()
      {
        Elrevia.Vcl.TStream Result = default(Elrevia.Vcl.TStream);
      	Result = this.SystemFiler.FStream;
      	
      	return Result;
      }

      /// <summary>
      /// Writes the filer's stream field directly; the assigned stream is then what
      /// InitRenderStream, PrintReport and the preview read, depending on StreamMode.
      /// </summary>
      protected internal void SetStream(Elrevia.Vcl.TStream Value)
      {
      	this.SystemFiler.FStream = Value;
      }

      /// <summary>
      /// Default setup handler. OverrideForm is passed by reference so that the form made in
      /// omCreate reaches the later omShow and omFree calls through the caller's variable. omWait
      /// has no case here and does nothing.
      /// </summary>
      protected internal virtual void OverrideSetupProc(TRvSystem ReportSystem, TOverrideMode OverrideMode, ref Elrevia.Vcl.TForm OverrideForm)
      {
        TRPSetupForm LForm = default(Taldara.Rave.TRPSetupForm);
        switch (OverrideMode) 
        { 
        	case TOverrideMode.omCreate:
        		// The form is created with this component as owner, takes its caption from
        		// TitleSetup and stores the report system so that omShow can read it back.
        		OverrideForm = new TRPSetupForm(this);
        		OverrideForm.Caption = this.FTitleSetup;
        		((TRPSetupForm) OverrideForm).ReportSystem = ReportSystem;
        		break;
        	case TOverrideMode.omShow:
        		LForm = ((TRPSetupForm) OverrideForm);
        		// ReportSystem is reloaded from the form, so omShow works on the system recorded
        		// at omCreate rather than on the argument.
        		ReportSystem = LForm.ReportSystem;
        		LForm.PreviewSetup = false;
        		// Cancelling the modal dialog sets Aborted, which makes Execute stop before
        		// generation; any other modal result leaves Aborted false as SetupReport set it.
        		ReportSystem.Aborted = (LForm.ShowModal() == (int)Elrevia.Vcl.TModalResult.mrCancel);
        		break;
        	case TOverrideMode.omFree:
        		// FreeAndNil takes an object variable, so the form goes through a temporary and
        		// the cleared result is cast back into the ref parameter, leaving the caller's
        		// variable null.
        		object tempOperand = OverrideForm;
        		SysUtils.FreeAndNil(ref tempOperand);
        		OverrideForm = tempOperand as TRPSetupForm;
        		break;
      	}
      }

      /// <summary>
      /// Default status handler. Every mode is skipped unless soShowStatus is set; without it no
      /// form is created and StatusForm stays as the caller passed it.
      /// </summary>
      protected internal virtual void OverrideStatusProc(TRvSystem ReportSystem, TOverrideMode OverrideMode, ref Elrevia.Vcl.TForm OverrideForm)
      {
        TRpStatusForm LForm = default(Taldara.Rave.TRpStatusForm);
        if ((ReportSystem.SystemOptions & TSystemOptions.soShowStatus) != 0) 
        { 
        	switch (OverrideMode) 
        	{ 
	        	case TOverrideMode.omCreate:
	        		OverrideForm = new TRpStatusForm(this);
	        		OverrideForm.Caption = this.FTitleStatus;
	        		((TRpStatusForm) OverrideForm).ReportSystem = ReportSystem;
	        		break;
	        	case TOverrideMode.omShow:
	        		LForm = ((TRpStatusForm) OverrideForm);
	        		ReportSystem = LForm.ReportSystem;
	        		// Attaches the form's label to the running writer, so this mode must come
	        		// after GenerateReport has assigned BaseReport.
	        		ReportSystem.BaseReport.StatusLabel = LForm.StatusLabel;
	        		LForm.CancelButton.Caption = RpDefine.Trans("Cancel");
	        		LForm.Show();
	        		break;
	        	case TOverrideMode.omWait:
	        		LForm = ((TRpStatusForm) OverrideForm);
	        		ReportSystem = LForm.ReportSystem;
	        		// With soWaitForOK clear, the form is left for omFree without waiting for the
	        		// user.
	        		if ((ReportSystem.SystemOptions & TSystemOptions.soWaitForOK) == 0) 
	        		{ 
	        			break;
	        		}
	        		// The cancel button is turned into an OK button with modal result mrOk for the
	        		// final wait.
	        		LForm.CancelButton.Caption = RpDefine.Trans("Ok");
	        		LForm.CancelButton.ModalResult = TModalResult.mrOk;
	        		// FormClosed is reset and then polled while messages are pumped, with no sleep
	        		// between passes, so control returns only once the form sets that flag again.
	        		LForm.FormClosed = false;
	        		while (!LForm.FormClosed) 
	        			Forms.Application.ProcessMessages();
	        		break;
	        	case TOverrideMode.omFree:
	        		object tempOperand = OverrideForm;
	        		SysUtils.FreeAndNil(ref tempOperand);
	        		OverrideForm = tempOperand as TRpStatusForm;
	        		break;
      		}
      }
      }

      /// <summary>
      /// Default preview handler. omCreate sizes the form from SystemPreview, omShow loads the
      /// generated output and shows it, omWait blocks while a modeless form is open, and omFree
      /// releases the form.
      /// </summary>
      protected internal virtual void OverridePreviewProc(TRvSystem ReportSystem, TOverrideMode OverrideMode, ref Elrevia.Vcl.TForm OverrideForm)
      {
        switch (OverrideMode) 
        { 
        	case TOverrideMode.omCreate:
        		OverrideForm = new TRavePreviewForm(this);
        		OverrideForm.Caption = ReportSystem.TitlePreview;
        		OverrideForm.Width = ReportSystem.SystemPreview.FormWidth;
        		OverrideForm.Height = ReportSystem.SystemPreview.FormHeight;
        		OverrideForm.WindowState = ReportSystem.SystemPreview.FormState;
        		((TRavePreviewForm) OverrideForm).ReportSystem = ReportSystem;
        		((TRavePreviewForm) OverrideForm).set_OnAfterPreviewPrint(this.FOnAfterPreviewPrint);
        		break;
        	// Both renderers on the form receive the macro data saved by GenerateReport and the
        	// current decode image handler before anything is rendered.
        	case TOverrideMode.omShow:
        		((TRavePreviewForm) OverrideForm).RvRenderPrinter.MacroData.Assign(this.StorageMacroData);
        		((TRavePreviewForm) OverrideForm).RvRenderPreview.MacroData.Assign(this.StorageMacroData);
        		((TRavePreviewForm) OverrideForm).RvRenderPrinter.set_OnDecodeImage(this.FOnDecodeImage);
        		((TRavePreviewForm) OverrideForm).RvRenderPreview.set_OnDecodeImage(this.FOnDecodeImage);
        		ReportSystem.SystemPreview.InitPreview(((TRavePreviewForm) OverrideForm).RvRenderPreview);
        		// OnPreviewSetup runs after InitPreview, with the preview renderer as sender, and
        		// before the filer's file name and stream are handed to the form and
        		// InitFromRPSystem is called.
        		if (this.FOnPreviewSetup != null) 
        		{ 
        			FOnPreviewSetup(((TRavePreviewForm) OverrideForm).RvRenderPreview);
        		}
        		
        		((TRavePreviewForm) OverrideForm).InputFileName = ReportSystem.SystemFiler.FileName;
        		((TRavePreviewForm) OverrideForm).InputStream = ReportSystem.SystemFiler.Stream;
        		((TRavePreviewForm) OverrideForm).InitFromRPSystem();
        		// With soPreviewModal set, ShowModal returns only after the form closes, so omWait
        		// has nothing left to do. Otherwise Show returns at once and omWait does the
        		// waiting.
        		if ((ReportSystem.SystemOptions & TSystemOptions.soPreviewModal) != 0) 
        		{ 
        			OverrideForm.ShowModal();
        		}
        		 else 
        		{ 
        			OverrideForm.Show();
        		}
        		
          		break;
        	case TOverrideMode.omWait:
        		// Only the modeless case waits: the loop sleeps 250 ms, pumps messages and repeats
        		// while the form is visible. Because it is a do-while, it sleeps at least once
        		// even if the form is already hidden.
        		if ((ReportSystem.SystemOptions & TSystemOptions.soPreviewModal) == 0) 
        		{ 
        			do 
        			{ 
        				SysUtils.Sleep(250);
        				Forms.Application.ProcessMessages();
        			} while (OverrideForm.Visible) ;
        		}
        		
        		break;
        	case TOverrideMode.omFree:
        		// In smFile and smTempFile modes the preview renderer's NDRStream is freed and
        		// cleared before the form is. In smTempFile, Execute's finally block deletes
        		// SystemFiler.FileName afterwards.
        		TStreamMode StreamMode = ReportSystem.SystemFiler.StreamMode;
        		if ((StreamMode == TStreamMode.smFile) || (StreamMode == TStreamMode.smTempFile)) 
        		{ 
        			((TRavePreviewForm) OverrideForm).RvRenderPreview.NDRStream.Free();
        			((TRavePreviewForm) OverrideForm).RvRenderPreview.NDRStream = null;
        		}
        		
        		object tempOperand = OverrideForm;
        		SysUtils.FreeAndNil(ref tempOperand);
        		OverrideForm = tempOperand as TRavePreviewForm;
        		break;
      	}
      }

      /// <summary>
      /// Each run starts from DefaultDest with Aborted cleared, so when ssAllowSetup is off the run
      /// goes straight to generation with the default destination.
      /// </summary>
      protected internal void SetupReport(ref Elrevia.Vcl.TForm SetupForm)
      {
      	this.ReportDest = this.DefaultDest;
      	this.Aborted = false;
      	if ((this.SystemSetups & TSystemSetups.ssAllowSetup) != 0) 
      	{ 
      		// A missing setup handler is replaced by OverrideSetupProc. The assignment is kept, so
      		// OverrideSetup returns it from then on.
      		if (FOnOverrideSetup == null) 
      			this.FOnOverrideSetup = new TRvSystemEvent(this.OverrideSetupProc);
      		this.FOnOverrideSetup(this, TOverrideMode.omCreate, ref SetupForm);
      		// omFree sits in finally, so the form is released even if show or wait throws.
      		// omCreate is outside the try, so a failure there skips omFree.
      		try 
      		{ 
      			this.FOnOverrideSetup(this, TOverrideMode.omShow, ref SetupForm);
      			this.FOnOverrideSetup(this, TOverrideMode.omWait, ref SetupForm);
      		} 
      		finally
      		{ 
      			this.FOnOverrideSetup(this, TOverrideMode.omFree, ref SetupForm);
      		}
      	}
      }

      /// <summary>
      /// Generation pass with a status form: it creates an NDR writer, sets up printer, filer and
      /// output, wires events, runs the writer, records its results and frees it. With soNoGenerate
      /// set nothing happens, and Aborted, StorageMacroData and SystemFiler.FileName keep their
      /// previous values.
      /// </summary>
      protected internal void GenerateReport(ref Elrevia.Vcl.TForm StatusForm)
      {
        if ((SystemOptions & TSystemOptions.soNoGenerate) == 0) 
        { 
        	// Aborted starts true, so a throw during generation leaves the run aborted. It is
        	// overwritten with the writer's own flag only after Execute returns.
        	this.Aborted = true;
        	if (FOnOverrideStatus == null) 
        		this.FOnOverrideStatus = new TRvSystemEvent(this.OverrideStatusProc);
        	FOnOverrideStatus(this, TOverrideMode.omCreate, ref StatusForm);
        	// BaseReport is cleared before the try so that the finally block can tell whether a
        	// writer was created.
        	this.BaseReport = null;
        	try 
        	{ 
        		// The writer is owned by this component's owner, not by this component.
        		BaseReport = new TRvNDRWriter(Elrevia.Vcl.TComponentHelper.get_Owner(this));
        		this.SystemPrinter.InitPrinter(BaseReport);
        		this.SystemFiler.InitFiler(BaseReport);
        		// Output is configured here only for rdFile without a RenderObject. With
        		// DoNativeOutput the writer's OutputName is set; otherwise the NDR data itself
        		// goes to OutputFileName in smFile mode. Example: rdFile, no RenderObject and
        		// DoNativeOutput false write the NDR file at OutputFileName, and Execute then only
        		// frees the status form.
        		if ((this.ReportDest == TReportDest.rdFile) && (this.RenderObject == null)) 
        		{ 
        			if (this.DoNativeOutput) 
        			{ 
        				BaseReport.OutputName = this.OutputFileName;
        			}
        			 else 
        			{ 
        				(BaseReport as TRvNDRWriter).StreamMode = Taldara.Rave.TStreamMode.smFile;
        				(BaseReport as TRvNDRWriter).FileName = this.OutputFileName;
        			}
        			
        		}
        		
        		// Events are wired and the status form shown after printer and filer setup and
        		// before Execute, so the status label is attached to a writer that exists.
        		InitEvents(BaseReport);
        		FOnOverrideStatus(this, TOverrideMode.omShow, ref StatusForm);
        		BaseReport.Execute();
        		// The StorageMacroData setter copies the writer's lines into this component's own
        		// list, so the data outlives the writer freed below.
        		this.StorageMacroData = BaseReport.MacroData;
        		this.Aborted = BaseReport.Aborted;
        		// omWait runs after the results are recorded, so waiting for OK does not delay
        		// Aborted or the macro data.
        		FOnOverrideStatus(this, TOverrideMode.omWait, ref StatusForm);
        	} 
        	finally
        	{ 
        		if (BaseReport != null) 
        		{ 
        			// The writer's status label and file name are saved before it is freed.
        			// SystemFiler.FileName is what PrintReport, PreviewReport and InitRenderStream
        			// read next.
        			SaveLabel = BaseReport.StatusLabel;
        			this.SystemFiler.FileName = ((TRvNDRWriter) BaseReport).FileName;
        			BaseReport.Free();
        			BaseReport = null;
        		}
        		
        		// omFree runs last, after the writer is gone, whether or not generation threw.
        		FOnOverrideStatus(this, TOverrideMode.omFree, ref StatusForm);
        	}
        }
        
      }

      /// <summary>
      /// Renders the stored report through a new printer renderer owned by this component. The
      /// renderer is given the decode image handler, a copy of StorageMacroData and OutputFileName.
      /// </summary>
      protected internal void PrintReport(ref Elrevia.Vcl.TForm StatusForm)
      {
        TRvRenderPrinter LRender = new TRvRenderPrinter(this);
        try 
        {
        	LRender.set_OnDecodeImage(this.FOnDecodeImage);
        	LRender.MacroData.Assign(this.StorageMacroData);
        	LRender.OutputFileName = this.OutputFileName;
        	// A non-empty SystemFiler.FileName, as left by GenerateReport, takes precedence;
        	// otherwise the filer's stream is rendered.
        	if (!string.IsNullOrEmpty(this.SystemFiler.FileName)) 
        	{ 
        		LRender.Render(this.SystemFiler.FileName);
        	}
        	 else 
        	{ 
        		LRender.Render(this.SystemFiler.Stream);
        	}
        	
      	} 
      	finally
      	{ 
      		// The renderer is freed in finally even if rendering throws, and the local is left
      		// null.
      		object tempOperand = LRender;
      		SysUtils.FreeAndNil(ref tempOperand);
      		LRender = tempOperand as TRvRenderPrinter;
      	}
      }

      /// <summary>
      /// Runs the preview handler through create, show, wait and free in that order, installing
      /// OverridePreviewProc first if no handler is set. omFree runs in finally.
      /// </summary>
      protected internal void PreviewReport(ref Elrevia.Vcl.TForm PreviewForm)
      {
      	if (FOnOverridePreview == null) 
      		this.FOnOverridePreview = new TRvSystemEvent(this.OverridePreviewProc);
      	FOnOverridePreview(this, TOverrideMode.omCreate, ref PreviewForm);
      	try 
      	{ 
      		this.FOnOverridePreview(this, TOverrideMode.omShow, ref PreviewForm);
      		this.FOnOverridePreview(this, TOverrideMode.omWait, ref PreviewForm);
      	} 
      	finally
      	{ 
      		this.FOnOverridePreview(this, TOverrideMode.omFree, ref PreviewForm);
      	}
      }

      /// <summary>
      /// Copies the given lines into the existing list with Assign instead of keeping the
      /// reference, so the caller may free its own list afterwards.
      /// </summary>
      protected internal void SetStorageMacroData(Elrevia.Vcl.TStrings Value)
      {
      	this.FStorageMacroData.Assign(Value);
      }

      /// <summary>
      /// Produces a stream over the generated report, chosen by SystemFiler.StreamMode and left at
      /// position 0 for the renderer.
      /// </summary>
      protected internal void InitRenderStream(ref Elrevia.Vcl.TStream RenderStream)
      {
        const ushort OpenReadShareDenyWrite = 0x0020;
        switch (SystemFiler.StreamMode) 
        { 
        	// smMemory: the filer's stream is rewound and copied into a new memory stream, so the
        	// renderer reads a copy while Execute frees the original later.
        	case TStreamMode.smMemory:
        		RenderStream = new Elrevia.Vcl.TMemoryStream();
        		Elrevia.Vcl.TMemoryStream LStream = ((Elrevia.Vcl.TMemoryStream) RenderStream);
        		this.SystemFiler.Stream.Position = 0;
        		LStream.LoadFromStream(this.SystemFiler.Stream);
        		break;
        	// smFile and smTempFile: the file named by SystemFiler.FileName is opened with the
        	// OpenReadShareDenyWrite mode.
        	case TStreamMode.smFile:
        	case TStreamMode.smTempFile:
        		RenderStream = new Elrevia.Vcl.TFileStream(this.SystemFiler.FileName, OpenReadShareDenyWrite);
        		break;
        	// smUser: the caller's stream is used as it is, and a null stream raises an error
        	// instead of rendering nothing.
        	case TStreamMode.smUser:
        		if (this.SystemFiler.Stream == null) 
        		{ 
        			RpDefine.RaiseError(RpDefine.Trans("StreamMode is smUser but Stream is nil"));
        		}
        		
        		RenderStream = this.SystemFiler.Stream;
        		RenderStream.Position = 0;
        		break;
        }
        
        RenderStream.Position = 0;
      }

      /// <summary>
      /// Renders the generated report through the assigned RenderObject into OutputFileName.
      /// Execute calls this only for rdFile with DoNativeOutput false and a non-null RenderObject.
      /// </summary>
      protected internal void PrintRender(ref Elrevia.Vcl.TForm StatusForm)
      {
        Elrevia.Vcl.TStream LRenderStream = null;
        // If a status form is still assigned after GenerateReport, omFree is sent to it before
        // rendering. After the default handler's omFree, StatusForm is already null and this step
        // is skipped.
        if ((FOnOverrideStatus != null) && (StatusForm != null)) 
        { 
        	FOnOverrideStatus(this, TOverrideMode.omFree, ref StatusForm);
        }
        
        try 
        {
        	InitRenderStream(ref LRenderStream);
        	this.RenderObject.OutputFileName = this.OutputFileName;
        	this.RenderObject.Render(LRenderStream);
      	} 
      	finally
      	{ 
      		// In smUser mode the stream is the filer's own Stream and is left open. Only the
      		// streams that InitRenderStream created for the other modes are freed here.
      		if (this.SystemFiler.StreamMode != TStreamMode.smUser) 
      		{ 
      			object tempOperand = LRenderStream;
      			SysUtils.FreeAndNil(ref tempOperand);
      			LRenderStream = tempOperand as Elrevia.Vcl.TStream;
      		}
      	}
      }

		/// <summary>
		/// Creates instance dependent data for the component.
		/// </summary>
		/// <param name="AOwner">Owner control</param>
		public TRvSystem(Component AOwner) : base(AOwner)
		{
		  // csReadingBit and csDesigningBit test component state. The default titles are set only
		  // when this component is in design state and AOwner is not in reading state; in every
		  // other case they stay unset here.
		  const int csReadingBit = 2;
		  const int csDesigningBit = 16;
		  if ((AOwner != null) && (((int)Elrevia.Vcl.TComponentHelper.get_ComponentState(this) & csDesigningBit) != 0) &&
			 (((int)Elrevia.Vcl.TComponentHelper.get_ComponentState(AOwner) & csReadingBit) == 0)) 
		  { 
			this.FTitleSetup = RpDefine.Trans("Output Options");
			  this.FTitleStatus = RpDefine.Trans("Report Status");
			  this.FTitlePreview = RpDefine.Trans("Report Preview");
		  }
		  // These defaults match the DefaultValue attributes on SystemSetups, SystemOptions and
		  // DefaultDest, so a component left at defaults behaves the same as one freshly created.
		  this.FSystemSetups = (Taldara.Rave.TSystemSetups.ssAllowSetup|Taldara.Rave.TSystemSetups.ssAllowCopies|Taldara.Rave.TSystemSetups.ssAllowCollate|Taldara.Rave.TSystemSetups.ssAllowDuplex|Taldara.Rave.TSystemSetups.ssAllowDestPreview|Taldara.Rave.TSystemSetups.ssAllowDestPrinter|Taldara.Rave.TSystemSetups.ssAllowDestFile|Taldara.Rave.TSystemSetups.ssAllowPrinterSetup|Taldara.Rave.TSystemSetups.ssAllowPreviewSetup);
		  this.FSystemOptions = (Taldara.Rave.TSystemOptions.soShowStatus|Taldara.Rave.TSystemOptions.soAllowPrintFromPreview|Taldara.Rave.TSystemOptions.soAllowSaveFromPreview|Taldara.Rave.TSystemOptions.soPreviewModal);
		  this.FDefaultDest = TReportDest.rdPreview;
		  this.BaseReport = null;
		  // The filer, preview, printer helpers and the macro list are created here and freed in
		  // Dispose.
		  this.FSystemFiler = new TSystemFiler();
		  this.FSystemPreview = new TSystemPreview();
		  this.FSystemPrinter = new TSystemPrinter();
		  this.FStorageMacroData = new Elrevia.Vcl.TStringList();
		  this.FOutputFileName = "";
		  this.FRenderObject = null;
		  // With DoNativeOutput true by default, rdFile output goes through PrintReport unless a
		  // caller turns it off.
		  this.FDoNativeOutput = true;
		}

		public virtual void Dispose()
		{
			// The Disposed_ flag makes repeated calls do nothing. The helpers and macro list are
			// freed and cleared before the base class is disposed.
			if (!this.Disposed_) 
			{ 
			  { object tempOperand = FSystemPrinter; SysUtils.FreeAndNil(ref tempOperand); FSystemPrinter = tempOperand as TSystemPrinter; };
			  { object tempOperand = FSystemPreview; SysUtils.FreeAndNil(ref tempOperand); FSystemPreview = tempOperand as TSystemPreview; };
			  { object tempOperand = FSystemFiler; SysUtils.FreeAndNil(ref tempOperand); FSystemFiler = tempOperand as TSystemFiler; };
			  { object tempOperand = FStorageMacroData; SysUtils.FreeAndNil(ref tempOperand); FStorageMacroData = tempOperand as Elrevia.Vcl.TStrings; };
				base.Dispose();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Executes the report, obeying the options in Setup.
		/// </summary>
		public void Execute()
		{
			  // The three form variables carry each handler's form between its create, show, wait
			  // and free calls. An abort in setup or generation stops every later stage.
			  TForm SetupForm = null;
			  TForm StatusForm = null;
			  TForm PreviewForm = null;
			SetupReport(ref SetupForm);
			if (!Aborted) 
			{ 
				// Multiple printing is forced when the device cannot make copies itself: MaxCopies
				// 1 with Copies 3 gives true, while MaxCopies 99 with Copies 3, or Copies 1, gives
				// false.
				this.ForceMultiPrint = (RpDevice.GlobalDevice().MaxCopies <= 1) && (SystemPrinter.Copies > 1);
				try 
				{ 
				  // Only in smFile mode does a previously set FileName carry into the generation
				  // pass; other modes start with it emptied.
				  if (this.SystemFiler.StreamMode != TStreamMode.smFile) 
				  { 
					  SystemFiler.FileName = "";
				  }
					GenerateReport(ref StatusForm);
					if (!Aborted) 
					{ 
					  // rdPreview previews; rdPrinter always prints. rdFile prints through
					  // PrintReport when DoNativeOutput is true, through PrintRender when a
					  // RenderObject is set, and otherwise only frees the status form, because
					  // GenerateReport has already written the NDR file to OutputFileName.
					  switch (ReportDest) 
					  { 
						  case TReportDest.rdPreview:
							  PreviewReport(ref PreviewForm);
							  break;
						  case TReportDest.rdPrinter:
						  case TReportDest.rdFile:
							  if (ReportDest == TReportDest.rdPrinter || DoNativeOutput) 
							  { 
								  PrintReport(ref StatusForm);
							  }
								  else 
								  if (this.RenderObject != null) 
								  { 
									  PrintRender(ref StatusForm);
								  }
								  	else 
								  	if (FOnOverrideStatus != null) 
								  	{ 
								  		FOnOverrideStatus(this, TOverrideMode.omFree, ref StatusForm);
								  	}
							  break;
					   }
					}
				} 
				finally
				{ 
					// The finally runs whether generation and output succeeded or not. In smMemory
					// the filer's stream is freed and cleared; in smTempFile the file named by
					// SystemFiler.FileName is deleted; smFile and smUser output is left in place.
					if (SystemFiler.StreamMode == TStreamMode.smMemory) 
					{ 
					  object tempOperand = FSystemFiler.FStream; SysUtils.FreeAndNil(ref tempOperand); FSystemFiler.FStream = tempOperand as Elrevia.Vcl.TStream; 
					}
					else if (SystemFiler.StreamMode == TStreamMode.smTempFile) 
					{ 
					  SysUtils.DeleteFile(SystemFiler.FileName);
					}
				}
			}

		}

		/// <summary>
		/// Executes the Generation Pass, no displays.
		/// </summary>
		public void Generate()
		{
			// Same generation pass as GenerateReport, without setup or status form. Results reach
			// StorageMacroData, Aborted and SystemFiler.FileName in the same way, and soNoGenerate
			// skips it entirely.
			if ((SystemOptions & TSystemOptions.soNoGenerate) == 0) 
			{ 
			  this.Aborted = true;
			  this.BaseReport = null;
				try 
				{ 
				  BaseReport = new TRvNDRWriter(Elrevia.Vcl.TComponentHelper.get_Owner(this));
				  this.SystemPrinter.InitPrinter(BaseReport);
				  this.SystemFiler.InitFiler(BaseReport);
				  // ReportDest is read as it stands, since Generate does not reset it from
				  // DefaultDest the way SetupReport does.
				  if ((this.ReportDest == TReportDest.rdFile) && (this.RenderObject == null)) 
				  { 
					  if (this.DoNativeOutput) 
					  { 
						  BaseReport.OutputName = this.OutputFileName;
					  }
						else
					  	{ 
					 		(BaseReport as TRvNDRWriter).StreamMode = TStreamMode.smFile;
					  		(BaseReport as TRvNDRWriter).FileName = this.OutputFileName;
					  	}
					}
					InitEvents(BaseReport);
					BaseReport.Execute();
					this.StorageMacroData = BaseReport.MacroData;
					this.Aborted = BaseReport.Aborted;
				} 
				finally
				{ 
					if (BaseReport != null) 
					{ 
					  SaveLabel = BaseReport.StatusLabel;
					  this.SystemFiler.FileName = ((TRvNDRWriter) BaseReport).FileName;
					  // FreeAndNil on FBaseReport frees the writer and clears BaseReport, so the
					  // property is null again when Generate returns.
					  object tempOperand = FBaseReport; SysUtils.FreeAndNil(ref tempOperand); FBaseReport = tempOperand as TBaseReport;
					}
				}
			}

		}

		/// <summary>
		/// Forwards Sender to OnPreviewShow when a handler is set; with none it does nothing.
		/// </summary>
		public void PreviewShowEvent(Object Sender)
		{
			if (FOnPreviewShow != null) 
				FOnPreviewShow(Sender);
			
		}

		[Browsable(false)]
      public Elrevia.Vcl.TStream Stream
	   {
		   get
		   {
		   	  // Goes through GetStream, so this reads the filer's stream field rather than any
		   	  // Stream property of the filer.
		   	  return GetStream();
		   }
		   set
		   {
		   	SetStream(value);
		   }
		}

		[Browsable(false)]
		public TReportDest ReportDest
		{
			get
			{
				return FReportDest;
			}

			set
			{
				this.FReportDest = value;
			}
		}

		[Browsable(false)]
		public string OutputFileName
		{
			[return:TFileName()]
			get
			{
				// Starts empty. Generation uses it as the writer's OutputName or NDR file name,
				// and PrintReport and PrintRender pass it to their renderers.
				return FOutputFileName;
			}

			[param:TFileName()]
			set
			{
				this.FOutputFileName = value;
			}
		}

		/// <summary>
		/// After Execute, the TBaseReport object that generated the report is available
		/// in this field.
		/// </summary>
		[Browsable(false)]
		public TBaseReport BaseReport
		{
			// Holds the writer only while GenerateReport or Generate runs; both free it and leave
			// this null before returning.
			get
			{
				return FBaseReport;
			}

			set
			{
				this.FBaseReport = value;
			}
		}

		/// <summary>
		/// After Execute, tells if the report generation was aborted.
		/// </summary>
		[Browsable(false)]
		public bool Aborted
		{
			get
			{
				// Set by a cancelled setup dialog and by the writer after generation; Execute
				// checks it after each of those stages.
				return FAborted;
			}

			set
			{
				this.FAborted = value;
			}
		}

		/// <summary>
		/// After Execute, the MacroData that collected by the TBaseReport object
		/// is saved on this.StorageMacroData
		/// </summary>
		[Browsable(false)]
		public Elrevia.Vcl.TStrings StorageMacroData
		{
			get
			{
				return FStorageMacroData;
			}

			set
			{
				// Goes through SetStorageMacroData, so the property keeps the same list object for
				// the life of the component.
				SetStorageMacroData(value);
			}
		}

		[Browsable(false)]
		public TRPRender RenderObject
		{
			get
			{
				return FRenderObject;
			}

			[param:In()]
			set
			{
			  // Goes through SetRenderObject. Its value decides both the rdFile output setup in
			  // generation and the rdFile branch Execute takes.
			  SetRenderObject(value);
			}
		}

		/// <summary>
		/// When true, a report sent to a file is written directly to OutputFileName.
		/// When false, the report is stored by the NDR writer and rendered afterwards.
		/// </summary>
		[Browsable(false)]
		public bool DoNativeOutput
		{
			get
			{
				return FDoNativeOutput;
			}

			set
			{
				this.FDoNativeOutput = value;
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnRenderPage;

		/// <summary>
		/// Synchronized makes this accessor lock the instance, so reads and writes of the handler
		/// field from different threads do not overlap.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnRenderPage()
		{
			return FOnRenderPage;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnRenderPage(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnRenderPage = Value;
		}

		/// <summary>
		/// OnRenderPage event is fired before a page is rendered
		/// </summary>
		[Browsable(false)]
		public event Elrevia.Vcl.TNotifyEvent OnRenderPage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  // The event holds one handler: add replaces whatever was set, and remove clears the
			  // field only when the given delegate is the one currently stored.
			  set_OnRenderPage(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnRenderPage() == (object)value)
			    set_OnRenderPage(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnRenderData;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnRenderData()
		{
			return FOnRenderData;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnRenderData(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnRenderData = Value;
		}

		/// <summary>
		/// OnRenderData called after each object has been rendered.
		/// </summary>
		[Browsable(false)]
		public event Elrevia.Vcl.TNotifyEvent OnRenderData
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  // As with OnRenderPage, a second add replaces the first handler instead of chaining
			  // it.
			  set_OnRenderData(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnRenderData() == (object)value)
			    set_OnRenderData(null);
			}
		}

		/// <summary>
		/// Title displayed in the Setup dialog
		/// </summary>
		[Browsable(true)]
		public string TitleSetup
		{
			get
			{
				// Used as the setup form caption at omCreate; the constructor fills it only in the
				// design-state case.
				return FTitleSetup;
			}

			set
			{
				this.FTitleSetup = value;
			}
		}

		/// <summary>
		/// Title displayed in the Status dialog
		/// </summary>
		[Browsable(true)]
		public string TitleStatus
		{
			get
			{
				// Used as the status form caption when the default status handler creates its
				// form.
				return FTitleStatus;
			}

			set
			{
				this.FTitleStatus = value;
			}
		}

		/// <summary>
		/// Title displayed in the Preview dialog
		/// </summary>
		[Browsable(true)]
		public string TitlePreview
		{
			get
			{
				// OverridePreviewProc reads it through its ReportSystem argument, so the caption
				// comes from the system passed to the handler.
				return FTitlePreview;
			}

			set
			{
				this.FTitlePreview = value;
			}
		}

		/// <summary>
		/// Defines what options are available on the Setup dialog.
		/// </summary>
		[DefaultValue((Taldara.Rave.TSystemSetups.ssAllowSetup|Taldara.Rave.TSystemSetups.ssAllowCopies|Taldara.Rave.TSystemSetups.ssAllowCollate|Taldara.Rave.TSystemSetups.ssAllowDuplex|Taldara.Rave.TSystemSetups.ssAllowDestPreview|Taldara.Rave.TSystemSetups.ssAllowDestPrinter|Taldara.Rave.TSystemSetups.ssAllowDestFile|Taldara.Rave.TSystemSetups.ssAllowPrinterSetup|Taldara.Rave.TSystemSetups.ssAllowPreviewSetup))]
		[Browsable(true)]
		public TSystemSetups SystemSetups
		{
			get
			{
				// Of these flags, this class tests only ssAllowSetup, in SetupReport, to decide
				// whether the setup handler runs at all.
				return FSystemSetups;
			}

			set
			{
				this.FSystemSetups = value;
			}
		}

		/// <summary>
		/// Controls what actual options the RpSystem will do.
		/// </summary>
		[DefaultValue((Taldara.Rave.TSystemOptions.soShowStatus|Taldara.Rave.TSystemOptions.soAllowPrintFromPreview|Taldara.Rave.TSystemOptions.soAllowSaveFromPreview|Taldara.Rave.TSystemOptions.soPreviewModal))]
		[Browsable(true)]
		public TSystemOptions SystemOptions
		{
			get
			{
				// Flags read in this class: soNoGenerate skips generation, soShowStatus and
				// soWaitForOK drive the status form, and soPreviewModal chooses a modal preview.
				return FSystemOptions;
			}

			set
			{
				this.FSystemOptions = value;
			}
		}

		/// <summary>
		/// Controls the default where the report will be directed to.
		/// </summary>
		[DefaultValue(TReportDest.rdPreview)]
		[Browsable(true)]
		public TReportDest DefaultDest
		{
			get
			{
				// Copied into ReportDest by SetupReport at the start of each Execute.
				return FDefaultDest;
			}

			set
			{
				this.FDefaultDest = value;
			}
		}

		/// <summary>
		/// Controls where the generated report is stored.
		/// </summary>
		[Browsable(true)]
		public TSystemFiler SystemFiler
		{
			get
			{
				// Its StreamMode decides where the generated output lives and how Execute cleans
				// up; its FileName and stream carry that output to the preview and renderers.
				return FSystemFiler;
			}

			set
			{
				this.FSystemFiler = value;
			}
		}

		/// <summary>
		/// Controls the TBasePreview object, which provides the preview screen.
		/// </summary>
		[Browsable(true)]
		public TSystemPreview SystemPreview
		{
			get
			{
				// Supplies the preview form's size and window state at omCreate and sets up the
				// preview renderer through InitPreview at omShow.
				return FSystemPreview;
			}

			set
			{
				this.FSystemPreview = value;
			}
		}

		/// <summary>
		/// Controls the TBasePrinter object used to print the report.
		/// </summary>
		[Browsable(true)]
		public TSystemPrinter SystemPrinter
		{
			get
			{
				// InitPrinter applies it to each new writer, and Execute reads its Copies to
				// decide ForceMultiPrint.
				return FSystemPrinter;
			}

			set
			{
				this.FSystemPrinter = value;
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnPrint;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnPrint()
		{
			return FOnPrint;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPrint(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnPrint = Value;
		}

		/// <summary>
		/// OnPrint event is fired just before the report is issued on its print pass.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnPrint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  // Single-handler event: add overwrites the stored handler.
			  set_OnPrint(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnPrint() == (object)value)
			    set_OnPrint(null);
			}
		}

		[Browsable(false)]
		private TPrintPageEvent FOnPrintPage;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TPrintPageEvent get_OnPrintPage()
		{
			return FOnPrintPage;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPrintPage(TPrintPageEvent Value)
		{
			this.FOnPrintPage = Value;
		}

		/// <summary>
		/// OnPrintPage event is fired just before the page is issued.
		/// </summary>
		public event TPrintPageEvent OnPrintPage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  // Add stores this handler in place of any earlier one.
			  set_OnPrintPage(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnPrintPage() == (object)value)
			    set_OnPrintPage(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnBeforePrint;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnBeforePrint()
		{
			return FOnBeforePrint;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnBeforePrint(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnBeforePrint = Value;
		}

		/// <summary>
		/// OnBeforePrint event is triggered before the Print event.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnBeforePrint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnBeforePrint(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnBeforePrint() == (object)value)
			    set_OnBeforePrint(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnAfterPrint;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnAfterPrint()
		{
			return FOnAfterPrint;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAfterPrint(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnAfterPrint = Value;
		}

		public event Elrevia.Vcl.TNotifyEvent OnAfterPrint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnAfterPrint(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnAfterPrint() == (object)value)
			    set_OnAfterPrint(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnAfterPreviewPrint;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnAfterPreviewPrint()
		{
			return FOnAfterPreviewPrint;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAfterPreviewPrint(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnAfterPreviewPrint = Value;
		}

		/// <summary>
		/// OnAfterPreviewPrint is handed to the preview form.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnAfterPreviewPrint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  // Add overwrites the stored handler; remove clears it only on an exact match.
			  set_OnAfterPreviewPrint(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnAfterPreviewPrint() == (object)value)
			    set_OnAfterPreviewPrint(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnNewPage;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnNewPage()
		{
			return FOnNewPage;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnNewPage(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnNewPage = Value;
		}

		/// <summary>
		/// OnNewPage event is fired before the page is created, use OnPrintPage if you need to
		/// fire an event after the page is created.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnNewPage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnNewPage(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnNewPage() == (object)value)
			    set_OnNewPage(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnNewColumn;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnNewColumn()
		{
			return FOnNewColumn;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnNewColumn(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnNewColumn = Value;
		}

		/// <summary>
		/// OnNewColumn is fired before the column is created.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnNewColumn
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnNewColumn(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnNewColumn() == (object)value)
			    set_OnNewColumn(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnPrintHeader;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnPrintHeader()
		{
			return FOnPrintHeader;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPrintHeader(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnPrintHeader = Value;
		}

		/// <summary>
		/// OnPrintHeader is fired after the newpage is created so that the page
		/// may be modified.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnPrintHeader
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnPrintHeader(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnPrintHeader() == (object)value)
			    set_OnPrintHeader(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnPrintFooter;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnPrintFooter()
		{
			return FOnPrintFooter;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPrintFooter(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnPrintFooter = Value;
		}

		/// <summary>
		/// OnPrintFooter is fired before footer is created on the page.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnPrintFooter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnPrintFooter(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnPrintFooter() == (object)value)
			    set_OnPrintFooter(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnEndOfSection;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnEndOfSection()
		{
			return FOnEndOfSection;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndOfSection(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnEndOfSection = Value;
		}

		/// <summary>
		/// OnEndOfSection is fired when all objects in the section have been drawn.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnEndOfSection
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnEndOfSection(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnEndOfSection() == (object)value)
			    set_OnEndOfSection(null);
			}
		}

		[Browsable(false)]
		private TDecodeImageEvent FOnDecodeImage;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TDecodeImageEvent get_OnDecodeImage()
		{
			return FOnDecodeImage;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDecodeImage(TDecodeImageEvent Value)
		{
			this.FOnDecodeImage = Value;
		}

		/// <summary>
		/// OnDecodeImage gets called whenever an image needs to restore itself.
		/// </summary>
		public event TDecodeImageEvent OnDecodeImage
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnDecodeImage(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnDecodeImage() == (object)value)
			    set_OnDecodeImage(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnPreviewSetup;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnPreviewSetup()
		{
			return FOnPreviewSetup;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPreviewSetup(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnPreviewSetup = Value;
		}

		/// <summary>
		/// OnPreviewSetup event is fired after the preview window is created,
		/// with its RvRenderPreview as sender, before the preview is shown.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnPreviewSetup
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnPreviewSetup(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnPreviewSetup() == (object)value)
			    set_OnPreviewSetup(null);
			}
		}

		[Browsable(false)]
		private Elrevia.Vcl.TNotifyEvent FOnPreviewShow;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Elrevia.Vcl.TNotifyEvent get_OnPreviewShow()
		{
			return FOnPreviewShow;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPreviewShow(Elrevia.Vcl.TNotifyEvent Value)
		{
			this.FOnPreviewShow = Value;
		}

		/// <summary>
		/// OnPreviewShow event is fired by PreviewShowEvent.
		/// </summary>
		public event Elrevia.Vcl.TNotifyEvent OnPreviewShow
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OnPreviewShow(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OnPreviewShow() == (object)value)
			    set_OnPreviewShow(null);
			}
		}

		[Browsable(false)]
		private TRvSystemEvent FOnOverrideSetup;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRvSystemEvent get_OverrideSetup()
		{
			return FOnOverrideSetup;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OverrideSetup(TRvSystemEvent Value)
		{
			this.FOnOverrideSetup = Value;
		}

		/// <summary>
		/// OverrideSetup is the implementation of the Setup Dialog.
		/// </summary>
		public event TRvSystemEvent OverrideSetup
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OverrideSetup(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  // Removing the current handler leaves the field null, so the next SetupReport
			  // installs the default again.
			  if ((object)get_OverrideSetup() == (object)value)
			    set_OverrideSetup(null);
			}
		}

		[Browsable(false)]
		private TRvSystemEvent FOnOverrideStatus;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRvSystemEvent get_OverrideStatus()
		{
			return FOnOverrideStatus;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OverrideStatus(TRvSystemEvent Value)
		{
			this.FOnOverrideStatus = Value;
		}

		/// <summary>
		/// OverrideStatus is the implementation of the Real Time Status Form.
		/// </summary>
		public event TRvSystemEvent OverrideStatus
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  // Add replaces the status handler, including a default one that GenerateReport
			  // installed earlier.
			  set_OverrideStatus(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  if ((object)get_OverrideStatus() == (object)value)
			    set_OverrideStatus(null);
			}
		}

		[Browsable(false)]
		private TRvSystemEvent FOnOverridePreview;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRvSystemEvent get_OverridePreview()
		{
			return FOnOverridePreview;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OverridePreview(TRvSystemEvent Value)
		{
			this.FOnOverridePreview = Value;
		}

		/// <summary>
		/// OverridePreview is the implementation of the Preview Dialog.
		/// </summary>
		public event TRvSystemEvent OverridePreview
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
			  set_OverridePreview(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
			  // Clearing it lets the next PreviewReport fall back to OverridePreviewProc.
			  if ((object)get_OverridePreview() == (object)value)
			    set_OverridePreview(null);
			}
		}
	}
}
