/*
 * Runs a complete report job: an optional setup dialog, generation of the report into a
 * TRvNDRWriter, then output to the printer, to a file, through a TRPRender, or to a preview
 * window. Execute drives the whole job by calling SetupReport, GenerateReport and then one of
 * PrintReport, PrintRender or PreviewReport, chosen from ReportDest, DoNativeOutput and
 * RenderObject. Each dialog stage goes through a TRvSystemEvent callback that is called with
 * omCreate, omShow, omWait and omFree in that order; when no callback is assigned, the matching
 * built-in Override*Proc is installed. The stages share state through Aborted, BaseReport,
 * StorageMacroData and the SystemFiler's stream and file name.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.CompilerServices;

namespace Taldara.Rave
{
	using Taldara.Rave.Units;
	
	[Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RpSystem")]
	public partial class TRvSystem : TRPBaseComponent, IDisposable
	{
		/// <summary>
		/// Runs the RpSystem unit's class constructor before any TRvSystem member is used, so that
		/// unit's initialization has already happened.
		/// </summary>
		static TRvSystem()
		{
			/* Taldara.Rave.RpSystem.Initialization */
			RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpSystem).TypeHandle);
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class SystemFactory : TRPBaseComponent.RaveBaseComponentFactory
		{
			/// <summary>
			/// Creates the single shared factory Instance first, then forces TRvSystem's own static
			/// constructor so the unit initialization above also runs when only the factory is
			/// touched.
			/// </summary>
			static SystemFactory()
			{
				Instance = new Taldara.Rave.TRvSystem.SystemFactory();
				RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.TRvSystem).TypeHandle);
			}
			
			/// <summary>
			/// Records TRvSystem as the type this factory produces, and links it to the base
			/// component factory's shared instance as its parent.
			/// </summary>
			public SystemFactory() : base()
			{
				 FInstanceTypeHandle = typeof(Taldara.Rave.TRvSystem).TypeHandle;
				 FClassParent = Taldara.Rave.TRPBaseComponent.RaveBaseComponentFactory.sharedInstance;
			}
			
			/// <summary>
			/// Builds a new TRvSystem owned by AOwner and returns it typed as object.
			/// </summary>
			public override object CreateInstance(Component AOwner)
			{
				object rv;
				rv = new Taldara.Rave.TRvSystem(AOwner);
				return rv;
			}
		}
		
		/// <summary>
		/// Only stores the reference. The renderer itself is used later, in PrintRender, and its
		/// null check in GenerateReport, Generate and Execute decides how file output is produced.
		/// </summary>
		protected internal void SetRenderObject([In] TRPRender Value)
		{
			FRenderObject = Value;
		}
		
		/// <summary>
		/// Copies the stored handler fields onto a freshly created writer. It has to run after the
		/// writer exists and before its Execute, or the writer runs with no handlers. Null fields
		/// are passed through as null. The render page and render data events are attached only
		/// when the writer is a TRvNDRWriter.
		/// </summary>
		protected internal void InitEvents(TBaseReport BaseReport)
		{
			BaseReport.set_OnPrint(FOnPrint);
			BaseReport.set_OnPrintPage(FOnPrintPage);
			BaseReport.set_OnBeforePrint(FOnBeforePrint);
			BaseReport.set_OnAfterPrint(FOnAfterPrint);
			BaseReport.set_OnNewPage(FOnNewPage);
			BaseReport.set_OnNewColumn(FOnNewColumn);
			BaseReport.set_OnPrintHeader(FOnPrintHeader);
			BaseReport.set_OnPrintFooter(FOnPrintFooter);
			BaseReport.set_OnEndOfSection(FOnEndOfSection);
			BaseReport.set_OnDecodeImage(FOnDecodeImage);
			if((BaseReport as TRvNDRWriter) != null)
			{
				(BaseReport as TRvNDRWriter).set_OnRenderPage(FOnRenderPage);
				(BaseReport as TRvNDRWriter).set_OnRenderData(FOnRenderData);
			} /* if */
		}
		
		/// <summary>
		/// Reads the filer's FStream field directly.
		/// </summary>
		protected internal TStream GetStream()
		{
			TStream rv;
			rv = SystemFiler.FStream;
			return rv;
		}
		
		/// <summary>
		/// Writes straight into the filer's FStream field. Execute frees this field in memory mode,
		/// so a stream assigned here does not outlive a memory-mode run.
		/// </summary>
		protected internal void SetStream(TStream Value)
		{
			SystemFiler.FStream = Value;
		}
		
		/// <summary>
		/// Default setup callback. omCreate builds a setup form owned by this component, omShow
		/// runs it modally, and omFree frees it. There is no omWait case because ShowModal in
		/// omShow already blocks until the user closes the dialog.
		/// </summary>
		protected internal virtual void OverrideSetupProc(TRvSystem ReportSystem, TOverrideMode OverrideMode, ref TForm OverrideForm)
		{
			switch(OverrideMode)
			{
				case TOverrideMode.omCreate:
				{
					OverrideForm = new TRPSetupForm(this);
					OverrideForm.Caption = FTitleSetup;
					(OverrideForm as TRPSetupForm).ReportSystem = ReportSystem;
				}
				break;
				
				case TOverrideMode.omShow:
				{
					TRPSetupForm SetupForm = (TRPSetupForm)OverrideForm;
					// The result is written to the ReportSystem stored on the form, which
					// SetupReport set to this component during omCreate.
					TRvSystem Self = SetupForm.ReportSystem;
					SetupForm.PreviewSetup = false;
					// Aborted becomes true only when the dialog returns mrCancel; every other
					// modal result lets the job continue.
					Self.Aborted = SetupForm.ShowModal() == (int)TModalResult.mrCancel;
				}
				break;
				
				case TOverrideMode.omFree:
				{
					object X = OverrideForm;
					// FreeAndNil takes an object by reference, so the form goes through a local
					// object and is written back, which leaves the caller's form reference null.
					SysUtils.FreeAndNil(ref X);
					OverrideForm = X as TForm;
				}
				break;
			} /* switch */
		}
		
		/// <summary>
		/// Default status callback. Every mode is gated on soShowStatus, so with that option clear
		/// no form is ever created and all four calls do nothing.
		/// </summary>
		protected internal virtual void OverrideStatusProc(TRvSystem ReportSystem, TOverrideMode OverrideMode, ref TForm OverrideForm)
		{
			TRpStatusForm StatusForm;
			
			if((ReportSystem.SystemOptions & TSystemOptions.soShowStatus) != 0)
			{
				switch(OverrideMode)
				{
					case TOverrideMode.omCreate:
					{
						OverrideForm = new TRpStatusForm(this);
						OverrideForm.Caption = FTitleStatus;
						(OverrideForm as TRpStatusForm).ReportSystem = ReportSystem;
					}
					break;
					
					case TOverrideMode.omShow:
					{
						StatusForm = (TRpStatusForm)OverrideForm;
						TRvSystem Self1 = StatusForm.ReportSystem;
						// Connects the running writer's StatusLabel to the form's label.
						// GenerateReport calls omShow only after it has created the writer, so
						// BaseReport is set at this point.
						Self1.BaseReport.StatusLabel = StatusForm.StatusLabel;
						StatusForm.CancelButton.Caption = RpDefine.Trans("Cancel");
						StatusForm.Show();
					}
					break;
					
					case TOverrideMode.omWait:
					{
						StatusForm = (TRpStatusForm)OverrideForm;
						TRvSystem Self2 = StatusForm.ReportSystem;
						// With soWaitForOK, the Cancel button becomes an OK button and messages
						// are pumped until the form reports that it has closed. Without this
						// option, omWait returns at once and the form is freed straight away.
						if((Self2.SystemOptions & TSystemOptions.soWaitForOK) != 0)
						{
							StatusForm.CancelButton.Caption = RpDefine.Trans("Ok");
							StatusForm.CancelButton.ModalResult = TModalResult.mrOk;
							StatusForm.FormClosed = false;
							do
							{
								Forms.Application.ProcessMessages();
							}
							while(!(StatusForm.FormClosed));
						} /* if */
					}
					break;
					
					case TOverrideMode.omFree:
					{
						object X = OverrideForm;
						SysUtils.FreeAndNil(ref X);
						OverrideForm = X as TForm;
					}
					break;
				} /* switch */
			} /* if */
		}
		
		/// <summary>
		/// Default preview callback. It sizes the form from SystemPreview, feeds it the generated
		/// output, and either shows it modally or shows it modelessly and waits for it.
		/// </summary>
		protected internal virtual void OverridePreviewProc(TRvSystem ReportSystem, TOverrideMode OverrideMode, ref TForm OverrideForm)
		{
			switch(OverrideMode)
			{
				case TOverrideMode.omCreate:
				{
					OverrideForm = new TRavePreviewForm(this);
					OverrideForm.Caption = ReportSystem.TitlePreview;
					OverrideForm.Width = ReportSystem.SystemPreview.FormWidth;
					OverrideForm.Height = ReportSystem.SystemPreview.FormHeight;
					OverrideForm.WindowState = ReportSystem.SystemPreview.FormState;
					(OverrideForm as TRavePreviewForm).ReportSystem = ReportSystem;
					(OverrideForm as TRavePreviewForm).set_OnAfterPreviewPrint(FOnAfterPreviewPrint);
				}
				break;
				
				case TOverrideMode.omShow:
				{
					(OverrideForm as TRavePreviewForm).RvRenderPrinter.MacroData.Assign(StorageMacroData);
					(OverrideForm as TRavePreviewForm).RvRenderPreview.MacroData.Assign(StorageMacroData);
					(OverrideForm as TRavePreviewForm).RvRenderPrinter.set_OnDecodeImage(FOnDecodeImage);
					(OverrideForm as TRavePreviewForm).RvRenderPreview.set_OnDecodeImage(FOnDecodeImage);
					
					// The order matters: the renderers receive their macro data and image handler
					// first, then InitPreview runs, then OnPreviewSetup gets the preview renderer
					// as its sender, and only after that are the input file and stream set and
					// InitFromRPSystem called.
					ReportSystem.SystemPreview.InitPreview((OverrideForm as TRavePreviewForm).RvRenderPreview);
					if(FOnPreviewSetup != null)
					{
						FOnPreviewSetup((OverrideForm as TRavePreviewForm).RvRenderPreview);
					}
					(OverrideForm as TRavePreviewForm).InputFileName = ReportSystem.SystemFiler.FileName;
					(OverrideForm as TRavePreviewForm).InputStream = ReportSystem.SystemFiler.Stream;
					(OverrideForm as TRavePreviewForm).InitFromRPSystem();
					// soPreviewModal is part of the constructor's default options, so by default
					// this call blocks.
					if((ReportSystem.SystemOptions & TSystemOptions.soPreviewModal) != 0)
					{
						OverrideForm.ShowModal();
					}
					else
					{
						OverrideForm.Show();
					} /* if */
				}
				break;
				
				case TOverrideMode.omWait:
				{
					// For a modeless preview this loop polls every 250 ms until the form is
					// hidden, so PreviewReport does not reach omFree while the user can still see
					// the window. For a modal preview, ShowModal has already returned.
					if((ReportSystem.SystemOptions & TSystemOptions.soPreviewModal) == 0)
					{
						do
						{
							SysUtils.Sleep(250);
							Forms.Application.ProcessMessages();
						}
						while(OverrideForm.Visible);
					} /* if */
				}
				break;
				
				case TOverrideMode.omFree:
				{
					TStreamMode Temp1 = ReportSystem.SystemFiler.StreamMode;
					// In file and temp-file modes, the preview's NDRStream is freed and cleared
					// before the form is freed. Execute may delete a temp file afterwards, so this
					// stream must already be released by then.
					if(Temp1 == TStreamMode.smFile || Temp1 == TStreamMode.smTempFile)
					{
						(OverrideForm as TRavePreviewForm).RvRenderPreview.NDRStream.Free();
						(OverrideForm as TRavePreviewForm).RvRenderPreview.NDRStream = null;
					} /* if */
					object X = OverrideForm;
					SysUtils.FreeAndNil(ref X);
					OverrideForm = X as TForm;
				}
				break;
			} /* switch */
		}
		
		/// <summary>
		/// Resets ReportDest from DefaultDest and clears Aborted before any dialog opens, so the
		/// setup dialog can change the destination or cancel. When ssAllowSetup is clear, no dialog
		/// is shown and the job uses DefaultDest.
		/// </summary>
		protected internal void SetupReport(ref TForm SetupForm)
		{
			ReportDest = DefaultDest;
			Aborted = false;
			if((SystemSetups & TSystemSetups.ssAllowSetup) != 0)
			{
				if(FOnOverrideSetup == null)
				{
					FOnOverrideSetup = OverrideSetupProc;
				}
				// omCreate is called outside the try, so if it throws, omFree is never called for
				// that form.
				FOnOverrideSetup(this, TOverrideMode.omCreate, ref SetupForm);
				try
				{
					FOnOverrideSetup(this, TOverrideMode.omShow, ref SetupForm);
					FOnOverrideSetup(this, TOverrideMode.omWait, ref SetupForm);
				}
				finally
				{
					FOnOverrideSetup(this, TOverrideMode.omFree, ref SetupForm);
				} /* try-finally */
			} /* if */
		}
		
		/// <summary>
		/// Generates the report into a new TRvNDRWriter. Aborted starts as true, so an exception
		/// during generation leaves the job marked as aborted. With soNoGenerate the method does
		/// nothing, and Aborted keeps the value SetupReport gave it.
		/// </summary>
		protected internal void GenerateReport(ref TForm StatusForm)
		{
			if((SystemOptions & TSystemOptions.soNoGenerate) == 0)
			{
				Aborted = true;
				if(FOnOverrideStatus == null)
				{
					FOnOverrideStatus = OverrideStatusProc;
				}
				FOnOverrideStatus(this, TOverrideMode.omCreate, ref StatusForm);
				BaseReport = null;
				try
				{
					// The writer is owned by this component's Owner, not by this component; the
					// finally block frees it explicitly.
					BaseReport = new TRvNDRWriter(TComponentHelper.get_Owner(this));
					SystemPrinter.InitPrinter(BaseReport);
					SystemFiler.InitFiler(BaseReport);
					// This branch only covers file output without a renderer. With native output,
					// the writer writes the final file itself through OutputName. Otherwise it
					// writes its NDR stream into OutputFileName.
					if(ReportDest == TReportDest.rdFile && RenderObject == null)
					{
						if(DoNativeOutput)
						{
							BaseReport.OutputName = OutputFileName;
						}
						else
						{
							(BaseReport as TRvNDRWriter).StreamMode = TStreamMode.smFile;
							(BaseReport as TRvNDRWriter).FileName = OutputFileName;
						} /* if */
					} /* if */
					InitEvents(BaseReport);
					FOnOverrideStatus(this, TOverrideMode.omShow, ref StatusForm);
					BaseReport.Execute();
					// Goes through SetStorageMacroData, which copies the lines. This keeps the
					// macro data after the writer is freed in the finally block.
					StorageMacroData = BaseReport.MacroData;
					Aborted = BaseReport.Aborted;
					if(!(Aborted))
					{
						// omWait runs only when generation was not aborted. omFree below always
						// runs.
						FOnOverrideStatus(this, TOverrideMode.omWait, ref StatusForm);
					} /* if */
				}
				finally
				{
					if(BaseReport != null)
					{
						SaveLabel = BaseReport.StatusLabel;
						// Copies the writer's file name back to the filer. PrintReport and
						// InitRenderStream then read the generated output from that name.
						SystemFiler.FileName = (BaseReport as TRvNDRWriter).FileName;
						BaseReport.Free();
						BaseReport = null;
					} /* if */
					FOnOverrideStatus(this, TOverrideMode.omFree, ref StatusForm);
				} /* try-finally */
			} /* if */
		}
		
		/// <summary>
		/// Sends the generated output through a TRvRenderPrinter. The source is the filer's file
		/// name when it is non-empty, and the filer's stream otherwise. Execute uses this for
		/// printer output and for native file output, which is why OutputFileName is passed to the
		/// printer.
		/// </summary>
		protected internal void PrintReport(ref TForm StatusForm)
		{
			TRvRenderPrinter Printer = new TRvRenderPrinter(this);
			try
			{
				/* Eliminated: with Printer do */
				Printer.set_OnDecodeImage(FOnDecodeImage);
				// Uses the macro data captured during generation, not the writer's own list,
				// because the writer has already been freed.
				Printer.MacroData.Assign(StorageMacroData);
				Printer.OutputFileName = OutputFileName;
				if(!string.IsNullOrEmpty(SystemFiler.FileName))
				{
					Printer.Render(SystemFiler.FileName);
				}
				else
				{
					Printer.Render(SystemFiler.Stream);
				} /* if */
			}
			finally
			{
				object X = Printer;
				SysUtils.FreeAndNil(ref X);
				Printer = X as TRvRenderPrinter;
			} /* try-finally */
		}
		
		/// <summary>
		/// Runs the preview callback through create, show, wait and free. omFree sits in a finally
		/// block, so the form is released even if show or wait throws.
		/// </summary>
		protected internal void PreviewReport(ref TForm PreviewForm)
		{
			if(FOnOverridePreview == null)
			{
				FOnOverridePreview = OverridePreviewProc;
			}
			FOnOverridePreview(this, TOverrideMode.omCreate, ref PreviewForm);
			try
			{
				FOnOverridePreview(this, TOverrideMode.omShow, ref PreviewForm);
				FOnOverridePreview(this, TOverrideMode.omWait, ref PreviewForm);
			}
			finally
			{
				FOnOverridePreview(this, TOverrideMode.omFree, ref PreviewForm);
			} /* try-finally */
		}
		
		/// <summary>
		/// Assign copies the contents into the list this component owns. Setting StorageMacroData
		/// never replaces the list object.
		/// </summary>
		protected internal void SetStorageMacroData(TStrings Value)
		{
			FStorageMacroData.Assign(Value);
		}
		
		/// <summary>
		/// Produces a stream positioned at 0 that holds the generated output. In smMemory it is a
		/// new memory copy owned by the caller. In smFile and smTempFile it is a read-only file
		/// stream on the filer's file. In smUser it is the filer's own stream, which must not be
		/// null.
		/// </summary>
		protected internal void InitRenderStream(ref TStream RenderStream)
		{
			switch(SystemFiler.StreamMode)
			{
				case TStreamMode.smMemory:
				{
					RenderStream = new TMemoryStream();
					TMemoryStream MemoryStream = (TMemoryStream)RenderStream;
					// Rewinds the filer's stream first so that LoadFromStream copies the whole
					// output and not just what lies after the current position.
					SystemFiler.Stream.Position = 0;
					MemoryStream.LoadFromStream(SystemFiler.Stream);
				}
				break;
				
				case TStreamMode.smFile: case TStreamMode.smTempFile:
				{
					// fmShareDenyWrite keeps other writers away from the file while it is being
					// rendered.
					RenderStream = new TFileStream(SystemFiler.FileName, (ushort)(SysUtils.fmOpenRead | SysUtils.fmShareDenyWrite));
				}
				break;
				
				case TStreamMode.smUser:
				{
					if(SystemFiler.Stream == null)
					{
						RpDefine.RaiseError(RpDefine.Trans("StreamMode is smUser but Stream is nil"));
					}
					RenderStream = SystemFiler.Stream;
					RenderStream.Position = 0;
				}
				break;
			} /* switch */
			RenderStream.Position = 0;
		}
		
		/// <summary>
		/// Frees any status form before rendering starts, then passes the stream built by
		/// InitRenderStream to RenderObject.
		/// </summary>
		protected internal void PrintRender(ref TForm StatusForm)
		{
			if(FOnOverrideStatus != null && StatusForm != null)
			{
				FOnOverrideStatus(this, TOverrideMode.omFree, ref StatusForm);
			}
			TStream RenderStream = null;
			try
			{
				InitRenderStream(ref RenderStream);
				RenderObject.OutputFileName = OutputFileName;
				RenderObject.Render(RenderStream);
			}
			finally
			{
				// In smUser the stream belongs to the filer, so only streams created in
				// InitRenderStream are freed here.
				if(SystemFiler.StreamMode != TStreamMode.smUser)
				{
					object X = RenderStream;
					SysUtils.FreeAndNil(ref X);
					RenderStream = X as TStream;
				} /* if */
			} /* try-finally */
		}
		
		/// <summary>
		/// All handler accessors are synchronized on the instance. Each event holds a single
		/// handler: add replaces whatever handler is stored, and remove clears the field only when
		/// it is passed that exact handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnRenderPage()
		{
			TNotifyEvent rv;
			rv = FOnRenderPage;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRenderPage(TNotifyEvent Value)
		{
			FOnRenderPage = Value;
		}
		
		/// <summary>
		/// Copied onto the writer by InitEvents, and only when the writer is a TRvNDRWriter.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnRenderPage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnRenderPage(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnRenderPage == value)
				{
					set_OnRenderPage(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnRenderData()
		{
			TNotifyEvent rv;
			rv = FOnRenderData;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRenderData(TNotifyEvent Value)
		{
			FOnRenderData = Value;
		}
		
		[Browsable(false)]
		public event TNotifyEvent OnRenderData
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnRenderData(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnRenderData == value)
				{
					set_OnRenderData(null);
				}
			}
		}
		
		/// <summary>
		/// Proxies the filer's FStream field through GetStream and SetStream.
		/// </summary>
		[Browsable(false)]
		public TStream Stream
		{
			get
			{
				TStream rv;
				rv = GetStream();
				return rv;
			}
			
			set
			{
				SetStream(value);
			}
		}
		
		/// <summary>
		/// SetupReport overwrites this with DefaultDest at the start of every Execute, so set
		/// DefaultDest to change the destination of a run.
		/// </summary>
		[Browsable(false)]
		public TReportDest ReportDest
		{
			get
			{
				TReportDest rv;
				rv = FReportDest;
				return rv;
			}
			
			set
			{
				FReportDest = value;
			}
		}
		
		/// <summary>
		/// Passed to the writer in file mode, and to the printer or renderer when output is
		/// written.
		/// </summary>
		[TFileName]
		[Browsable(false)]
		public string OutputFileName
		{
			[return: TFileName]
			get
			{
				string rv;
				rv = FOutputFileName;
				return rv;
			}
			
			[param: TFileName]
			set
			{
				FOutputFileName = value;
			}
		}
		
		/// <summary>
		/// Holds a writer only while GenerateReport or Generate is running; it is null again once
		/// they finish.
		/// </summary>
		[Browsable(false)]
		public TBaseReport BaseReport
		{
			get
			{
				TBaseReport rv;
				rv = FBaseReport;
				return rv;
			}
			
			set
			{
				FBaseReport = value;
			}
		}
		
		/// <summary>
		/// Cleared by SetupReport and set by the setup dialog or by the writer's result. Execute
		/// stops at each stage where this is true.
		/// </summary>
		[Browsable(false)]
		public bool Aborted
		{
			get
			{
				bool rv;
				rv = FAborted;
				return rv;
			}
			
			set
			{
				FAborted = value;
			}
		}
		
		/// <summary>
		/// The setter copies the lines rather than storing the list that is passed in.
		/// </summary>
		[Browsable(false)]
		public TStrings StorageMacroData
		{
			get
			{
				TStrings rv;
				rv = FStorageMacroData;
				return rv;
			}
			
			set
			{
				SetStorageMacroData(value);
			}
		}
		
		[Browsable(false)]
		public TRPRender RenderObject
		{
			get
			{
				TRPRender rv;
				rv = FRenderObject;
				return rv;
			}
			
			[param: In]
			set
			{
				SetRenderObject(value);
			}
		}
		
		/// <summary>
		/// Defaults to true. When it is true, file destinations are written natively and then go
		/// through PrintReport, and RenderObject is not used.
		/// </summary>
		[Browsable(false)]
		public bool DoNativeOutput
		{
			get
			{
				bool rv;
				rv = FDoNativeOutput;
				return rv;
			}
			
			set
			{
				FDoNativeOutput = value;
			}
		}
		
		[Browsable(true)]
		public string TitleSetup
		{
			get
			{
				string rv;
				rv = FTitleSetup;
				return rv;
			}
			
			set
			{
				FTitleSetup = value;
			}
		}
		
		[Browsable(true)]
		public string TitleStatus
		{
			get
			{
				string rv;
				rv = FTitleStatus;
				return rv;
			}
			
			set
			{
				FTitleStatus = value;
			}
		}
		
		[Browsable(true)]
		public string TitlePreview
		{
			get
			{
				string rv;
				rv = FTitlePreview;
				return rv;
			}
			
			set
			{
				FTitlePreview = value;
			}
		}
		
		/// <summary>
		/// Checked here only for ssAllowSetup, which decides whether SetupReport shows a dialog.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)511)]
		public TSystemSetups SystemSetups
		{
			get
			{
				TSystemSetups rv;
				rv = FSystemSetups;
				return rv;
			}
			
			set
			{
				FSystemSetups = value;
			}
		}
		
		/// <summary>
		/// Read here for soNoGenerate, soShowStatus, soWaitForOK and soPreviewModal.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)60)]
		public TSystemOptions SystemOptions
		{
			get
			{
				TSystemOptions rv;
				rv = FSystemOptions;
				return rv;
			}
			
			set
			{
				FSystemOptions = value;
			}
		}
		
		/// <summary>
		/// Copied into ReportDest at the start of each SetupReport.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TReportDest DefaultDest
		{
			get
			{
				TReportDest rv;
				rv = FDefaultDest;
				return rv;
			}
			
			set
			{
				FDefaultDest = value;
			}
		}
		
		[Browsable(true)]
		public TSystemFiler SystemFiler
		{
			get
			{
				TSystemFiler rv;
				rv = FSystemFiler;
				return rv;
			}
			
			set
			{
				FSystemFiler = value;
			}
		}
		
		[Browsable(true)]
		public TSystemPreview SystemPreview
		{
			get
			{
				TSystemPreview rv;
				rv = FSystemPreview;
				return rv;
			}
			
			set
			{
				FSystemPreview = value;
			}
		}
		
		[Browsable(true)]
		public TSystemPrinter SystemPrinter
		{
			get
			{
				TSystemPrinter rv;
				rv = FSystemPrinter;
				return rv;
			}
			
			set
			{
				FSystemPrinter = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPrint()
		{
			TNotifyEvent rv;
			rv = FOnPrint;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrint(TNotifyEvent Value)
		{
			FOnPrint = Value;
		}
		
		/// <summary>
		/// Copied onto the writer by InitEvents, as are the other print events below.
		/// </summary>
		public event TNotifyEvent OnPrint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrint(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnPrint == value)
				{
					set_OnPrint(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TPrintPageEvent get_OnPrintPage()
		{
			TPrintPageEvent rv;
			rv = FOnPrintPage;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintPage(TPrintPageEvent Value)
		{
			FOnPrintPage = Value;
		}
		
		public event TPrintPageEvent OnPrintPage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrintPage(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnPrintPage == value)
				{
					set_OnPrintPage(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnBeforePrint()
		{
			TNotifyEvent rv;
			rv = FOnBeforePrint;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnBeforePrint(TNotifyEvent Value)
		{
			FOnBeforePrint = Value;
		}
		
		public event TNotifyEvent OnBeforePrint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnBeforePrint(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnBeforePrint == value)
				{
					set_OnBeforePrint(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAfterPrint()
		{
			TNotifyEvent rv;
			rv = FOnAfterPrint;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterPrint(TNotifyEvent Value)
		{
			FOnAfterPrint = Value;
		}
		
		public event TNotifyEvent OnAfterPrint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAfterPrint(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnAfterPrint == value)
				{
					set_OnAfterPrint(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAfterPreviewPrint()
		{
			TNotifyEvent rv;
			rv = FOnAfterPreviewPrint;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterPreviewPrint(TNotifyEvent Value)
		{
			FOnAfterPreviewPrint = Value;
		}
		
		public event TNotifyEvent OnAfterPreviewPrint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAfterPreviewPrint(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnAfterPreviewPrint == value)
				{
					set_OnAfterPreviewPrint(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnNewPage()
		{
			TNotifyEvent rv;
			rv = FOnNewPage;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNewPage(TNotifyEvent Value)
		{
			FOnNewPage = Value;
		}
		
		public event TNotifyEvent OnNewPage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnNewPage(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnNewPage == value)
				{
					set_OnNewPage(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnNewColumn()
		{
			TNotifyEvent rv;
			rv = FOnNewColumn;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNewColumn(TNotifyEvent Value)
		{
			FOnNewColumn = Value;
		}
		
		public event TNotifyEvent OnNewColumn
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnNewColumn(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnNewColumn == value)
				{
					set_OnNewColumn(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPrintHeader()
		{
			TNotifyEvent rv;
			rv = FOnPrintHeader;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintHeader(TNotifyEvent Value)
		{
			FOnPrintHeader = Value;
		}
		
		public event TNotifyEvent OnPrintHeader
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrintHeader(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnPrintHeader == value)
				{
					set_OnPrintHeader(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPrintFooter()
		{
			TNotifyEvent rv;
			rv = FOnPrintFooter;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintFooter(TNotifyEvent Value)
		{
			FOnPrintFooter = Value;
		}
		
		public event TNotifyEvent OnPrintFooter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrintFooter(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnPrintFooter == value)
				{
					set_OnPrintFooter(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEndOfSection()
		{
			TNotifyEvent rv;
			rv = FOnEndOfSection;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnEndOfSection(TNotifyEvent Value)
		{
			FOnEndOfSection = Value;
		}
		
		public event TNotifyEvent OnEndOfSection
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnEndOfSection(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnEndOfSection == value)
				{
					set_OnEndOfSection(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDecodeImageEvent get_OnDecodeImage()
		{
			TDecodeImageEvent rv;
			rv = FOnDecodeImage;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDecodeImage(TDecodeImageEvent Value)
		{
			FOnDecodeImage = Value;
		}
		
		/// <summary>
		/// Passed to the writer, to the printer used in PrintReport, and to both renderers on the
		/// preview form.
		/// </summary>
		public event TDecodeImageEvent OnDecodeImage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDecodeImage(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnDecodeImage == value)
				{
					set_OnDecodeImage(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPreviewSetup()
		{
			TNotifyEvent rv;
			rv = FOnPreviewSetup;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPreviewSetup(TNotifyEvent Value)
		{
			FOnPreviewSetup = Value;
		}
		
		/// <summary>
		/// Raised during the preview's omShow with the preview renderer as its sender, after
		/// InitPreview has run.
		/// </summary>
		public event TNotifyEvent OnPreviewSetup
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPreviewSetup(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnPreviewSetup == value)
				{
					set_OnPreviewSetup(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPreviewShow()
		{
			TNotifyEvent rv;
			rv = FOnPreviewShow;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPreviewShow(TNotifyEvent Value)
		{
			FOnPreviewShow = Value;
		}
		
		/// <summary>
		/// Raised only through PreviewShowEvent.
		/// </summary>
		public event TNotifyEvent OnPreviewShow
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnPreviewShow(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnPreviewShow == value)
				{
					set_OnPreviewShow(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRvSystemEvent get_OverrideSetup()
		{
			TRvSystemEvent rv;
			rv = FOnOverrideSetup;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OverrideSetup(TRvSystemEvent Value)
		{
			FOnOverrideSetup = Value;
		}
		
		/// <summary>
		/// When this is null at the start of a setup, SetupReport installs OverrideSetupProc, so
		/// afterwards the getter returns the default procedure.
		/// </summary>
		public event TRvSystemEvent OverrideSetup
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OverrideSetup(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnOverrideSetup == value)
				{
					set_OverrideSetup(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRvSystemEvent get_OverrideStatus()
		{
			TRvSystemEvent rv;
			rv = FOnOverrideStatus;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OverrideStatus(TRvSystemEvent Value)
		{
			FOnOverrideStatus = Value;
		}
		
		/// <summary>
		/// Filled in with OverrideStatusProc by GenerateReport when it is unset.
		/// </summary>
		public event TRvSystemEvent OverrideStatus
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OverrideStatus(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnOverrideStatus == value)
				{
					set_OverrideStatus(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TRvSystemEvent get_OverridePreview()
		{
			TRvSystemEvent rv;
			rv = FOnOverridePreview;
			return rv;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OverridePreview(TRvSystemEvent Value)
		{
			FOnOverridePreview = Value;
		}
		
		/// <summary>
		/// Filled in with OverridePreviewProc by PreviewReport when it is unset.
		/// </summary>
		public event TRvSystemEvent OverridePreview
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OverridePreview(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if(FOnOverridePreview == value)
				{
					set_OverridePreview(null);
				}
			}
		}
		
		/// <summary>
		/// The dialog titles are set only when the component is created in the designer and its
		/// owner is not reading from a stream. At run time they stay unset here.
		/// </summary>
		public TRvSystem(Component AOwner) : base(AOwner)
		{
			if(AOwner != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && (TComponentHelper.get_ComponentState(AOwner) & TComponentState.csReading) == 0)
			{
				FTitleSetup = Taldara.Rave.Units.RpDefine.Trans("Output Options");
				FTitleStatus = Taldara.Rave.Units.RpDefine.Trans("Report Status");
				FTitlePreview = Taldara.Rave.Units.RpDefine.Trans("Report Preview");
			} /* if */
			// By default setup is allowed and the job goes to the preview, shown modally with the
			// status form on.
			FSystemSetups = TSystemSetups.ssAllowSetup | TSystemSetups.ssAllowCopies | TSystemSetups.ssAllowCollate | TSystemSetups.ssAllowDuplex | TSystemSetups.ssAllowDestPreview | TSystemSetups.ssAllowDestPrinter | TSystemSetups.ssAllowDestFile | TSystemSetups.ssAllowPrinterSetup | TSystemSetups.ssAllowPreviewSetup;
			FSystemOptions = TSystemOptions.soShowStatus | TSystemOptions.soAllowPrintFromPreview | TSystemOptions.soAllowSaveFromPreview | TSystemOptions.soPreviewModal;
			FDefaultDest = TReportDest.rdPreview;
			BaseReport = null;
			FSystemFiler = new TSystemFiler();
			FSystemPreview = new TSystemPreview();
			FSystemPrinter = new TSystemPrinter();
			FStorageMacroData = new TStringList();
			FOutputFileName = "";
			FRenderObject = null;
			FDoNativeOutput = true;
		}
		
		/// <summary>
		/// Guarded by Disposed_, so a second call does nothing. It frees the printer, preview and
		/// filer helpers and the macro list, then disposes the base component.
		/// </summary>
		public virtual void Dispose()
		{
			if(!Disposed_)
			{
				object X = FSystemPrinter;
				SysUtils.FreeAndNil(ref X);
				FSystemPrinter = X as TSystemPrinter;
				object X1 = FSystemPreview;
				SysUtils.FreeAndNil(ref X1);
				FSystemPreview = X1 as TSystemPreview;
				object X2 = FSystemFiler;
				SysUtils.FreeAndNil(ref X2);
				FSystemFiler = X2 as TSystemFiler;
				object X3 = FStorageMacroData;
				SysUtils.FreeAndNil(ref X3);
				FStorageMacroData = X3 as TStrings;
				base.Dispose();
				Disposed_ = true;
			} /* if */
		}
		
		/// <summary>
		/// Runs the whole job. Setup comes first, and it can abort before anything is generated.
		/// </summary>
		public void Execute()
		{
			TForm StatusForm = null;
			TForm SetupForm = null;
			TForm PreviewForm = null;
			SetupReport(ref SetupForm);
			if(!(Aborted))
			{
				// Set when the device cannot make copies itself but copies were requested. For
				// example, MaxCopies 1 with Copies 3 gives true, and MaxCopies 5 with Copies 3
				// gives false.
				ForceMultiPrint = Taldara.Rave.Units.RpDevice.GlobalDevice().MaxCopies <= 1 && SystemPrinter.Copies > 1;
				try
				{
					if(SystemFiler.StreamMode != TStreamMode.smFile)
					{
						// Clearing the name stops a file name from a previous run from being used,
						// outside smFile mode. GenerateReport fills it back in from the writer.
						SystemFiler.FileName = "";
					} /* if */
					GenerateReport(ref StatusForm);
					if(!(Aborted))
					{
						TReportDest Temp1 = ReportDest;
						// This range test relies on the declared order of TReportDest. The preview
						// destination is handled separately below.
						if(Temp1 >= TReportDest.rdPrinter && Temp1 <= TReportDest.rdFile)
						{
							// Printer output and native file output both go to PrintReport.
							// Non-native file output uses the renderer when one is set. Otherwise
							// only the status form is released.
							if(ReportDest == TReportDest.rdPrinter || DoNativeOutput)
							{
								PrintReport(ref StatusForm);
							}
							else if(RenderObject != null)
							{
								PrintRender(ref StatusForm);
							}
							else if(FOnOverrideStatus != null)
							{
								FOnOverrideStatus(this, TOverrideMode.omFree, ref StatusForm);
							} /* if */
						}
						else if(ReportDest == TReportDest.rdPreview)
						{
							PreviewReport(ref PreviewForm);
						} /* if */
					} /* if */
				}
				finally
				{
					// In memory mode the filer's stream is freed after every run. In temp-file
					// mode the temporary file is deleted, even when an earlier stage threw.
					if(SystemFiler.StreamMode == TStreamMode.smMemory)
					{
						object X = FSystemFiler.FStream;
						SysUtils.FreeAndNil(ref X);
						FSystemFiler.FStream = X as TStream;
					}
					else if(SystemFiler.StreamMode == TStreamMode.smTempFile)
					{
						SysUtils.DeleteFile(SystemFiler.FileName);
					} /* if */
				} /* try-finally */
			} /* if */
		}
		
		/// <summary>
		/// Generates the report only, with the same writer setup as GenerateReport but without any
		/// status form, output stage or cleanup of the filer's stream or file. Aborted stays true
		/// if the writer throws.
		/// </summary>
		public void Generate()
		{
			if((SystemOptions & TSystemOptions.soNoGenerate) == 0)
			{
				Aborted = true;
				BaseReport = null;
				try
				{
					BaseReport = new TRvNDRWriter(TComponentHelper.get_Owner(this));
					SystemPrinter.InitPrinter(BaseReport);
					SystemFiler.InitFiler(BaseReport);
					if(ReportDest == TReportDest.rdFile && RenderObject == null)
					{
						if(DoNativeOutput)
						{
							BaseReport.OutputName = OutputFileName;
						}
						else
						{
							(BaseReport as TRvNDRWriter).StreamMode = TStreamMode.smFile;
							(BaseReport as TRvNDRWriter).FileName = OutputFileName;
						} /* if */
					} /* if */
					InitEvents(BaseReport);
					BaseReport.Execute();
					StorageMacroData = BaseReport.MacroData;
					Aborted = BaseReport.Aborted;
				}
				finally
				{
					if(BaseReport != null)
					{
						SaveLabel = BaseReport.StatusLabel;
						SystemFiler.FileName = (BaseReport as TRvNDRWriter).FileName;
						// Frees through the FBaseReport field so the BaseReport property reads
						// null afterwards.
						object X = FBaseReport;
						SysUtils.FreeAndNil(ref X);
						FBaseReport = X as TBaseReport;
					} /* if */
				} /* try-finally */
			} /* if */
		}
		
		/// <summary>
		/// Passes Sender straight on to the OnPreviewShow handler, and does nothing when none is
		/// assigned.
		/// </summary>
		public void PreviewShowEvent(object Sender)
		{
			if(FOnPreviewShow != null)
			{
				FOnPreviewShow(Sender);
			} /* if */
		}
	}
}
