/*
 * A reporting-project component that loads a project into a private project manager, runs reports
 * through an engine, and passes the project to an external designer library and back. Open picks
 * the project source: the embedded RaveBlob with its stored date, or the ProjectFile on disk. It
 * then sets FActive and raises the before and after open events; Close, New and Dispose use the
 * same flag and events. Almost every public call reaches the manager through GetProjMan, which may
 * return the active report's ExecProject instead of FProjMan. At runtime the first constructed
 * instance also sets up process-wide state once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;

namespace Taldara.Rave
{
    [TUnitNameAttribute("Taldara.Rave.RpRave")]
    public partial class TRvProject : TRpComponent, System.IDisposable
    {
        /// <summary>
        /// Each of the seven *Event helpers raises its handler only when one is assigned, so
        /// callers can fire them without a null check. They are virtual, so a subclass can add its
        /// own work around the handler call.
        /// </summary>
        protected internal virtual void CreateEvent()
        {
            if (FOnCreate != null)
            {
                FOnCreate(this);
            };
        }

        protected internal virtual void DestroyEvent()
        {
            if (FOnDestroy != null)
            {
                FOnDestroy(this);
            };
        }

        protected internal virtual void DesignerShowEvent()
        {
            if (FOnDesignerShow != null)
            {
                FOnDesignerShow(this);
            };
        }

        protected internal virtual void BeforeOpenEvent()
        {
            if (FOnBeforeOpen != null)
            {
                FOnBeforeOpen(this);
            };
        }

        protected internal virtual void AfterOpenEvent()
        {
            if (FOnAfterOpen != null)
            {
                FOnAfterOpen(this);
            };
        }

        protected internal virtual void BeforeCloseEvent()
        {
            if (FOnBeforeClose != null)
            {
                FOnBeforeClose(this);
            };
        }

        protected internal virtual void AfterCloseEvent()
        {
            if (FOnAfterClose != null)
            {
                FOnAfterClose(this);
            };
        }

        protected internal override void Loaded()
        {
            base.Loaded();
            // OnCreate is raised here rather than in the constructor, so the handler runs only
            // after the base Loaded step has finished.
            CreateEvent();
        }

        [TMethodAttribute(4u)]
        public static void RegisterRaveUnits(ho Self)
        {
            // Each unit's RaveRegister is called once per call, in this fixed order; the Self
            // argument is not read.
            Taldara.Rave.Units.RvClass.RaveRegister();
            Taldara.Rave.Units.RvDataField.RaveRegister();
            Taldara.Rave.Units.RvDirectDataView.RaveRegister();
            Taldara.Rave.Units.RvDatabase.RaveRegister();
            Taldara.Rave.Units.RvDriverDataView.RaveRegister();
            Taldara.Rave.Units.RvSecurity.RaveRegister();
            Taldara.Rave.Units.RvCsDraw.RaveRegister();
            Taldara.Rave.Units.RvCsBars.RaveRegister();
            Taldara.Rave.Units.RvCsStd.RaveRegister();
            Taldara.Rave.Units.RvCsData.RaveRegister();
            Taldara.Rave.Units.RvProj.RaveRegister();
        }

        protected internal string GetReportDesc()
        {
            string Result = default;
            // With no manager or no active report the result is "" rather than null. GetReportName
            // and GetReportFullName follow the same rule, so the ReportDesc, ReportName and
            // ReportFullName properties never need a null check.
            if ((ProjMan != null) && (ProjMan.ActiveReport != null))
            {
                Result = ProjMan.ActiveReport.Description;
            }
            else
            {
                Result = "";
            };
            return Result;
        }

        protected internal string GetReportName()
        {
            string Result = default;
            if ((ProjMan != null) && (ProjMan.ActiveReport != null))
            {
                Result = ProjMan.ActiveReport.Name;
            }
            else
            {
                Result = "";
            };
            return Result;
        }

        protected internal string GetReportFullName()
        {
            string Result = default;
            if ((ProjMan != null) && (ProjMan.ActiveReport != null))
            {
                Result = ProjMan.ActiveReport.FullName;
            }
            else
            {
                Result = "";
            };
            return Result;
        }

        protected internal TRaveProjectManager GetProjMan()
        {
            TRaveProjectManager Result = default;
            // When the active report has its own ExecProject, that manager is returned instead of
            // the component's own FProjMan. Every ProjMan read goes through here, so loads, params
            // and executions can target a different manager while such a report is active.
            if ((FProjMan != null) && (FProjMan.ActiveReport != null) && (FProjMan.ActiveReport.ExecProject != null))
            {
                Result = FProjMan.ActiveReport.ExecProject;
            }
            else
            {
                Result = FProjMan;
            };
            return Result;
        }

        protected internal void SetActive(bool Value)
        {
            // Assigning the current state again does nothing, so no open or close events fire for
            // a redundant Active assignment.
            if (Value != Active)
            {
                GetProjMan();
                if (Value)
                {
                    Open();
                }
                else
                {
                    Close();
                };
            };
        }

        protected internal override void Notification(System.ComponentModel.Component AComponent, Elrevia.Vcl.TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // This pairs with the FreeNotification in SetEngine. When the engine component is
            // removed, Engine is cleared so it does not keep a reference to a freed object.
            if (Operation == Elrevia.Vcl.TOperation.opRemove)
            {
                if (object.Equals(AComponent, FEngine))
                {
                    FEngine = null;
                };
            };
        }

        protected internal void SetEngine(TRpComponent Value)
        {
            FEngine = Value;
            if (Value != null)
            {
                // Registering for free notification is what makes Notification call back into this
                // component when the engine is removed.
                Value.FreeNotification(this);
            };
        }

        /// <summary>
        /// Reads the legacy "RaveBlob" property. It reads an int length and a date, creates the
        /// blob if needed, and sets the blob's size to that length. DefineProperties gives this
        /// property no writer, so saving always uses the RaveBlobNew layout.
        /// </summary>
        protected internal void ReadRaveBlobOld(Elrevia.Vcl.TReader Reader)
        {
            int tmp = default;
            if (RaveBlob is null)
            {
                RaveBlob = new Elrevia.Vcl.TMemoryStream();
            };
            tmp = Reader.ReadInteger();
            FRaveBlobDateTime = (TDateTime) Reader.ReadFloat();
            RaveBlob.SetSize(tmp);
        }

        /// <summary>
        /// Reads the RaveBlobNew layout: an int byte count, a single-precision date, then that many
        /// bytes of project data. A blob of 1200 bytes therefore arrives as the count 1200, the
        /// date, and 1200 data bytes. An existing blob is cleared first, so the stream contents
        /// replace the blob and are not appended to it.
        /// </summary>
        protected internal void ReadRaveBlob(Elrevia.Vcl.TStream Stream)
        {
            int I = default;
            float BlobDate = default;
            if (RaveBlob is null)
            {
                RaveBlob = new Elrevia.Vcl.TMemoryStream();
            }
            else
            {
                RaveBlob.Clear();
            };
            Stream.Read(ref I);
            Stream.Read(ref BlobDate);
            // The date was stored as a float, so it comes back with single precision only. That
            // precision is what Open later compares against the disk file's date.
            FRaveBlobDateTime = (TDateTime) (double) BlobDate;
            RaveBlob.CopyFrom(Stream, I);
        }

        /// <summary>
        /// Writes the same layout that ReadRaveBlob reads, taking the count from the blob's current
        /// size.
        /// </summary>
        protected internal void WriteRaveBlob(Elrevia.Vcl.TStream Stream)
        {
            int I = default(int);
            I = (int) RaveBlob.Size;
            Stream.Write(I);
            float BlobDate = (float) (double) (FRaveBlobDateTime);
            // A date that becomes infinite or NaN when narrowed to float raises OverflowException
            // before anything beyond the count has been written.
            if (float.IsInfinity(BlobDate) || float.IsNaN(BlobDate))
            {
                throw new OverflowException();
            };
            Stream.Write(BlobDate);
            // Rewinding first makes the whole blob get copied, whatever position an earlier read
            // left it at.
            RaveBlob.Position = 0L;
            Stream.CopyFrom(RaveBlob, RaveBlob.Size);
        }

        protected internal override void DefineProperties(Elrevia.Vcl.TFiler Filer)
        {
            base.DefineProperties(Filer);
            // The old name is registered with a reader only, so older stored data can still be
            // loaded.
            Filer.DefineProperty("RaveBlob", ReadRaveBlobOld, null, false);
            // The last argument says whether there is data to write, so a component without an
            // embedded project stores nothing under RaveBlobNew.
            Filer.DefineBinaryProperty("RaveBlobNew", ReadRaveBlob, WriteRaveBlob, RaveBlob != null);
        }

        public TRvProject(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // The project manager is owned by a private container created with no parent, not by
            // this component. Dispose frees both of them, the manager first.
            ProjOwner = new TRaveContainerControl(null);
            FProjMan = new TRaveProjectManager(ProjOwner);
            FProjMan.Name = "RaveProject";
            // Global setup is skipped while designing and is guarded by RaveInitialized. Only the
            // first runtime instance creates the shared data system if missing, registers the
            // units and adds the static data links. The flag is set last.
            if ((Elrevia.Vcl.TComponentHelper.get_ComponentState(this) & Elrevia.Vcl.TComponentState.csDesigning) == 0)
            {
                if (!Taldara.Rave.Units.RvDefine.RaveInitialized)
                {
                    if (Taldara.Rave.Units.RvDirectDataView.RaveDataSystem == null)
                    {
                        Taldara.Rave.Units.RvDirectDataView.RaveDataSystem = new TRaveDataSystem();
                    }
                    RegisterRaveUnits(Elrevia.Delphi.Units.System.__since(this) as TRvProject.ho);
                    Taldara.Rave.Units.RvDataLink.AddStaticDataLinks();
                    Taldara.Rave.Units.RvDefine.RaveInitialized = true;
                }
            }
        }

        /// <summary>
        /// When already open, the current project is unloaded and no events fire. When closed,
        /// BeforeOpen fires, an empty project is created, and the component becomes Active with
        /// AfterOpen, the same pair of events Open raises.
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
            };
            ProjMan.New();
            if (!Active)
            {
                FActive = true;
                AfterOpenEvent();
            };
        }

        public void Open()
        {
            bool UseMemory;
            if (!Active)
            {
                BeforeOpenEvent();
                GetProjMan();
                TDateTime FDate = default;
                int FAge;
                // A negative FileAge means the date could not be read, and the date then becomes
                // 0. A missing ProjectFile can never look newer than an embedded blob, so the blob
                // is used without asking.
                FAge = Elrevia.Vcl.Units.SysUtils.FileAge(ProjectFile);
                if (FAge >= 0)
                {
                    FDate = Elrevia.Vcl.Units.SysUtils.FileDateToDateTime(FAge);
                }
                else
                {
                    FDate = (TDateTime) 0d;
                };
                UseMemory = RaveBlob != null;
                // The user is asked only when a blob exists and the disk file is newer than the
                // blob's stored date. Answering Yes makes UseMemory false, so the disk file is
                // loaded. Answering No keeps the embedded copy.
                if (UseMemory && (FDate > RaveBlobDateTime))
                {
                    UseMemory = Elrevia.Vcl.Units.Dialogs.MessageDlg("The report project stored in the executable is older than the disk file\r" + "\"" + Elrevia.Vcl.Units.SysUtils.ExpandFileName(ProjectFile) + "\"\r" + "Do you want to use the file on disk?", Elrevia.Vcl.TMsgDlgType.mtWarning, Elrevia.Vcl.TMsgDlgButtons.mbYes | Elrevia.Vcl.TMsgDlgButtons.mbNo, 0) != Elrevia.Vcl.Units.Controls.mrYes;
                };
                // The blob is rewound before loading so the whole embedded project is read, even
                // if an earlier copy moved its position.
                if (UseMemory)
                {
                    RaveBlob.Position = 0L;
                    ProjMan.LoadFromStream(RaveBlob);
                }
                else
                    if (!string.IsNullOrEmpty(ProjectFile) && Elrevia.Vcl.Units.SysUtils.FileExists(Elrevia.Vcl.Units.SysUtils.ExpandFileName(ProjectFile)))
                {
                    ProjMan.FileName = Elrevia.Vcl.Units.SysUtils.ExpandFileName(ProjectFile);
                    ProjMan.Load();
                }
                else
                {
                    Taldara.Rave.Units.RvDefine.RaveError("The following reporting project does not exist:\r" + "\"" + Elrevia.Vcl.Units.SysUtils.ExpandFileName(ProjectFile) + "\"");
                };
                // The component is marked Active only after a source has been loaded or reported
                // missing, and AfterOpen fires after that.
                FActive = true;
                AfterOpenEvent();
            };
        }

        public void Close()
        {
            // A closed component ignores Close, so no close events fire twice. The events wrap the
            // unload, with BeforeClose still seeing the loaded project.
            if (Active)
            {
                BeforeCloseEvent();
                GetProjMan();
                ProjMan.Unload();
                FActive = false;
                AfterCloseEvent();
            };
        }

        public void Save()
        {
            // Nothing is saved while the component is closed. The target is ProjectFile exactly as
            // stored, not expanded, and the embedded blob is not touched.
            if (Active)
            {
                GetProjMan();
                ProjMan.FileName = ProjectFile;
                ProjMan.Save();
            };
        }

        public void Execute()
        {
            // Open returns at once when already active, so repeated Execute calls reuse the loaded
            // project. The report currently active is run with Engine, shown before and hidden
            // after.
            Open();
            ProjMan.ActiveReport.Show();
            ProjMan.ActiveReport.Execute(Engine);
            ProjMan.ActiveReport.Hide();
        }

        public void ExecuteReport(string ReportName)
        {
            Open();
            // The name is matched as a short name, not a full name. When no report matches,
            // nothing runs and no error is raised here.
            if (SelectReport(ReportName, false))
            {
                ProjMan.ActiveReport.Show();
                ProjMan.ActiveReport.Execute(Engine);
                ProjMan.ActiveReport.Hide();
            };
        }

        /// <summary>
        /// Runs the external designer: load the library, open the project, create the designer,
        /// send it the serialized project, and show it. After that, read back the saved bytes and
        /// reload them into the manager. The library is closed in the outer finally on every path,
        /// including the early return.
        /// </summary>
        public bool Design()
        {
            bool Result;
            GCHandle Handle;
            IntPtr PInfo = default;
            byte[] TheChars = default;
            int Size = default;
            Elrevia.Vcl.TMemoryStream Strm;
            Taldara.Rave.Units.RpRave.LoadRaveDLL(DLLFile);
            try
            {
                Open();
                // A zero module handle means the library did not load. The method shows a message
                // and returns false without creating the designer, so DesignerFree is not reached.
                if (Taldara.Rave.Units.RpRave.RaveModule == IntPtr.Zero)
                {
                    Elrevia.Vcl.Units.Dialogs.ShowMessage(Taldara.Rave.Units.RpDefine.Trans("The Rave System is not currently loaded"));
                    Result = false;
                    return Result;
                };
                TRaveDesignerSaveCallbackProc SaveCallbackProc = default;
                // A save callback is handed to the designer only when OnDesignerSave has a
                // handler. The same holds below for OnDesignerSaveAs.
                if ((FOnDesignerSave != null))
                {
                    SaveCallbackProc = ((TRaveDesignerSaveCallbackProc) new TRaveDesignerSaveCallbackProc(Taldara.Rave.Units.RpRave.RaveSaveCallback));
                }
                else
                {
                    SaveCallbackProc = null;
                };
                TRaveDesignerSaveCallbackProc SaveAsCallbackProc = default;
                if ((FOnDesignerSaveAs != null))
                {
                    SaveAsCallbackProc = ((TRaveDesignerSaveCallbackProc) new TRaveDesignerSaveCallbackProc(Taldara.Rave.Units.RpRave.RaveSaveAsCallback));
                }
                else
                {
                    SaveAsCallbackProc = null;
                };
                // The handle to this component is the context passed to the designer along with
                // the callbacks. It is passed only when at least one callback exists; otherwise
                // the context is IntPtr.Zero.
                Handle = GCHandle.Alloc(this);
                try
                {
                    if ((!Equals(SaveCallbackProc, null)) || (!Equals(SaveAsCallbackProc, null)))
                    {
                        Taldara.Rave.Units.RpRave.DesignerCreate(Taldara.Rave.Units.RpRave.DesignerCreatePtr, ((IntPtr) Handle), SaveCallbackProc, SaveAsCallbackProc);
                    }
                    else
                    {
                        Taldara.Rave.Units.RpRave.DesignerCreate(Taldara.Rave.Units.RpRave.DesignerCreatePtr, System.IntPtr.Zero, null, null);
                    };
                    Strm = new Elrevia.Vcl.TMemoryStream();
                    try
                    {
                        // StreamParamValues is true only while the project is serialized for the
                        // designer. This makes the copy the designer receives include the current
                        // parameter values, and the flag is reset before the bytes are sent.
                        ProjMan.StreamParamValues = true;
                        ProjMan.SaveToStream(Strm);
                        ProjMan.StreamParamValues = false;
                        Taldara.Rave.Units.RpRave.DesignerLoad(Taldara.Rave.Units.RpRave.DesignerLoadPtr, ((byte[]) Strm.Memory), ((int) Strm.Size));
                    }
                    finally
                    {
                        Strm.Free();
                    }
                    // OnDesignerShow fires before the designer window is shown.
                    DesignerShowEvent();
                    Taldara.Rave.Units.RpRave.DesignerShow(Taldara.Rave.Units.RpRave.DesignerShowPtr);
                }
                finally
                {
                    // The handle is freed once DesignerShow has returned, so the context given to
                    // the callbacks stays valid only for the designer session.
                    Handle.Free();
                }
                // DesignerSave reports the result through PInfo and Size. A size of zero or less
                // is treated as nothing saved, even when the call itself returned true.
                Result = Taldara.Rave.Units.RpRave.DesignerSave(Taldara.Rave.Units.RpRave.DesignerSavePtr, ref PInfo, ref Size);
                if (Size <= 0)
                {
                    Result = false;
                };
                if (Result == true)
                {
                    ProjMan.Unload();
                    Strm = new Elrevia.Vcl.TMemoryStream();
                    try
                    {
                        {
                            // Makes TheChars a Size-byte array, or empty for a negative Size,
                            // keeping any bytes it already held, so the copy below fits exactly.
                            byte[] dst = TheChars;
                            byte[] src = new byte[Size < 0 ? 0 : Size];
                            for (int x = 0; x < Size; x++)
                                if (dst != null && x < dst.Length)
                                    src[x] = dst[x];
                            TheChars = src;
                        };
                        // The designer's bytes are copied into managed memory and loaded from a
                        // rewound stream before DesignerFree runs, so PInfo is read only while the
                        // designer still exists.
                        System.Runtime.InteropServices.Marshal.Copy(PInfo, TheChars, 0, Size);
                        Strm.Write(TheChars, 0, Size);
                        Strm.Position = 0L;
                        ProjMan.LoadFromStream(Strm);
                    }
                    finally
                    {
                        Strm.Free();
                    }
                };
                Taldara.Rave.Units.RpRave.DesignerFree(Taldara.Rave.Units.RpRave.DesignerFreePtr);
            }
            finally
            {
                Taldara.Rave.Units.RpRave.CloseRaveDLL();
            }
            return Result;
        }

        public bool DesignReport(string ReportName)
        {
            bool Result;
            // The result of SelectReport is not checked here. When the name matches no report, the
            // designer opens with whatever report was already active.
            SelectReport(ReportName, false);
            Result = Design();
            return Result;
        }

        public void GetReportList(Elrevia.Vcl.TStrings ReportList, bool FullNames)
        {
            Elrevia.Vcl.TList ReportsList = default;
            int I = default;
            TRaveReport Report = default;
            // The target list is cleared first, then gets one entry per report in manager order.
            // Each entry holds the report object and either its FullName or its Name, chosen by
            // FullNames.
            ReportList.Clear();
            ReportsList = ProjMan.ReportList;
            int loopVar0 = 0;
            int loopVar1 = (ReportsList.Count - 1);
            for (I = loopVar0; I <= loopVar1; I++)
            {
                Report = ((TRaveReport) ReportsList[I]);
                if (FullNames)
                {
                    ReportList.AddObject(Report.FullName, Report);
                }
                else
                {
                    ReportList.AddObject(Report.Name, Report);
                };
            };
        }

        public void GetReportCategoryList(Elrevia.Vcl.TStrings ReportList, string Categories, bool FullNames)
        {
            Elrevia.Vcl.TList ReportsList = default;
            string UCategories = default;
            int I = default;
            TRaveReport Report = default;
            ReportList.Clear();
            ReportsList = ProjMan.ReportList;
            // Both the filter and each report's category are wrapped in semicolons and
            // upper-cased, so only whole, case-insensitive entries match. For "Sales;HR" the
            // filter is ";SALES;HR;": category "sales" gives ";SALES;", which is found, while
            // "Sale" gives ";SALE;", which is not. An empty Categories becomes ";;", which matches
            // only reports with an empty category.
            UCategories = Taldara.Rave.Units.RpDefine.RaveUpperCase(";" + Categories + ";");
            int loopVar2 = 0;
            int loopVar3 = (ReportsList.Count - 1);
            for (I = loopVar2; I <= loopVar3; I++)
            {
                Report = ((TRaveReport) ReportsList[I]);
                if (Taldara.Rave.Units.RpDefine.RavePos(";" + Taldara.Rave.Units.RpDefine.RaveUpperCase(Report.Category) + ";", UCategories) > 0)
                {
                    if (FullNames)
                    {
                        ReportList.AddObject(Report.FullName, Report);
                    }
                    else
                    {
                        ReportList.AddObject(Report.Name, Report);
                    };
                };
            };
        }

        public bool SelectReport(string ReportName, bool FullName)
        {
            bool Result;
            TRaveReport Report;
            // The project is opened first if needed. On a miss the active report is left unchanged
            // and false is returned.
            Open();
            Report = ProjMan.FindReport(ReportName, FullName);
            Result = Report != null;
            if (Result)
            {
                ProjMan.ActivateReport(Report);
            };
            return Result;
        }

        public void ReportDescToMemo(Elrevia.Vcl.TCustomMemo Memo)
        {
            // Unlike ReportDesc, which yields "", this leaves the memo's text untouched when there
            // is no active report.
            if ((ProjMan != null) && (ProjMan.ActiveReport != null))
            {
                Memo.Text = ProjMan.ActiveReport.Description;
            };
        }

        public void SetParam(string Param, string Value)
        {
            // SetParam, GetParam and ClearParams go through ProjMan, so while the active report
            // has an ExecProject they act on that manager rather than on FProjMan.
            ProjMan.SetParam(Param, Value);
        }

        public string GetParam(string Param)
        {
            string Result;
            Result = ProjMan.GetParam(Param);
            return Result;
        }

        public void ClearParams()
        {
            ProjMan.ClearParams();
        }

        public void LoadFromFile(string FileName)
        {
            Elrevia.Vcl.TMemoryStream Strm;
            // The whole file is read into memory before anything is unloaded, so a read failure
            // leaves the current project loaded. The buffer is freed whether or not loading
            // succeeds.
            Strm = new Elrevia.Vcl.TMemoryStream();
            try
            {
                Strm.LoadFromFile(FileName);
                LoadFromStream(Strm);
            }
            finally
            {
                Strm.Free();
            }
        }

        public void LoadFromStream(Elrevia.Vcl.TStream Stream)
        {
            // Any current project is unloaded before loading. Active and the open and close events
            // are not touched here.
            ProjMan.Unload();
            ProjMan.LoadFromStream(Stream);
        }

        public void SaveToFile(string FileName)
        {
            Elrevia.Vcl.TMemoryStream Strm;
            // The project is serialized fully into memory before the file is written, and the
            // buffer is freed on every path.
            Strm = new Elrevia.Vcl.TMemoryStream();
            try
            {
                SaveToStream(Strm);
                Strm.SaveToFile(FileName);
            }
            finally
            {
                Strm.Free();
            }
        }

        public void SaveToStream(Elrevia.Vcl.TStream Stream)
        {
            ProjMan.SaveToStream(Stream);
        }

        public void LoadRaveBlob(Elrevia.Vcl.TStream Stream)
        {
            // The embedded blob is replaced rather than appended to, and it is stamped with the
            // current time. Later Open calls therefore treat a disk file as newer only if it
            // changed after this load.
            if (RaveBlob is null)
            {
                RaveBlob = new Elrevia.Vcl.TMemoryStream();
            }
            else
            {
                RaveBlob.Clear();
            };
            RaveBlob.CopyFrom(Stream, 0);
            FRaveBlobDateTime = Elrevia.Vcl.Units.SysUtils.Now();
        }

        public void SaveRaveBlob(Elrevia.Vcl.TStream Stream)
        {
            // With no embedded blob, nothing is written to the stream.
            if (RaveBlob != null)
            {
                Stream.CopyFrom(RaveBlob, 0);
            };
        }

        public void ClearRaveBlob()
        {
            // Freeing and clearing the blob and resetting its date means Open reads the disk file
            // from then on, and DefineProperties stores no RaveBlobNew data.
            if (RaveBlob != null)
            {
                RaveBlob.Free();
                RaveBlob = null;
                FRaveBlobDateTime = (TDateTime) 0d;
            };
        }

        public void SetProjectFile(string Value)
        {
            // ".rav" is added only when the name is non-empty and contains no '.' anywhere.
            // "Reports" becomes "Reports.rav", while "Reports.v2" and "..\Reports" are kept as
            // given, because each contains a dot. An empty value stays empty.
            if ((Elrevia.Delphi.Units.System.Pos(".", Value) == 0) && !string.IsNullOrEmpty(Value))
            {
                FProjectFile = Value + ".rav";
            }
            else
            {
                FProjectFile = Value;
            };
        }

        [Browsable(false)]
        public bool Active
        {
            // Reading gives the flag kept by Open, New and Close. Writing goes through SetActive,
            // so it opens or closes the project and raises the same events.
            get
            {
                bool Result;
                Result = FActive;
                return Result;
            }
            set
            {
                SetActive(value);
            }
        }

        public bool get_StoreRAV()
        {
            bool Result;
            Result = FStoreRAV;
            return Result;
        }

        public void set_StoreRAV(bool Value)
        {
            FStoreRAV = Value;
        }

        public bool stored_StoreRAV()
        {
            bool Result;
            // Returns false on every call, whatever StoreRAV holds.
            Result = false;
            return Result;
        }

        /// <summary>
        /// This is re-resolved on each read through GetProjMan, so two reads can return different
        /// managers if the active report changes in between.
        /// </summary>
        [Browsable(false)]
        public TRaveProjectManager ProjMan => (TRaveProjectManager) (GetProjMan());

        [Browsable(false)]
        public TDateTime RaveBlobDateTime => (TDateTime) (FRaveBlobDateTime);

        [Browsable(false)]
        public string ReportDesc => GetReportDesc();

        [Browsable(false)]
        public string ReportName => GetReportName();

        [Browsable(false)]
        public string ReportFullName => GetReportFullName();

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
                return ((TRpComponent) (FEngine));
            }
            set
            {
                SetEngine(value);
            }
        }

        [DefaultValue((short) 0)]
        [Browsable(true)]
        public bool LoadDesigner
        {
            get
            {
                return ((bool) (FLoadDesigner));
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

        /// <summary>
        /// Each of the nine event properties here holds one handler, not a multicast list. Adding
        /// replaces any handler already assigned, and removing clears it only when the given
        /// delegate is the one currently stored. The accessors are synchronized.
        /// </summary>
        public event Elrevia.Vcl.TNotifyEvent OnCreate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnCreate(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnCreate() == (object) value)
                    set_OnCreate(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnCreate()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnCreate));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCreate(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnCreate = Value;
        }

        public event Elrevia.Vcl.TNotifyEvent OnDestroy
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDestroy(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnDestroy() == (object) value)
                    set_OnDestroy(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnDestroy()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnDestroy));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDestroy(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnDestroy = Value;
        }

        /// <summary>
        /// Assigning a handler here is what makes Design pass a save callback to the designer.
        /// </summary>
        public event Elrevia.Vcl.TNotifyEvent OnDesignerSave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDesignerSave(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnDesignerSave() == (object) value)
                    set_OnDesignerSave(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnDesignerSave()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnDesignerSave));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDesignerSave(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnDesignerSave = Value;
        }

        /// <summary>
        /// Assigning a handler here is what makes Design pass a save-as callback to the designer.
        /// </summary>
        public event Elrevia.Vcl.TNotifyEvent OnDesignerSaveAs
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDesignerSaveAs(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnDesignerSaveAs() == (object) value)
                    set_OnDesignerSaveAs(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnDesignerSaveAs()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnDesignerSaveAs));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDesignerSaveAs(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnDesignerSaveAs = Value;
        }

        public event Elrevia.Vcl.TNotifyEvent OnDesignerShow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnDesignerShow(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnDesignerShow() == (object) value)
                    set_OnDesignerShow(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnDesignerShow()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnDesignerShow));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDesignerShow(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnDesignerShow = Value;
        }

        public event Elrevia.Vcl.TNotifyEvent OnBeforeOpen
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnBeforeOpen(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnBeforeOpen() == (object) value)
                    set_OnBeforeOpen(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnBeforeOpen()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnBeforeOpen));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeforeOpen(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnBeforeOpen = Value;
        }

        public event Elrevia.Vcl.TNotifyEvent OnAfterOpen
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnAfterOpen(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnAfterOpen() == (object) value)
                    set_OnAfterOpen(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnAfterOpen()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnAfterOpen));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAfterOpen(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnAfterOpen = Value;
        }

        public event Elrevia.Vcl.TNotifyEvent OnBeforeClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnBeforeClose(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnBeforeClose() == (object) value)
                    set_OnBeforeClose(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnBeforeClose()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnBeforeClose));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeforeClose(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnBeforeClose = Value;
        }

        public event Elrevia.Vcl.TNotifyEvent OnAfterClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnAfterClose(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) get_OnAfterClose() == (object) value)
                    set_OnAfterClose(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Elrevia.Vcl.TNotifyEvent get_OnAfterClose()
        {
            return ((Elrevia.Vcl.TNotifyEvent) (FOnAfterClose));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAfterClose(Elrevia.Vcl.TNotifyEvent Value)
        {
            FOnAfterClose = Value;
        }

        public virtual void Dispose()
        {
            // The Disposed_ guard makes a second call a no-op. Close runs first, so an open
            // project gets its close events before OnDestroy fires. The blob and the manager are
            // then freed before the container that owns the manager.
            if (!Disposed_)
            {
                Close();
                DestroyEvent();
                ClearRaveBlob();
                object x = FProjMan;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref x);
                FProjMan = (TRaveProjectManager) x;
                object x2 = ProjOwner;
                Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref x2);
                ProjOwner = (TRaveContainerControl) x2;
                base.Dispose();
                Disposed_ = true;
            };
        }

        static TRvProject()
        {
            // Runs the RpRave unit's static initialization before this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Taldara.Rave.Units.RpRave).TypeHandle);
        }

        /// <summary>
        /// Its constructor records TRvProject's type handle and TRpComponent.cm.sm as the parent.
        /// Its static constructor stores a new instance in xn and runs TRvProject's static
        /// initialization.
        /// </summary>
        [System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class ho : TRpComponent.cm
        {
            public ho() : base()
            {
                FInstanceTypeHandle = typeof(TRvProject).TypeHandle;
                FClassParent = TRpComponent.cm.sm;
            }

            static ho()
            {
                xn = new ho();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRvProject).TypeHandle);
            }

            /// <summary>
            /// Builds a new TRvProject owned by AOwner and returns it as object; callers must cast
            /// the result.
            /// </summary>
            public override object __since(System.ComponentModel.Component AOwner)
            {
                object _ = default;
                _ = (object) new TRvProject(AOwner);
                return _;
            }
        }
    }
}
