using System;
using Elrevia.Vcl;

namespace Taldara.Rave
{
    // The state the data-set connections of RpConDS.cs keep between DoOpen and DoRestore, which
    // their file uses but does not declare.

    public abstract partial class TRvCustomDataSetConnection
    {
        protected internal bool FRestoreDataSet;
        protected internal bool FDisableDataSource;
        protected internal bool FirstEOFCheck;
        protected internal bool InitActive;
        protected internal IntPtr SaveBookmark;
        protected internal string SaveFilter;
        protected internal bool SaveFiltered;
        protected internal bool StateSaved;

        /// <summary>The data set the connection reads.</summary>
        protected internal abstract TDataSet GetDataSet();
    }

    public partial class TRvDataSetConnection
    {
        protected internal TDataSet FDataSet;
    }

    public partial class TRvTableConnection
    {
        protected internal TTable FTable;
        protected internal bool FUseSetRange;
        protected internal TDataSource SaveMasterSource;
        protected internal string SaveMasterFields;
    }

    public partial class TRvQueryConnection
    {
        protected internal TQuery FQuery;
    }
}
