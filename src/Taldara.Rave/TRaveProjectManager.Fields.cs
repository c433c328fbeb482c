/*
 * Declares the project manager's state: the report, global-page, data-object and export lists, the
 * active report, file name, password and security object, the print units and their factor, and
 * the lists and flags used while loading, importing and printing.
 */
using Elrevia.Delphi;
using Elrevia.Vcl;
using Elrevia.Vcl.Units;

namespace Taldara.Rave
{
    /// <summary>The state TRaveProjectManager's methods work on.</summary>
    public partial class TRaveProjectManager
    {
        protected internal TList ExportList;
        protected internal TRaveReport FActiveReport;
        protected internal string FAdminPassword;
        protected internal TBaseReport FBaseReport;
        protected internal TStringList FCategories;
        protected internal bool FDataChanged;
        protected internal TList FDataObjectList;
        protected internal string FFileName;
        protected internal TList FGlobalPageList;
        /// <summary>
        /// Has the same type as the manager itself, so one project can refer to another project
        /// manager.
        /// </summary>
        protected internal TRaveProjectManager FMasterProject;
        protected internal TRaveModuleManager FModuleManager;
        protected internal bool FNoDesigner;
        /// <summary>
        /// Holds the handler the manager calls when an import meets a conflict.
        /// </summary>
        protected internal TImportConflictEvent FOnImportConflict;
        protected internal bool FPrinting;
        protected internal TList FReportList;
        protected internal bool FSaved;
        protected internal TRaveBaseSecurity FSecurityControl;
        protected internal bool FStreamParamValues;
        protected internal TPrintUnits FUnits;
        protected internal double FUnitsFactor;
        protected internal int FVersion;
        protected internal TStringList ForwardRefList;
        protected internal bool ImportReplace;
        protected internal string Signature;
        protected internal bool Importing;
        protected internal bool IsLoading;
        protected internal string LastActiveReport;
        protected internal TStringList Params;
        protected internal TStringList RenameRefList;
    }
}
