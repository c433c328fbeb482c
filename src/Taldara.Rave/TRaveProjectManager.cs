/*
 * Holds a report project's reports, global pages and data objects in three ordered lists, and
 * reads and writes the whole project to a stream. Loading checks a signature, version and header
 * byte, reads module data and the project's own properties, then builds one item per tagged block
 * until the stream is empty. References to components not yet loaded are queued as forward
 * references and patched once the target exists. Saving writes the same layout. When ExportList is
 * set, only the items it names are written, which is how single-report and partial exports work.
 * Loading, importing and exporting all switch behaviour through shared flags (IsLoading,
 * Importing, ImportReplace, ExportList).
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    [Elrevia.Delphi.TUnitNameAttribute("Taldara.Rave.RvProj")]
    public partial class TRaveProjectManager : TRaveProjectItem
    {
        /// <summary>
        /// Moves Control within its own list: Adjustment 1 sends it to the front, 2 one step back,
        /// 3 one step forward, and any other value to the end. Components of any other type are
        /// ignored.
        /// </summary>
        protected internal override void SetDepth(TRaveComponent Control, int Adjustment)
        {
            int newindex;
            TList list;

            if (Control is TRaveReport)
                list = ReportList;
            else if (Control is TRavePage)
                list = GlobalPageList;
            else if (Control is TRaveDataObject)
                list = DataObjectList;
            else
                return;

            // The same type checks decide which list is used, so a component missing from that
            // list gives index -1 and the move is skipped below.
            int index = list.IndexOf(Control);
            switch (Adjustment) {
                case 1:
                    newindex = 0;
                    break;

                case 2:
                    newindex = index - 1;
                    break;

                case 3:
                    newindex = index + 1;
                    break;

                default:
                    newindex = list.Count - 1;
                    break;

            }

            // Moves that fall out of range or change nothing are rejected. For example, Adjustment
            // 2 on index 0 gives newindex -1, and Adjustment 3 on the last of 4 items gives 4 ==
            // Count.
            if ((index >= 0) && (newindex >= 0) && (newindex < list.Count) && (index != newindex))
            {
                // Deleting first and then inserting at newindex gives the final position directly.
                // With 4 items, moving index 1 forward deletes it and inserts it at 2, so it ends
                // up after its old neighbour.
                list.Delete(index);
                list.Insert(newindex, Control);
                if (Control is TRaveControl)
                    (Control as TRaveControl).Invalidate();
            }
        }

        protected internal void SetCategories(TStrings Value)
        {
            // Assign copies the given strings into the owned list, so the caller keeps ownership
            // of Value.
            FCategories.Assign(Value);
        }

        protected internal void SetUnits(TPrintUnits Value)
        {
            FUnits = Value;
            // UnitsFactor is stored as units per inch, so an inch is 1, a millimetre 25.4, a
            // centimetre 2.54 and a point 72. unUser has no case here and leaves the previous
            // factor unchanged.
            switch (FUnits)
            {
                case TPrintUnits.unInch:
                    FUnitsFactor = 1;
                    break;

                case TPrintUnits.unMM:
                    FUnitsFactor = 25.4;
                    break;

                case TPrintUnits.unCM:
                    FUnitsFactor = 2.54;
                    break;

                case TPrintUnits.unPoint:
                    FUnitsFactor = 72;
                    break;
            }

            if (RvClass.CurrentDesigner != null)
                RvClass.CurrentDesigner.Modified();
        }

        /// <summary>
        /// Works as the inverse of SetUnits: the factor is set, then Units is derived from it by
        /// near-equality. Any non-matching positive value, such as 12, becomes unUser.
        /// </summary>
        protected internal void SetUnitsFactor(double Value)
        {
            // Zero and negative factors are ignored, so FUnitsFactor stays positive.
            if (Value > 0)
            {
                FUnitsFactor = Value;
                if (RvUtil.FEQ(FUnitsFactor, 1))
                    FUnits = TPrintUnits.unInch;
                else if (RvUtil.FEQ(FUnitsFactor, 25.4))
                    FUnits = TPrintUnits.unMM;
                else if (RvUtil.FEQ(FUnitsFactor, 2.54))
                    FUnits = TPrintUnits.unCM;
                else if (RvUtil.FEQ(FUnitsFactor, 72))
                    FUnits = TPrintUnits.unPoint;
                else
                    FUnits = TPrintUnits.unUser;
            }

            if (RvClass.CurrentDesigner != null)
                RvClass.CurrentDesigner.Modified();
        }

        /// <summary>
        /// Only the change to true is acted on; false is ignored here, and the flag is reset
        /// through ClearChanged.
        /// </summary>
        protected internal void SetDataChanged(bool Value)
        {
            if (Value)
            {
                // The read-only warning appears only on the first edit after a project has been
                // saved or loaded from disk, and never while loading.
                if (!FDataChanged && !IsLoading && Saved)
                {
                    if (SysUtils.FileExists(FileName) && SysUtils.FileIsReadOnly(FileName))
                        Dialogs.ShowMessage(RpDefine.Trans("The report project file you are modifying is marked read only.  You will be prompted for another file name when saving."));
                }
                FDataChanged = true;
            }
        }

        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // Params is streamed as one custom string property, written only when
            // StreamParamValues is on and at least one parameter exists.
            Filer.DefineProperty("Params", new TReaderProc(ReadParamValues), new TWriterProc(WriteParamValues),
                StreamParamValues && Params.Count > 0);
        }

        /// <summary>
        /// Reads the string built by WriteParamValues back as alternating name and value entries.
        /// With the quote char set, the text "a","1","b","2", splits into a, 1, b, 2 and restores
        /// a=1 and b=2.
        /// </summary>
        protected internal void ReadParamValues(TReader Reader)
        {
            string values = Reader.ReadString();
            if (!string.IsNullOrEmpty(values))
            {
                TStringList list = new TStringList();
                list.QuoteChar = '"';
                list.CommaText = values;
                // Only full pairs are applied; an odd trailing entry, such as the empty one that
                // may follow the final comma, is skipped.
                for (int index = 0; index + 1 < list.Count; index += 2)
                    SetParam(list[index], list[index + 1]);
                TObjectHelper.Free(list);
            }
        }

        /// <summary>
        /// Each parameter becomes its quoted name and quoted value, each followed by a comma.
        /// Quoting keeps commas or spaces inside values from splitting entries when the string is
        /// read back.
        /// </summary>
        protected internal void WriteParamValues(TWriter Writer)
        {
            string values = "";
            for (int index = 0; index < Params.Count; index++)
            {
                values = values + SysUtils.QuotedStr(Params.get_Names(index), '"') + "," +
                    SysUtils.QuotedStr(Params.get_Values(Params.get_Names(index)), '"') + ",";
            }
            Writer.WriteString(values);
        }

        /// <summary>
        /// When the component assigned as SecurityControl is being replaced, the property follows
        /// it to the new instance.
        /// </summary>
        protected internal override void Changing(TRaveComponent OldItem, TRaveComponent NewItem)
        {
            base.Changing(OldItem, NewItem);
            if (SecurityControl != null && OldItem == SecurityControl)
                SecurityControl = (TRaveBaseSecurity)NewItem;
        }

        /// <summary>
        /// All owned lists are created here and released in Dispose. The signature is compared byte
        /// for byte with the first four bytes of any stream being loaded.
        /// </summary>
        public TRaveProjectManager(Component AOwner) : base(AOwner)
        {
            FReportList = new TList();
            FGlobalPageList = new TList();
            FDataObjectList = new TList();
            FCategories = new TStringList();
            Params = new TStringList();
            FBaseReport = RvDefine.GBaseReport;
            FModuleManager = new TRaveModuleManager(this);
            Signature = "RAV\u001A";
            // Assigning through the property runs SetUnitsFactor, so Units is derived from the
            // default factor as well.
            UnitsFactor = RvDefine.ProjectUnitsFactor;
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                // Clear frees the items while the lists still exist; the lists themselves are
                // freed only afterwards.
                Clear();
                TObjectHelper.Free(FModuleManager);
                FModuleManager = null;
                TObjectHelper.Free(Params);
                Params = null;
                TObjectHelper.Free(FCategories);
                FCategories = null;
                TObjectHelper.Free(FReportList);
                FReportList = null;
                TObjectHelper.Free(FGlobalPageList);
                FGlobalPageList = null;
                TObjectHelper.Free(FDataObjectList);
                FDataObjectList = null;
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Marks AReport and everything it reaches through references as Included, after clearing
        /// the flag on every item tree in all three lists. The project itself is marked too.
        /// </summary>
        public void SetIncluded(TRaveReport AReport)
        {
            ClearIncludedList(ReportList);
            ClearIncludedList(GlobalPageList);
            ClearIncludedList(DataObjectList);
            Included = true;
            AReport.Included = true;
            IncludeReferences(AReport, true);
        }

        /// <summary>
        /// Writes a stream that holds only AReport plus the global pages and data objects it
        /// depends on. A temporary ExportList filters WriteItems.
        /// </summary>
        public void ReportToStream(TRaveReport AReport, TStream AStream)
        {
            SetIncluded(AReport);
            ExportList = new TList();
            ExportList.Add(AReport);
            AddIncludedItems(this, GlobalPageList);
            AddIncludedItems(this, DataObjectList);
            TStreamHelper helper = new TStreamHelper(AStream);
            try
            {
                // Compression is turned off for this single-report stream before the normal save
                // runs.
                helper.CompressMethod = 0;
                SaveToStreamHelper(helper);
            }
            finally
            {
                TObjectHelper.Free(helper);
                // ExportList is freed even if SaveToStreamHelper throws, so later full saves are
                // not filtered by it.
                TObjectHelper.Free(ExportList);
                ExportList = null;
            }
        }

        /// <summary>
        /// Searches reports by their short Name. When AIsFullName is true a FullName match is also
        /// accepted. Returns null when nothing matches.
        /// </summary>
        public TRaveReport FindReport([In] string AName, [In] bool AIsFullName)
        {
            for (int index = 0; index < ReportList.Count; index++)
            {
                TRaveReport report = ReportList[index] as TRaveReport;
                if ((AIsFullName && RpDefine.RaveCompareText(report.FullName, AName) == 0) ||
                    RpDefine.RaveCompareText(report.Name, AName) == 0)
                    return report;
            }
            return null;
        }

        /// <summary>
        /// Queues a reference to a component that may not be loaded yet. AInstance is the object to
        /// patch; APropInfo is the property to set, or null when the slot is index AParam of a
        /// TRaveComponentList.
        /// </summary>
        public void AddForwardRef(string AName, TRaveComponent AOwner, object AInstance, System.Reflection.MemberInfo APropInfo, int AParam)
        {
            if (ForwardRefList == null)
            {
                ForwardRefList = new TStringList();
                // The list is sorted with duplicates accepted, so many pending references to the
                // same name sit next to each other and can be found by one binary search.
                ForwardRefList.Sorted = true;
                ForwardRefList.Duplicates = TDuplicates.dupAccept;
            }
            // A bare name is qualified with the owner's name, for example "Page1" from owner
            // "Report1" becomes "Report1.Page1", to match the keys used in the other lookups.
            if (Elrevia.Delphi.Units.System.Pos(".", AName) == 0)
                AName = AOwner.Name + "." + AName;
            ForwardRefList.AddObject(AName, new ForwardRefInfo(AInstance, APropInfo, AParam));
        }

        /// <summary>
        /// Records that a component originally named OrigName now exists as NewInstance. The key is
        /// the owner's name plus the original name, and with dupIgnore the first registration for a
        /// key wins.
        /// </summary>
        public void AddRenameRef(string OrigName, TRaveComponent NewInstance)
        {
            if (RenameRefList == null)
            {
                RenameRefList = new TStringList();
                RenameRefList.Sorted = true;
                RenameRefList.Duplicates = TDuplicates.dupIgnore;
            }
            RenameRefList.AddObject(TComponentHelper.get_Name(TComponentHelper.get_Owner(NewInstance)) + "." + OrigName, NewInstance);
        }

        /// <summary>
        /// Resolves every queued forward reference, then discards both the forward and rename
        /// tables. References whose target cannot be found are skipped and dropped with the table.
        /// </summary>
        public void FreeForwardRefs()
        {
            int renameIndex = 0;
            if (ForwardRefList != null)
            {
                for (int index = 0; index < ForwardRefList.Count; index++)
                {
                    ForwardRefInfo refInfo = ForwardRefList.get_Objects(index) as ForwardRefInfo;
                    TRaveComponent target;
                    // A renamed component takes priority over a lookup by name, so references to a
                    // component renamed during import still reach it.
                    if (RenameRefList != null && RenameRefList.Find(ForwardRefList[index], out renameIndex))
                    {
                        target = RenameRefList.get_Objects(renameIndex) as TRaveComponent;
                    }
                    else
                    {
                        // The lookup runs relative to the parent of the referring component.
                        target = FindRaveComponent(ForwardRefList[index], (refInfo.Instance as TRaveComponent).Parent);
                        if (target == null)
                            continue;
                    }
                    // A null PropInfo marks a list slot rather than a property, as set up in
                    // AddForwardRef.
                    if (refInfo.PropInfo == null)
                        (refInfo.Instance as TRaveComponentList)[refInfo.Param] = target;
                    else
                        TypInfo.SetObjectProp(refInfo.Instance, refInfo.PropInfo, target, true);
                }
                RvUtil.ClearStringList(ForwardRefList);
                TObjectHelper.Free(ForwardRefList);
                ForwardRefList = null;
                TObjectHelper.Free(RenameRefList);
                RenameRefList = null;
            }
        }

        /// <summary>
        /// Resets to a fresh unsaved project with one new report. IsLoading is raised so the setup
        /// does not count as a user change.
        /// </summary>
        public void New()
        {
            try
            {
                IsLoading = true;
                FileName = "Project1.rav";
                NewReport();
                ClearChanged();
                Saved = false;
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Called when Target becomes available: every queued reference to its qualified name is
        /// patched to it and removed from the queue.
        /// </summary>
        public void RemoveForwardRefs(TRaveComponent Target)
        {
            string fullName = TComponentHelper.get_Name(TComponentHelper.get_Owner(Target)) + "." + Target.Name;
            int index = 0;
            if (ForwardRefList != null && ForwardRefList.Find(fullName, out index))
            {
                // Delete shifts the next entry into the same index, so the loop re-checks that
                // index while the name still matches and stops at the end of the list.
                do
                {
                    ForwardRefInfo refInfo = ForwardRefList.get_Objects(index) as ForwardRefInfo;
                    if (refInfo.PropInfo == null)
                        (refInfo.Instance as TRaveComponentList)[refInfo.Param] = Target;
                    else
                        TypInfo.SetObjectProp(refInfo.Instance as MarshalByRefObject, refInfo.PropInfo, Target, true);
                    TObjectHelper.Free(ForwardRefList.get_Objects(index));
                    ForwardRefList.Delete(index);
                } while (index < ForwardRefList.Count && RpDefine.RaveCompareText(ForwardRefList[index], fullName) == 0);
            }
        }

        /// <summary>
        /// Saves safely by writing to a temporary file first. If SaveToStream throws, the exception
        /// skips the renames and the existing project file is left untouched.
        /// </summary>
        public void Save()
        {
            TStream stream = new TFileStream(SysUtils.ChangeFileExt(FileName, ".$$$"), 65535);
            try
            {
                SaveToStream(stream);
            }
            finally
            {
                TObjectHelper.Free(stream);
            }
            // Any old backup is removed, the current file becomes the backup, and the temporary
            // file takes the project's name.
            SysUtils.DeleteFile(SysUtils.ChangeFileExt(FileName, ".~ra"));
            SysUtils.RenameFile(FileName, SysUtils.ChangeFileExt(FileName, ".~ra"));
            SysUtils.RenameFile(SysUtils.ChangeFileExt(FileName, ".$$$"), FileName);
        }

        /// <summary>
        /// Loads FileName, or starts a new project when the file is missing or empty. IsLoading
        /// stays set for the whole load, so edits made while loading do not trigger the read-only
        /// warning.
        /// </summary>
        public void Load()
        {
            IsLoading = true;
            try
            {
                if (SysUtils.FileExists(FileName))
                {
                    TStream stream = new TFileStream(FileName, 0);
                    if (stream.Size > 0)
                    {
                        try
                        {
                            LoadFromStream(stream);
                        }
                        finally
                        {
                            TObjectHelper.Free(stream);
                        }
                    }
                    else
                    {
                        TObjectHelper.Free(stream);
                        New();
                    }
                }
                else
                {
                    New();
                }
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// The active report is closed before the lists are emptied, so it is not left open on a
        /// freed object.
        /// </summary>
        public void Unload()
        {
            DeactivateReport();
            Clear();
        }

        public void Clear()
        {
            RvUtil.ClearObjectList(ReportList);
            RvUtil.ClearObjectList(GlobalPageList);
            RvUtil.ClearObjectList(DataObjectList);
        }

        /// <summary>
        /// Stream layout: 4-byte signature, version, a zero header byte, module data (from version
        /// 40005), the last active report name, the project's own properties, then tagged item
        /// blocks until the stream ends.
        /// </summary>
        public override void LoadFromStreamHelper(TStreamHelper StreamHelper)
        {
            TRaveProjectItem item;
            TTagKind tagKind;
            string itemName;
            TRaveReport lastReport;
            byte[] signatureBytes = new byte[4];

            StreamHelper.Read(ref signatureBytes, 4);
            string signature = RpDefine.TextEncoding.GetString(signatureBytes);
            // A wrong signature or header byte reports an error through RaveError and stops the
            // load before any items are created.
            if (signature != Signature)
            {
                RvDefine.RaveError(RpDefine.Trans("Invalid Project Format"));
                return;
            }

            StreamHelper.Read(ref FVersion);
            tagKind = (TTagKind)StreamHelper.ReadByte();
            if ((byte)tagKind != 0)
            {
                RvDefine.RaveError(RpDefine.Trans("Invalid Project Header Code"));
                return;
            }

            if (Version >= 40005)
                ModuleManager.LoadModules(StreamHelper);

            // When importing, the stored last-active name is read but not used, and the
            // project-level properties are read into a throwaway component, so the current
            // project's own settings are kept.
            if (Importing)
            {
                StreamHelper.ReadString();
                TRaveReader reader = new TRaveReader(StreamHelper);
                try
                {
                    reader.MasterProject = FMasterProject;
                    TObjectHelper.Free(reader.ReadComponent(this, this));
                }
                finally
                {
                    TObjectHelper.Free(reader);
                }
            }
            else
            {
                LastActiveReport = StreamHelper.ReadString();
                TRaveReader reader = new TRaveReader(StreamHelper);
                try
                {
                    reader.MasterProject = FMasterProject;
                    reader.ReadIntoComponent(this);
                }
                finally
                {
                    TObjectHelper.Free(reader);
                }
            }

            // Each block starts with its tag byte and item name; data objects also carry a class
            // name that is read inside the switch.
            do
            {
                tagKind = (TTagKind)StreamHelper.ReadByte();
                itemName = StreamHelper.ReadString();
                // On a name clash while importing, a handler may rename through itemName. Without
                // a handler, the existing item is deleted when ImportReplace is set, and otherwise
                // the incoming item gets a numbered unique name.
                if (Importing)
                {
                    item = (TRaveProjectItem)FindRaveComponent(itemName, Project as TRaveProjectManager);
                    if (item != null)
                    {
                        if (FOnImportConflict != null)
                            FOnImportConflict(item, ref itemName);
                        else if (ImportReplace)
                            DeleteItem(item, false);
                        else
                            itemName = GetUniqueName(itemName, Project as TRaveProjectManager, false);
                    }
                }

                switch (tagKind)
                {
                    case TTagKind.tkDataView:
                        item = new TRaveDataView(this);
                        DataObjectList.Add(item);
                        break;

                    case TTagKind.tkDataObject:
                        // The stored class name is looked up with FindClass, and that class's
                        // factory creates the data object.
                        item = (Classes.FindClass(StreamHelper.ReadString()) as TRaveDataObject.DataObjectFactory).CreateInstance(this) as TRaveDataObject;
                        DataObjectList.Add(item);
                        break;

                    case TTagKind.tkPage:
                        item = new TRavePage(this);
                        GlobalPageList.Add(item);
                        break;

                    // Any tag not handled above is loaded as a report. FActiveReport points at
                    // that report only while its block is read and is reset to null right after.
                    default:
                        item = new TRaveReport(this);
                        ReportList.Add(item);
                        FActiveReport = (TRaveReport)item;
                        break;
                }

                item.Parent = this;
                if (!string.IsNullOrEmpty(itemName))
                {
                    item.Name = itemName;
                    RvClass.AddComponent(item);
                }
                // Block framing matches the StartWriteBlock and FinishWriteBlock calls in
                // WriteItems.
                StreamHelper.StartReadBlock();
                item.LoadFromStreamHelper(StreamHelper);
                StreamHelper.FinishReadBlock();
                FActiveReport = null;

                // An item with no name is still read, so the stream stays in step, but it is then
                // removed from its list and freed.
                if (string.IsNullOrEmpty(itemName))
                {
                    if (tagKind == TTagKind.tkDataView || tagKind == TTagKind.tkDataObject)
                        DataObjectList.Remove(item);
                    else if (tagKind == TTagKind.tkPage)
                        GlobalPageList.Remove(item);
                    else
                        ReportList.Remove(item);
                    TObjectHelper.Free(item);
                }
            } while (!StreamHelper.Empty());

            // References are resolved once all items exist and before reports process their load.
            // Then the stored last active report, or else the first report, is activated.
            FreeForwardRefs();
            lastReport = null;
            for (int index = 0; index < ReportList.Count; index++)
            {
                TRaveReport report = ReportList[index] as TRaveReport;
                report.ProcessLoaded();
                if (!string.IsNullOrEmpty(LastActiveReport) && report.Name == LastActiveReport)
                    lastReport = report;
            }

            if (lastReport != null)
                ActivateReport(lastReport);
            else if (ReportList.Count > 0)
                ActivateReport(ReportList[0] as TRaveReport);

            // A second pass picks up forward references queued during ProcessLoaded or activation.
            FreeForwardRefs();
            ((TRaveProjectItem)this).PostLoad();
            ClearChanged();
            Saved = true;
        }

        /// <summary>
        /// Writes the layout LoadFromStreamHelper reads. The version is forced to 40005 so the
        /// loader always expects module data. Items follow in the order data objects, global pages,
        /// reports.
        /// </summary>
        public override void SaveToStreamHelper(TStreamHelper StreamHelper)
        {
            WriteContext context = new WriteContext();
            context.StreamHelper = StreamHelper;
            context.StreamHelper.WriteByte((byte)Signature[0]);
            context.StreamHelper.WriteByte((byte)Signature[1]);
            context.StreamHelper.WriteByte((byte)Signature[2]);
            context.StreamHelper.WriteByte((byte)Signature[3]);
            FVersion = 40005;
            context.StreamHelper.Write(FVersion);
            context.StreamHelper.WriteByte(0);
            ModuleManager.SaveModules(context.StreamHelper);
            context.StreamHelper.Write(LastActiveReport);
            TRaveWriter writer = new TRaveWriter(context.StreamHelper);
            try
            {
                writer.WriteComponent(this, false);
            }
            finally
            {
                TObjectHelper.Free(writer);
            }
            WriteItems(ref context, this, DataObjectList, TTagKind.tkDataObject);
            WriteItems(ref context, this, GlobalPageList, TTagKind.tkPage);
            WriteItems(ref context, this, ReportList, TTagKind.tkReport);
            // Only a full save clears the changed flag and marks the project saved; filtered
            // exports leave both untouched.
            if (ExportList == null)
            {
                ClearChanged();
                Saved = true;
            }
        }

        public void LoadFromStream(TStream Stream)
        {
            TStreamHelper helper = new TStreamHelper(Stream);
            try
            {
                LoadFromStreamHelper(helper);
            }
            finally
            {
                TObjectHelper.Free(helper);
            }
        }

        public void SaveToStream(TStream Stream)
        {
            TStreamHelper helper = new TStreamHelper(Stream);
            try
            {
                SaveToStreamHelper(helper);
            }
            finally
            {
                TObjectHelper.Free(helper);
            }
        }

        /// <summary>
        /// Writes only the given Items. The caller keeps ownership of the list: ExportList only
        /// borrows it and is reset to null afterwards, without freeing it.
        /// </summary>
        public void ExportProject(string ExportFileName, TList Items)
        {
            TStream stream = new TFileStream(ExportFileName, 65535);
            try
            {
                ExportList = Items;
                SaveToStream(stream);
            }
            finally
            {
                ExportList = null;
                TObjectHelper.Free(stream);
            }
        }

        /// <summary>
        /// Merges another project file into this one. Returns true only when the file exists and is
        /// not empty. ImportReplace sets how name clashes are handled when no OnImportConflict
        /// handler is assigned.
        /// </summary>
        public bool ImportProject(string ImportFileName, bool AutoReplace)
        {
            bool result = false;
            if (SysUtils.FileExists(ImportFileName))
            {
                TStream stream = new TFileStream(ImportFileName, 0);
                if (stream.Size > 0)
                {
                    try
                    {
                        Importing = true;
                        ImportReplace = AutoReplace;
                        LoadFromStream(stream);
                        Importing = false;
                    }
                    finally
                    {
                        TObjectHelper.Free(stream);
                    }
                    // An import always marks the project changed, because the merged items are not
                    // yet in the project file.
                    DataChanged = true;
                    result = true;
                }
                else
                {
                    TObjectHelper.Free(stream);
                }
            }
            return result;
        }

        /// <summary>
        /// Closing the active report also clears the current designer.
        /// </summary>
        public void DeactivateReport()
        {
            if (FActiveReport != null)
            {
                ActiveReport.Close();
                FActiveReport = null;
                RvClass.CurrentDesigner = null;
            }
        }

        /// <summary>
        /// Only one report is open at a time: the previous one is closed before Report is opened.
        /// The name is recorded so the next save can restore the same report.
        /// </summary>
        public void ActivateReport(TRaveReport Report)
        {
            DeactivateReport();
            FActiveReport = Report;
            ActiveReport.Open();
            LastActiveReport = ActiveReport.Name;
            if (RvDefine.SaveEnvOnly)
                DataChanged = true;
        }

        /// <summary>
        /// With UseCurrent, the text before the first "|" is tried as is. Otherwise, or if that
        /// name is taken, numbered names BaseName1, BaseName2 and so on are tried up to 9999 until
        /// NameOwner has no component of that name.
        /// </summary>
        public string GetUniqueName(string BaseName, TRaveComponent NameOwner, bool UseCurrent)
        {
            char separator = default(char);
            string result;
            if (UseCurrent)
            {
                result = RvUtil.CutWord(ref BaseName, ref separator, "|");
                if (NameOwner.FindComponent(result) == null)
                    return result;
            }
            int index = 1;
            do
            {
                result = BaseName + SysUtils.IntToStr(index);
                if (NameOwner.FindComponent(result) == null)
                    break;
                index++;
            } while (index != 10000);
            return result;
        }

        /// <summary>
        /// Creates a global page with a unique name such as GlobalPage1, registers it, and loads it
        /// into the active report, so an active report must exist.
        /// </summary>
        public TRavePage NewGlobalPage()
        {
            TRavePage page = new TRavePage(this);
            page.Parent = this;
            page.Name = GetUniqueName("GlobalPage", Project as TRaveProjectManager, false);
            GlobalPageList.Add(page);
            RvClass.AddComponent(page);
            ActiveReport.LoadPage(page);
            DataChanged = true;
            return page;
        }

        /// <summary>
        /// Builds the base name from the class name by dropping a leading T and then a leading
        /// "Rave" in any case. For example, TRaveSimpleConnection becomes SimpleConnection, which
        /// is then numbered as SimpleConnection1.
        /// </summary>
        public TRaveDataObject NewDataObject(TRaveDataObject.DataObjectFactory DataObjectClass)
        {
            TRaveDataObject dataObject = DataObjectClass.CreateInstance(this) as TRaveDataObject;
            dataObject.Parent = this;
            string baseName = TRaveComponent.ClassName(DataObjectClass);
            if (baseName[0] == 'T')
                baseName = baseName.Remove(0, 1);
            if (Elrevia.Delphi.Units.System.Pos("RAVE", SysUtils.UpperCase(baseName)) == 1)
                baseName = baseName.Remove(0, 4);
            dataObject.Name = (Project as TRaveProjectManager).GetUniqueName(baseName, (TRaveComponent)TComponentHelper.get_Owner(dataObject), false);
            DataObjectList.Add(dataObject);
            RvClass.AddComponent(dataObject);
            DataChanged = true;
            return dataObject;
        }

        /// <summary>
        /// Removes and frees Item. A replacement report is created first when the last report is
        /// deleted. When the active report is deleted, a neighbour is activated: with reports A, B,
        /// C, deleting active A opens B and deleting active C opens B.
        /// </summary>
        public void DeleteItem(TRaveProjectItem Item, bool Notify)
        {
            bool needsNewPage = false;
            if (Item is TRaveReport)
            {
                if (ReportList.Count == 1)
                {
                    NewReport();
                }
                else if (ActiveReport == Item)
                {
                    int index = ReportList.IndexOf(Item);
                    if (index == 0)
                        index = 1;
                    else
                        index--;
                    ActivateReport(ReportList[index] as TRaveReport);
                }
                ReportList.Remove(Item);
            }
            else if (Item is TRavePage)
            {
                // Report pages are only unloaded here, and global pages are also removed from the
                // global list. A non-global page may leave the active report without pages, which
                // is checked once the item is freed.
                ActiveReport.UnloadPage(Item as TRavePage);
                if ((Item as TRavePage).Global)
                    GlobalPageList.Remove(Item);
                else
                    needsNewPage = true;
            }
            else if (Item is TRaveDataObject)
            {
                DataObjectList.Remove(Item);
            }
            RvClass.DeleteComponent(Item);
            TObjectHelper.Free(Item);
            // Replaces the last page of the active report so it is never left with no pages.
            if (needsNewPage && ActiveReport.ChildCount == 0)
                ActiveReport.NewPage();
        }

        /// <summary>
        /// Params holds name=value entries, so setting an existing name updates it in place.
        /// </summary>
        public void SetParam(string Param, string Value)
        {
            Params.set_Values(Param, Value);
        }

        public string GetParam(string Param)
        {
            return Params.get_Values(Param);
        }

        public void ClearParams()
        {
            Params.Clear();
        }

        public void ClearChanged()
        {
            FDataChanged = false;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool Compile()
        {
            return false;
        }

        [Browsable(false)]
        public TList ReportList
        {
            get { return FReportList; }
        }

        [Browsable(false)]
        public TList GlobalPageList
        {
            get { return FGlobalPageList; }
        }

        [Browsable(false)]
        public TList DataObjectList
        {
            get { return FDataObjectList; }
        }

        [Browsable(false)]
        public TRaveReport ActiveReport
        {
            get { return FActiveReport; }
        }

        [Browsable(false)]
        public bool Saved
        {
            get { return FSaved; }
            set { FSaved = value; }
        }

        /// <summary>
        /// Reading returns the flag; writing true runs SetDataChanged and its read-only check.
        /// </summary>
        [Browsable(false)]
        public bool DataChanged
        {
            get { return FDataChanged; }
            set { SetDataChanged(value); }
        }

        [Browsable(false)]
        public bool Printing
        {
            get { return FPrinting; }
        }

        /// <summary>
        /// Set from the stream on load and forced to 40005 on save.
        /// </summary>
        [Browsable(false)]
        public int Version
        {
            get { return FVersion; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TImportConflictEvent get_OnImportConflict()
        {
            return FOnImportConflict;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnImportConflict(TImportConflictEvent Value)
        {
            FOnImportConflict = Value;
        }

        /// <summary>
        /// A single-handler event: adding replaces any previous handler, and removing clears it
        /// only when the same handler is passed.
        /// </summary>
        [Browsable(false)]
        public event TImportConflictEvent OnImportConflict
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnImportConflict(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnImportConflict() == value)
                    set_OnImportConflict(null);
            }
        }

        [Browsable(false)]
        public bool StreamParamValues
        {
            get { return FStreamParamValues; }
            set { FStreamParamValues = value; }
        }

        public string FileName
        {
            get { return FFileName; }
            set { FFileName = value; }
        }

        /// <summary>
        /// Always returns false, so the file name is not kept as a stored property.
        /// </summary>
        public bool stored_FileName()
        {
            return false;
        }

        [Browsable(false)]
        public TRaveProjectManager MasterProject
        {
            get { return FMasterProject; }
            set { FMasterProject = value; }
        }

        [Browsable(false)]
        public bool NoDesigner
        {
            get { return FNoDesigner; }
            set { FNoDesigner = value; }
        }

        [Browsable(false)]
        public TBaseReport BaseReport
        {
            get { return FBaseReport; }
            set { FBaseReport = value; }
        }

        [Browsable(false)]
        public TRaveModuleManager ModuleManager
        {
            get { return FModuleManager; }
        }

        [Browsable(true)]
        public string AdminPassword
        {
            get { return FAdminPassword; }
            set { FAdminPassword = value; }
        }

        [Browsable(true)]
        public TStrings Categories
        {
            get { return FCategories; }
            set { SetCategories(value); }
        }

        [Browsable(true)]
        public new TStrings Parameters
        {
            get { return base.Parameters; }
            set { base.Parameters = value; }
        }

        [Browsable(true)]
        public new TStrings PIVars
        {
            get { return base.PIVars; }
            set { base.PIVars = value; }
        }

        [Browsable(true)]
        public TRaveBaseSecurity SecurityControl
        {
            get { return FSecurityControl; }
            set { FSecurityControl = value; }
        }

        /// <summary>
        /// Writing Units sets UnitsFactor to match; writing UnitsFactor derives Units from the
        /// factor.
        /// </summary>
        public TPrintUnits Units
        {
            get { return FUnits; }
            set { SetUnits(value); }
        }

        /// <summary>
        /// Always returns false: Units is not stored, since the stored UnitsFactor restores it
        /// through SetUnitsFactor.
        /// </summary>
        public bool stored_Units()
        {
            return false;
        }

        [Browsable(true)]
        public double UnitsFactor
        {
            get { return FUnitsFactor; }
            set { SetUnitsFactor(value); }
        }

        /// <summary>
        /// Recursively clears Included on the item and every owned project item beneath it.
        /// </summary>
        private static void ClearIncluded(TRaveProjectItem ProjectItem)
        {
            ProjectItem.Included = false;
            for (int index = 0; index < TComponentHelper.get_ComponentCount(ProjectItem); index++)
            {
                if (TComponentHelper.get_Components(ProjectItem, index) is TRaveProjectItem)
                    ClearIncluded(TComponentHelper.get_Components(ProjectItem, index) as TRaveProjectItem);
            }
        }

        private static void ClearIncludedList(TList ProjectItemList)
        {
            for (int index = 0; index < ProjectItemList.Count; index++)
                ClearIncluded(ProjectItemList[index] as TRaveProjectItem);
        }

        /// <summary>
        /// Follows every object-typed, non-indexed property of Item by reflection. Each component
        /// reached, and its owner, is marked Included. Plain objects and persistent lists are
        /// walked without their owned children. DoOwned also recurses into Item's owned components.
        /// </summary>
        private static void IncludeReferences(MarshalByRefObject Item, bool DoOwned)
        {
            if (Item == null)
                return;

            System.Reflection.MemberInfo[] propInfos = TypInfo.GetPropInfos(TObjectHelper.ClassInfo(TObjectHelper.ClassType(Item)));
            int propCount = propInfos != null ? propInfos.Length : 0;
            for (int index = 0; index < propCount; index++)
            {
                System.Reflection.MemberInfo propInfo = propInfos[index];
                if (TPropInfoHelper.TypeKind(propInfo) != Elrevia.Vcl.TTypeKind.tkClass || ((System.Reflection.PropertyInfo)propInfo).GetIndexParameters().Length > 0)
                    continue;
                object value = TypInfo.GetObjectProp(Item, propInfo, (ClassRef)null);
                if (value == null)
                    continue;

                // A component's owner is included too, so a referenced page or field pulls in the
                // report or data object that holds it.
                if (value is Component)
                {
                    IncludeComponent(TComponentHelper.get_Owner(value as Component));
                    IncludeComponent(value as Component);
                }
                else if (value is MarshalByRefObject)
                {
                    IncludeReferences(value as MarshalByRefObject, false);
                }
                else if (value is TRaveComponentList)
                {
                    TRaveComponentList componentList = value as TRaveComponentList;
                    for (int item = 0; item < componentList.Count; item++)
                    {
                        IncludeComponent(TComponentHelper.get_Owner(componentList[item] as Component));
                        IncludeComponent(componentList[item] as Component);
                    }
                }
                else if (value is TRavePersistentList)
                {
                    TRavePersistentList persistentList = value as TRavePersistentList;
                    for (int item = 0; item < persistentList.Count; item++)
                        IncludeReferences(persistentList[item] as MarshalByRefObject, false);
                }
            }

            if (DoOwned && Item is Component)
            {
                Component owner = Item as Component;
                for (int index = 0; index < TComponentHelper.get_ComponentCount(owner); index++)
                    IncludeReferences(TComponentHelper.get_Components(owner, index), true);
            }
        }

        /// <summary>
        /// The Included flag works as a visited mark, so reference cycles stop here. Items for
        /// which UseMasterCaller returns true are never included.
        /// </summary>
        private static void IncludeComponent(Component C1)
        {
            if (C1 != null && C1 is TRaveProjectItem && !RvClass.UseMasterCaller(C1 as TRaveProjectItem) &&
                !(C1 as TRaveProjectItem).Included)
            {
                (C1 as TRaveProjectItem).Included = true;
                IncludeReferences(C1 as TRaveProjectItem, true);
            }
        }

        /// <summary>
        /// Appends the items of one list that were marked Included to ExportList, keeping the
        /// list's order.
        /// </summary>
        private static void AddIncludedItems([In] TRaveProjectManager Self, TList ProjectItemList)
        {
            for (int index = 0; index < ProjectItemList.Count; index++)
            {
                if ((ProjectItemList[index] as TRaveProjectItem).Included)
                    Self.ExportList.Add(ProjectItemList[index]);
            }
        }

        /// <summary>
        /// Writes one block per item, or only per item listed in ExportList when it is set. Data
        /// object blocks carry a class name after the name, which the loader passes to FindClass.
        /// </summary>
        private static void WriteItems([In] ref WriteContext context, [In] TRaveProjectManager Self, TList List, TTagKind TagKind)
        {
            for (int index = 0; index < List.Count; index++)
            {
                if (Self.ExportList == null || Self.ExportList.IndexOf(List[index]) >= 0)
                {
                    context.StreamHelper.WriteByte((byte)TagKind);
                    context.StreamHelper.Write((List[index] as TRaveProjectItem).Name);
                    if (TagKind == TTagKind.tkDataObject)
                        context.StreamHelper.Write(TRaveComponent.ClassName(Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(List[index]) as TRaveDataObject.DataObjectFactory));
                    context.StreamHelper.StartWriteBlock();
                    (List[index] as TRaveProjectItem).SaveToStreamHelper(context.StreamHelper);
                    context.StreamHelper.FinishWriteBlock();
                }
            }
        }

        /// <summary>
        /// Factory that creates project managers by class, linked to the project item factory as
        /// its class parent.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ProjectManagerFactory : TRaveProjectItem.ProjectItemFactory
        {
            public static new ProjectManagerFactory Instance;

            public ProjectManagerFactory()
            {
                FInstanceTypeHandle = typeof(TRaveProjectManager).TypeHandle;
                FClassParent = TRaveProjectItem.ProjectItemFactory.Instance;
            }

            /// <summary>
            /// The single shared instance is created once, when the class is first used.
            /// </summary>
            static ProjectManagerFactory()
            {
                Instance = new ProjectManagerFactory();
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRaveProjectManager(AOwner);
            }
        }
    }
}
