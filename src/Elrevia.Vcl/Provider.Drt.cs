/*
 * Applies the delta records of an update tree straight to the provider's own dataset. BeginUpdate
 * opens the dataset if it is closed, or else saves its bookmark. EndUpdate either closes the
 * dataset it opened or restores that bookmark, so FOpened and FBookmark carry state between the
 * two calls, which must come in pairs. Updates and deletes first locate the source row with the
 * provider's FindRecord, while inserts append a new row. PutRecord copies delta fields into the
 * source record by name, recursing into object fields, and then posts the record or cancels it.
 */
namespace Elrevia.Vcl
{
    using Elrevia.Delphi;
    using Elrevia.Vcl.Units;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Elrevia.Delphi.TUnitName("Elrevia.Vcl.Provider")]
    public class TDataSetResolver : TCustomResolver
    {
        /// <summary>
        /// Bookmark saved by BeginUpdate when the dataset was already active; null when the
        /// resolver opened the dataset itself.
        /// </summary>
        internal string FBookmark;
        /// <summary>
        /// True only while the dataset is open because BeginUpdate opened it, telling EndUpdate to
        /// close it instead of restoring the position.
        /// </summary>
        internal bool FOpened;

        protected internal TDataSetProvider Provider
        {
            get
            {
                TDataSetProvider TDataSetProvider_;
                TDataSetProvider_ = GetProvider();
                return TDataSetProvider_;
            }
        }

        private TDataSetProvider GetProvider()
        {
            TDataSetProvider Result;
            // The as cast yields null, rather than throwing, when the base provider is not a
            // TDataSetProvider.
            Result = base.Provider as TDataSetProvider;
            return Result;
        }

        protected internal override void BeginUpdate()
        {
            FOpened = !Provider.DataSet.Active;
            if (FOpened)
            {
                Provider.DataSet.Open();
                FBookmark = null;
            }
            else
                FBookmark = Provider.DataSet.Bookmark;
        }

        protected internal override void DoUpdate(TUpdateTree Tree)
        {
            // FindRecord positions Tree.Source on the row matching the delta under the provider's
            // update mode; without a match the record-changed error is raised before any edit
            // starts.
            if (!Provider.FindRecord(Tree.Source, Tree.Delta, Provider.UpdateMode))
                Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResourceString(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SRecordChanged"), null);
            // Edit has to come before PutRecord, which assigns the fields and then posts.
            Tree.Source.Edit();
            PutRecord(Tree);
        }

        protected internal override void DoDelete(TUpdateTree Tree)
        {
            // Only the row that FindRecord positioned on is deleted.
            if (Provider.FindRecord(Tree.Source, Tree.Delta, Provider.UpdateMode))
                Tree.Source.Delete();
            else
                Db.DatabaseError(Elrevia.Delphi.Units.System.LoadResourceString(typeof(DBConsts), "Elrevia.Vcl.DBConsts:SRecordChanged"), null);
        }

        private void PutRecord(TUpdateTree Tree)
        {
            try
            {
                Int32 i;
                Int32 t;
                TField v;
                // Fields are matched by name, so delta fields missing from the source are skipped;
                // nested dataset fields are also skipped here.
                t = Tree.Delta.FieldCount - 1;
                for (i = 0; i <= t; i++)
                {
                    v = Tree.Source.FindField(Tree.Delta.Fields.get_Fields(i).FieldName);
                    if (((Object)v != null) & !(Tree.Delta.Fields.get_Fields(i).DataType == TFieldType.ftDataSet))
                    {
                        PutField(Tree.Delta.Fields.get_Fields(i), v);
                    }
                }
                Tree.Source.Post();
            }
            catch
            {
                // Cancel drops the partly assigned edit or append, so the dataset does not stay in
                // edit or insert state, and then the exception is rethrown.
                Tree.Source.Cancel();
                throw;
            }
        }

        protected internal override void DoInsert(TUpdateTree Tree)
        {
            // Append puts the dataset in insert mode; PutRecord fills the new row and posts it.
            Tree.Source.Append();
            PutRecord(Tree);
        }

        protected internal override void EndUpdate()
        {
            String s;
            IntPtr p = IntPtr.Zero;
            if (FOpened)
            {
                Provider.DataSet.Close();
                FOpened = false;
            }
            else
            {
                s = FBookmark;
                if (((s != null) ? s.Length : 0) > 0)
                {
                    try
                    {
                        // The bookmark is copied to unmanaged ANSI memory for validation, and the
                        // finally block frees it even if BookmarkValid throws.
                        p = Marshal.StringToHGlobalAnsi(FBookmark);
                        // The position is restored only when the saved bookmark is still valid.
                        if (Provider.DataSet.BookmarkValid(p))
                            Provider.DataSet.Bookmark = FBookmark;
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(p);
                    }
                }
            }
        }

        protected internal override void InitializeConflictBuffer(TUpdateTree Tree)
        {
            // The lookup is always key-only, whatever the provider's UpdateMode, so the row can be
            // found even after other columns changed; its values then become the delta's current
            // values.
            if (Provider.FindRecord(Tree.Source, Tree.Delta, TUpdateMode.upWhereKeyOnly))
            {
                Tree.Delta.AssignCurValues(Tree.Source);
            }
        }

        private void PutField(TField Src, TField Dest)
        {
            switch (Src.DataType)
            {
                case TFieldType.ftADT:
                case TFieldType.ftArray:
                {
                    // ADT and array fields recurse into their child fields.
                    PutRecord(Src as TObjectField, Dest as TObjectField);
                } break;

                case TFieldType.ftReference:
                case TFieldType.ftDataSet:
                {
                    throw new Exception(Elrevia.Delphi.Units.System.LoadResourceString(typeof(MidConst), "Elrevia.Vcl.MidConst:SNoDataSets"));
                }

                default:
                {
                    // The value is copied only when NewValue is not Unassigned and the lowest
                    // ProviderFlags bit (value 1) is set.
                    if (!Variants.VarIsClear(Src.NewValue) & ((Int32)Src.ProviderFlags & 1) != 0)
                        Dest.Assign(Src);
                } break;
            }
        }

        private void PutRecord(TObjectField Src, TObjectField Dest)
        {
            Int32 i;
            Int32 T;
            Int32 t;
            // A null new value or an empty array clears the whole destination object field.
            if (Variants.VarIsNull(Src.NewValue) | (Variants.VarIsArray(Src.NewValue) && ((System.Array)Src.NewValue).Length == 0))
                Dest.Clear();
            else
            {
                T = 0;
                t = Src.FieldCount - 1;
                // Children are paired by index, so Src and Dest need the same field layout; each
                // child must also pass the same Unassigned and flag test before PutField sees it.
                for (i = T; i <= t; i++)
                {
                    if (!Variants.VarIsClear(Src.Fields.get_Fields(i).NewValue) & ((Int32)Src.Fields.get_Fields(i).ProviderFlags & 1) != 0)
                    {
                        PutField(Src.Fields.get_Fields(i), Dest.Fields.get_Fields(i));
                    }
                }
            }
        }

        public TDataSetResolver(TDataSetProvider AProvider) : 
                base(AProvider)
        {
            FOpened = false;
        }

        public override void InternalBeforeResolve(TUpdateTree Tree)
        {
            // Only positions the source on the delta's record; the FindRecord result is ignored.
            Provider.FindRecord(Tree.Source, Tree.Delta, Provider.UpdateMode);
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ResolverFactory : TCustomResolver.ResolverClass
        {
            /// <summary>
            /// Single shared instance, set in the static constructor.
            /// </summary>
            public static ResolverFactory FactoryInstance;

            public ResolverFactory()
            {
                FInstanceTypeHandle = typeof(TDataSetResolver).TypeHandle;
                FClassParent = TCustomResolver.ResolverClass.ClassInstance;
            }

            public virtual Object CreateResolver(TDataSetProvider AProvider)
            {
                Object Result;
                Result = new TDataSetResolver(AProvider);
                return Result;
            }

            static ResolverFactory()
            {
                FactoryInstance = new ResolverFactory();
            }
        }
    }
}
