/*
 * Wraps a report project manager as a component. It opens a project either from an embedded byte
 * blob or from a project file on disk, runs or designs its reports, and raises notify events
 * around create, open, close and destroy. Open, Close and New keep FActive in step with the
 * manager's loaded state and fire the Before/After events around each change. Most members reach
 * the manager through GetProjMan, which can return the active report's execution project instead
 * of the owned one. The blob and its timestamp are streamed with the component through
 * DefineProperties.
 */
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;
using Elrevia.Delphi;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
	[TUnitName("Taldara.Rave.RpRave")]
	public partial class TRvProject : TRpComponent, IDisposable
	{
		/// <summary>
		/// Each of these raisers calls its handler only when one is assigned, so firing an event
		/// with no subscriber does nothing.
		/// </summary>
		protected internal virtual void CreateEvent()
		{
			if (FOnCreate != null)
			{
				FOnCreate(this);
			}
		}
		protected internal virtual void DestroyEvent()
		{
			if (FOnDestroy != null)
			{
				FOnDestroy(this);
			}
		}
		protected internal virtual void DesignerShowEvent()
		{
			if (FOnDesignerShow != null)
			{
				FOnDesignerShow(this);
			}
		}
		protected internal virtual void BeforeOpenEvent()
		{
			if (FOnBeforeOpen != null)
			{
				FOnBeforeOpen(this);
			}
		}
		protected internal virtual void AfterOpenEvent()
		{
			if (FOnAfterOpen != null)
			{
				FOnAfterOpen(this);
			}
		}
		protected internal virtual void BeforeCloseEvent()
		{
			if (FOnBeforeClose != null)
			{
				FOnBeforeClose(this);
			}
		}
		protected internal virtual void AfterCloseEvent()
		{
			if (FOnAfterClose != null)
			{
				FOnAfterClose(this);
			}
		}
		/// <summary>
		/// OnCreate fires after base loading completes, so a handler sees the streamed property
		/// values rather than defaults.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			CreateEvent();
		}
		/// <summary>
		/// Reads through the ProjMan property, so the description may come from the execution
		/// project; yields "" when there is no manager or no active report, as do the two name
		/// getters below.
		/// </summary>
		protected internal string GetReportDesc()
		{
			string result;
			if (ProjMan != null && ProjMan.ActiveReport != null)
			{
				result = ProjMan.ActiveReport.Description;
			}
			else
			{
				result = "";
			}
			return result;
		}
		protected internal string GetReportName()
		{
			string result;
			if (ProjMan != null && ProjMan.ActiveReport != null)
			{
				result = ProjMan.ActiveReport.Name;
			}
			else
			{
				result = "";
			}
			return result;
		}
		protected internal string GetReportFullName()
		{
			string result;
			if (ProjMan != null && ProjMan.ActiveReport != null)
			{
				result = ProjMan.ActiveReport.FullName;
			}
			else
			{
				result = "";
			}
			return result;
		}
		/// <summary>
		/// Acts only on a real change; Open and Close raise the open/close events, so setting
		/// Active to its current value fires nothing.
		/// </summary>
		protected internal void SetActive(bool Value)
		{
			if (Value != this.Active)
			{
				TRaveProjectManager PM0 = GetProjMan();
				if (Value == true)
				{
					Open();
				}
				else
				{
					Close();
				}
			}
		}
		protected internal override void Notification(Component AComponent, Elrevia.Vcl.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Pairs with FreeNotification in SetEngine: when the engine component is removed, the
			// reference is dropped so Execute never passes a freed engine.
			if (Operation == Elrevia.Vcl.TOperation.opRemove && object.Equals(AComponent, FEngine))
			{
				FEngine = null;
			}
		}
		protected internal void SetEngine(TRpComponent Value)
		{
			FEngine = Value;
			if (Value != null)
			{
				Value.FreeNotification(this);
			}
		}
		/// <summary>
		/// Handles the legacy "RaveBlob" property: reads the integer size and float timestamp, then
		/// sizes the blob to that many bytes.
		/// </summary>
		protected internal void ReadRaveBlobOld(TReader Reader)
		{
			if (RaveBlob == null)
			{
				this.RaveBlob = new TMemoryStream();
			}

			int Size = Reader.ReadInteger();
			FRaveBlobDateTime = (TDateTime)Reader.ReadFloat();
			this.RaveBlob.SetSize(Size);
		}

		/// <summary>
		/// Reads a size prefix, the timestamp and then that many bytes into RaveBlob (the layout
		/// WriteRaveBlob writes). An existing blob is cleared first so that old bytes never trail
		/// the new ones.
		/// </summary>
		protected internal void ReadRaveBlob(TStream Stream)
		{
			if (RaveBlob == null)
			{
				RaveBlob = new TMemoryStream();
			}
			else
			{
				RaveBlob.Clear();
			}
			int Size = Stream.ReadInteger();
			byte[] Stamp = new byte[8];
			Stream.ReadBuffer(Stamp, 8);
			// BitConverter uses the machine's byte order, matching GetBytes in WriteRaveBlob, so
			// the double round-trips on the same architecture.
			FRaveBlobDateTime = (TDateTime)BitConverter.ToDouble(Stamp, 0);
			RaveBlob.CopyFrom(Stream, Size);
		}
		/// <summary>
		/// Writes the size, then the timestamp as a double, then the bytes.
		/// </summary>
		protected internal void WriteRaveBlob(TStream Stream)
		{
			int Size = (int)(RaveBlob.Size);
			Stream.WriteInteger(Size);
			Stream.Write(BitConverter.GetBytes((double)(FRaveBlobDateTime)));
			// CopyFrom is given an explicit count, so the blob is rewound first; without this, a
			// blob left at its end would copy from the wrong place. A 100-byte blob yields the
			// size integer, 8 stamp bytes, then 100 data bytes.
			RaveBlob.Position = 0;
			Stream.CopyFrom(RaveBlob, RaveBlob.Size);
		}
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// The legacy property has no writer and is never stored, so old forms still load but
			// are always written back as "RaveBlobNew", which is stored only while a blob exists.
			Filer.DefineProperty("RaveBlob", new TReaderProc(ReadRaveBlobOld), null, false);
			Filer.DefineBinaryProperty("RaveBlobNew", new TStreamProc(ReadRaveBlob), new TStreamProc(WriteRaveBlob), RaveBlob != null);
		}
		/// <summary>
		/// When the active report carries its own execution project, that project is returned
		/// instead of the owned manager, and every ProjMan use follows it.
		/// </summary>
		protected internal TRaveProjectManager GetProjMan()
		{
			TRaveProjectManager result;
			if (FProjMan != null && FProjMan.ActiveReport != null && FProjMan.ActiveReport.ExecProject != null)
			{
				result = FProjMan.ActiveReport.ExecProject;
			}
			else
			{
				result = FProjMan;
			}
			return result;
		}

		public TRvProject(Component AOwner):
			base(AOwner)
		{
			// Bit 16 of ComponentState is tested as the designing state; the global registration
			// runs only outside design mode and only while RaveInitialized is still false.
			const int DesigningState = 16;
			ProjOwner = new TRaveContainerControl(null);
			FProjMan = new TRaveProjectManager(ProjOwner);
			FProjMan.Name = "RaveProject";
			if (((int)TComponentHelper.get_ComponentState(this) & DesigningState) == 0 && !RvDefine.RaveInitialized)
			{
				// An existing data system is kept; one is created only if none exists yet.
				if (RvDirectDataView.RaveDataSystem == null)
				{
					RvDirectDataView.RaveDataSystem = new TRaveDataSystem();
				}
				RegisterRaveUnits(ProjectFactory.sharedInstance);
				RvDataLink.AddStaticDataLinks();
				RvDefine.RaveInitialized = true;
			}
		}
		/// <summary>
		/// The order matters: Close fires the close events while the manager still exists, then
		/// OnDestroy fires, and the manager is freed before the container that owns it. Disposed_
		/// makes repeated calls do nothing.
		/// </summary>
		public new virtual void Dispose()
		{
			if (!Disposed_)
			{
				Close();
				DestroyEvent();
				ClearRaveBlob();
				// FreeAndNil takes an object ref, so each field goes through a local and is
				// assigned back, leaving the field null after the free.
				object projMan = FProjMan;
				SysUtils.FreeAndNil(ref projMan);
				FProjMan = projMan as TRaveProjectManager;
				object projOwner = ProjOwner;
				SysUtils.FreeAndNil(ref projOwner);
				ProjOwner = projOwner as TRaveContainerControl;
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Replaces any loaded project with an empty one. When already active it only unloads;
		/// otherwise it raises BeforeOpen and, after New, sets FActive and raises AfterOpen. No
		/// file or blob is read.
		/// </summary>
		public void New()
		{
			GetProjMan();
			if (Active)
			{
				ProjMan.Unload();
			}
			else
			{
				BeforeOpenEvent();
			}
			ProjMan.New();
			if (!Active)
			{
				FActive = true;
				AfterOpenEvent();
			}
		}
		public static void RegisterRaveUnits(ProjectFactory Self)
		{
			RvClass.RaveRegister();
			RvDataField.RaveRegister();
			RvDirectDataView.RaveRegister();
			RvDatabase.RaveRegister();
			RvDriverDataView.RaveRegister();
			RvSecurity.RaveRegister();
			RvCsDraw.RaveRegister();
			RvCsBars.RaveRegister();
			RvCsStd.RaveRegister();
			RvCsData.RaveRegister();
			RvProj.RaveRegister();
		}
		public void Open()
		{
			if (!Active)
			{
				BeforeOpenEvent();
				GetProjMan();
				bool useFile;
				// A negative FileAge (no such file) maps to a zero date, so an existing blob then
				// always wins without asking.
				int fileAge = SysUtils.FileAge(ProjectFile);
				TDateTime fileDateTime;
				if (fileAge >= 0)
				{
					fileDateTime = SysUtils.FileDateToDateTime(fileAge);
				}
				else
				{
					fileDateTime = (TDateTime)0.0;
				}
				// The disk file is used when there is no blob. If a blob exists but the file's
				// time is later than RaveBlobDateTime, the user chooses; for example, a blob
				// stamped on the first of a month against a file changed on the third triggers the
				// dialog.
				useFile = RaveBlob == null;
				if (!useFile && fileDateTime > RaveBlobDateTime)
				{
					useFile = Dialogs.MessageDlg("The report project stored in the executable is older than the disk file\r\"" + SysUtils.ExpandFileName(ProjectFile) + "\"\r" + "Do you want to use the file on disk?", TMsgDlgType.mtWarning, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) == Controls.mrYes;
				}
				if (!useFile)
				{
					RaveBlob.Position = 0;
					ProjMan.LoadFromStream(RaveBlob);
				}
				else if (!string.IsNullOrEmpty(ProjectFile) && SysUtils.FileExists(SysUtils.ExpandFileName(ProjectFile)))
				{
					ProjMan.FileName = SysUtils.ExpandFileName(ProjectFile);
					ProjMan.Load();
				}
				else
				{
					// Reached when the file was chosen but ProjectFile is empty or does not exist
					// after expansion.
					RvDefine.RaveError("The following reporting project does not exist:\r\"" + SysUtils.ExpandFileName(ProjectFile) + "\"");
				}
				FActive = true;
				AfterOpenEvent();
			}
		}
		public void Close()
		{
			if (Active)
			{
				BeforeCloseEvent();
				GetProjMan();
				ProjMan.Unload();
				FActive = false;
				AfterCloseEvent();
			}
		}
		/// <summary>
		/// Saves to ProjectFile as stored, without the ExpandFileName call that Open uses, and only
		/// while active.
		/// </summary>
		public void Save()
		{
			if (Active)
			{
				GetProjMan();
				ProjMan.FileName = ProjectFile;
				ProjMan.Save();
			}
		}
		/// <summary>
		/// Opens the project first if needed, then runs the active report with the current Engine
		/// between Show and Hide.
		/// </summary>
		public void Execute()
		{
			Open();
			ProjMan.ActiveReport.Show();
			ProjMan.ActiveReport.Execute(Engine);
			ProjMan.ActiveReport.Hide();
		}
		public void ExecuteReport(string ReportName)
		{
			Open();
			// An unknown name skips execution without raising anything.
			if (SelectReport(ReportName, false))
			{
				ProjMan.ActiveReport.Show();
				ProjMan.ActiveReport.Execute(Engine);
				ProjMan.ActiveReport.Hide();
			}
		}
		public bool DesignReport(string ReportName)
		{
			// The SelectReport result is ignored, so Design proceeds with whichever report is
			// active, including the previous one when the name is not found.
			SelectReport(ReportName, false);
			bool result = Design();
			return result;
		}
		public void GetReportList(TStrings ReportList, bool FullNames)
		{
			// The list is cleared first and each entry carries its report as the attached object.
			ReportList.Clear();
			TList reports = ProjMan.ReportList;
			for (int i = 0; i < reports.Count; i++)
			{
				TRaveReport report = reports[i] as TRaveReport;
				if (FullNames)
				{
					ReportList.AddObject(report.FullName, report);
				}
				else
				{
					ReportList.AddObject(report.Name, report);
				}
			}
		}
		/// <summary>
		/// Each category is matched, ";"-wrapped, against the ";"-wrapped, upper-cased list. For
		/// example, Categories "Sales;HR" becomes ";SALES;HR;", and a report category "HR" matches
		/// it as ";HR;", while a fragment such as "ALE" does not.
		/// </summary>
		public void GetReportCategoryList(TStrings ReportList, string Categories, bool FullNames)
		{
			// With Categories empty the list becomes ";;", so only reports whose category is empty
			// match.
			string categoryList = RpDefine.RaveUpperCase(";" + Categories + ";");
			ReportList.Clear();
			TList reports = ProjMan.ReportList;
			for (int i = 0; i < reports.Count; i++)
			{
				TRaveReport report = reports[i] as TRaveReport;
				if (RpDefine.RavePos(";" + RpDefine.RaveUpperCase(report.Category) + ";", categoryList) > 0)
				{
					if (FullNames)
					{
						ReportList.AddObject(report.FullName, report);
					}
					else
					{
						ReportList.AddObject(report.Name, report);
					}
				}
			}
		}
		public bool SelectReport(string ReportName, bool FullName)
		{
			// Opens the project implicitly; FullName chooses whether ReportName is compared with
			// full or short names.
			Open();
			TRaveReport report = ProjMan.FindReport(ReportName, FullName);
			bool result = report != null;
			if (result)
			{
				ProjMan.ActivateReport(report);
			}
			return result;
		}
		public void ReportDescToMemo(TCustomMemo Memo)
		{
			// With no active report the memo keeps its current text.
			if (ProjMan != null && ProjMan.ActiveReport != null)
			{
				Memo.Text = ProjMan.ActiveReport.Description;
			}
		}
		public void SetParam(string Param, string Value)
		{
			ProjMan.SetParam(Param, Value);
		}
		public string GetParam(string Param)
		{
			string result = ProjMan.GetParam(Param);
			return result;
		}
		public void ClearParams()
		{
			ProjMan.ClearParams();
		}
		public void LoadFromFile(string FileName)
		{
			// The whole file is read into memory first; the stream is freed even when loading
			// throws.
			TMemoryStream stream = new TMemoryStream();
			try
			{
				stream.LoadFromFile(FileName);
				LoadFromStream(stream);
			}
			finally
			{
				stream.Free();
			}
		}
		/// <summary>
		/// Unloads the current project before loading, and leaves FActive and the open/close events
		/// untouched; SaveToStream likewise depends on ProjMan alone.
		/// </summary>
		public void LoadFromStream(TStream Stream)
		{
			ProjMan.Unload();
			ProjMan.LoadFromStream(Stream);
		}
		public void SaveToFile(string FileName)
		{
			TMemoryStream stream = new TMemoryStream();
			try
			{
				SaveToStream(stream);
				stream.SaveToFile(FileName);
			}
			finally
			{
				stream.Free();
			}
		}
		public void SaveToStream(TStream Stream)
		{
			ProjMan.SaveToStream(Stream);
		}
		public void LoadRaveBlob(TStream Stream)
		{
			if (RaveBlob == null)
			{
				RaveBlob = new TMemoryStream();
			}
			RaveBlob.Clear();
			RaveBlob.CopyFrom(Stream, 0);
			// The blob is stamped with the current time, so a later Open prefers it over any disk
			// file not modified since.
			FRaveBlobDateTime = SysUtils.Now();
		}
		public void SaveRaveBlob(TStream Stream)
		{
			// Writes nothing when there is no blob.
			if (RaveBlob != null)
			{
				Stream.CopyFrom(RaveBlob, 0);
			}
		}
		public void ClearRaveBlob()
		{
			if (RaveBlob != null)
			{
				RaveBlob.Free();
				RaveBlob = null;
				// Resetting the timestamp together with the blob means the next Open falls back to
				// ProjectFile.
				FRaveBlobDateTime = (TDateTime)0.0;
			}
		}
		public void SetProjectFile(string Value)
		{
			// ".rav" is added only when the value has no dot anywhere: "Sales" becomes
			// "Sales.rav", while "old.reports\Sales" stays unchanged because the dot in the folder
			// counts.
			if (!string.IsNullOrEmpty(Value) && Value.IndexOf('.') < 0)
			{
				FProjectFile = Value + ".rav";
			}
			else
			{
				FProjectFile = Value;
			}
		}

		[Browsable(false)]
		public bool Active
		{
			get
			{
				return FActive;
			}
			set
			{
				SetActive(value);
			}
		}
		[Browsable(false)]
		public TRaveProjectManager ProjMan
		{
			get
			{
				return GetProjMan();
			}
		}
		[Browsable(false)]
		public TDateTime RaveBlobDateTime
		{
			get
			{
				return FRaveBlobDateTime;
			}
		}
		[Browsable(false)]
		public string ReportDesc
		{
			get
			{
				return GetReportDesc();
			}
		}
		[Browsable(false)]
		public string ReportName
		{
			get
			{
				return GetReportName();
			}
		}
		[Browsable(false)]
		public string ReportFullName
		{
			get
			{
				return GetReportFullName();
			}
		}
		[Browsable(true)]
		public string DLLFile
		{
			get
			{
				return FDLLFile;
			}
			set
			{
				FDLLFile = value;
			}
		}
		[Browsable(true)]
		public TRpComponent Engine
		{
			get
			{
				return FEngine;
			}
			set
			{
				SetEngine(value);
			}
		}
		[Browsable(true)]
		[DefaultValue(false)]
		public bool LoadDesigner
		{
			get
			{
				return FLoadDesigner;
			}
			set
			{
				FLoadDesigner = value;
			}
		}
		[Browsable(true)]
		public string ProjectFile
		{
			get
			{
				return FProjectFile;
			}
			set
			{
				SetProjectFile(value);
			}
		}

		public bool get_StoreRAV()
		{
			return FStoreRAV;
		}
		public void set_StoreRAV(bool Value)
		{
			FStoreRAV = Value;
		}
		/// <summary>
		/// Returning false means StoreRAV is never written when the component is streamed.
		/// </summary>
		public bool stored_StoreRAV()
		{
			return false;
		}

		public TNotifyEvent get_OnCreate()
		{
			return FOnCreate;
		}
		public void set_OnCreate(TNotifyEvent Value)
		{
			FOnCreate = Value;
		}
		/// <summary>
		/// Each event holds a single handler: add replaces any previous one, and remove clears the
		/// event whatever handler is passed. The events below behave the same way.
		/// </summary>
		public event TNotifyEvent OnCreate
		{
			add
			{
				set_OnCreate(value);
			}
			remove
			{
				set_OnCreate(null);
			}
		}
		public TNotifyEvent get_OnDestroy()
		{
			return FOnDestroy;
		}
		public void set_OnDestroy(TNotifyEvent Value)
		{
			FOnDestroy = Value;
		}
		public event TNotifyEvent OnDestroy
		{
			add
			{
				set_OnDestroy(value);
			}
			remove
			{
				set_OnDestroy(null);
			}
		}
		public TNotifyEvent get_OnDesignerSave()
		{
			return FOnDesignerSave;
		}
		public void set_OnDesignerSave(TNotifyEvent Value)
		{
			FOnDesignerSave = Value;
		}
		public event TNotifyEvent OnDesignerSave
		{
			add
			{
				set_OnDesignerSave(value);
			}
			remove
			{
				set_OnDesignerSave(null);
			}
		}
		public TNotifyEvent get_OnDesignerSaveAs()
		{
			return FOnDesignerSaveAs;
		}
		public void set_OnDesignerSaveAs(TNotifyEvent Value)
		{
			FOnDesignerSaveAs = Value;
		}
		public event TNotifyEvent OnDesignerSaveAs
		{
			add
			{
				set_OnDesignerSaveAs(value);
			}
			remove
			{
				set_OnDesignerSaveAs(null);
			}
		}
		public TNotifyEvent get_OnDesignerShow()
		{
			return FOnDesignerShow;
		}
		public void set_OnDesignerShow(TNotifyEvent Value)
		{
			FOnDesignerShow = Value;
		}
		public event TNotifyEvent OnDesignerShow
		{
			add
			{
				set_OnDesignerShow(value);
			}
			remove
			{
				set_OnDesignerShow(null);
			}
		}
		public TNotifyEvent get_OnBeforeOpen()
		{
			return FOnBeforeOpen;
		}
		public void set_OnBeforeOpen(TNotifyEvent Value)
		{
			FOnBeforeOpen = Value;
		}
		public event TNotifyEvent OnBeforeOpen
		{
			add
			{
				set_OnBeforeOpen(value);
			}
			remove
			{
				set_OnBeforeOpen(null);
			}
		}
		public TNotifyEvent get_OnAfterOpen()
		{
			return FOnAfterOpen;
		}
		public void set_OnAfterOpen(TNotifyEvent Value)
		{
			FOnAfterOpen = Value;
		}
		public event TNotifyEvent OnAfterOpen
		{
			add
			{
				set_OnAfterOpen(value);
			}
			remove
			{
				set_OnAfterOpen(null);
			}
		}
		public TNotifyEvent get_OnBeforeClose()
		{
			return FOnBeforeClose;
		}
		public void set_OnBeforeClose(TNotifyEvent Value)
		{
			FOnBeforeClose = Value;
		}
		public event TNotifyEvent OnBeforeClose
		{
			add
			{
				set_OnBeforeClose(value);
			}
			remove
			{
				set_OnBeforeClose(null);
			}
		}
		public TNotifyEvent get_OnAfterClose()
		{
			return FOnAfterClose;
		}
		public void set_OnAfterClose(TNotifyEvent Value)
		{
			FOnAfterClose = Value;
		}
		public event TNotifyEvent OnAfterClose
		{
			add
			{
				set_OnAfterClose(value);
			}
			remove
			{
				set_OnAfterClose(null);
			}
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ProjectFactory : TRpComponent.RpComponentClass
		{
			/// <summary>
			/// Built in the static constructor; the TRvProject constructor passes this instance to
			/// RegisterRaveUnits, and its parent is the base component class reference.
			/// </summary>
			public static new ProjectFactory sharedInstance;

			public ProjectFactory():
				base()
			{
				this.FInstanceTypeHandle = typeof(Taldara.Rave.TRvProject).TypeHandle;
				this.FClassParent = TRpComponent.RpComponentClass.sharedInstance;
			}
			static ProjectFactory()
			{
				sharedInstance = new ProjectFactory();
			}
			public override object CreateInstance(Component AOwner)
			{
				return new TRvProject(AOwner);
			}
		}
	}
}
