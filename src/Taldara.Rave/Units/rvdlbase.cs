/*
 * Holds the process-wide data driver state: a list of registered driver factories, one active
 * driver instance, connection and result set managers, and a table list count. Each Data* method
 * passes its parameter record by reference to the active driver, which writes its results back
 * into the caller's record. RegisterDriverClass must run before those calls, because only
 * DataInformation checks for a missing driver. The static constructor hands Finalization to a
 * System helper and creates both managers.
 */
using System;
using System.Linq;
using Elrevia.Delphi;
using Elrevia.Vcl;


namespace Taldara.Rave.Units
{
  public sealed class RvDLBase
  {
    public static string SQLEditorName = "SQLEditor.dll";

    /// <summary>The driver's connection dialog class (class of TDLConfigForm); null when the driver has none.</summary>
    public static TDLConfigFormClass ConnectionConfigureForm = null;

    //
    //  Data Link interface
    //

    public static TList GDriverClassList = null;
    public static TDLConnectionManager GConnectionManager = null;
    public static TDLResultSetManager GResultSetManager = null;

    internal static int GTableCount = 0;
    internal const  int MaxTableCount = 10000;
    /// <summary>
    /// Allocated once with MaxTableCount slots; the list functions below change only GTableCount.
    /// </summary>
    internal static TDLTableItem[] GTableList = new TDLTableItem[MaxTableCount];

    /// <summary>
    /// Sizes the list to TableNames.Count, then passes each name with its index, in order, to
    /// SetGlobalTableItem.
    /// </summary>
    public static void CreateGlobalTableList(TStrings TableNames)
    {
      AllocGlobalTableList(TableNames.Count);

      for (var I = 0; I <= TableNames.Count - 1; I++)
      {
        SetGlobalTableItem(I, TableNames.get_Strings(I));
      }
    }

    /// <summary>
    /// Resets only the count; the array stays allocated.
    /// </summary>
    public static void FreeGlobalTableList()
    {
      GTableCount = 0;
    }

    internal static void FreeGlobalConnectionManager()
    {
      GConnectionManager.Free();
      GConnectionManager = null;
    }

    internal static void FreeGlobalResultSetManager()
    {
      GResultSetManager.Free();
      GResultSetManager = null;
    }

    /// <summary>
    /// Clears any previous list before recording the new count, so repeated calls do not add up.
    /// </summary>
    public static void AllocGlobalTableList(int Count)
    {
      FreeGlobalTableList();

      GTableCount = Count;
    }

    public static void SetGlobalTableItem(int Index, string TableName)
    {
    }
    internal static string GErrorText = "";

    public static void SetGlobalErrorText(string ErrorText)
    {
    }
    internal static QueryParamsCheckProc ConfigureQueryProc = null;
    internal static int QueryEditorLib = 0;

    /// <summary>
    /// Ignores a factory that is already in the list, comparing by Equals after unwrapping each
    /// stored item. A new factory is appended and becomes the active driver: the previous GDriver
    /// is freed and replaced by a new instance, so the last registered driver wins.
    /// </summary>
    public static void RegisterDriverClass(TDLBaseDriver.DriverFactory ADriverClass)
    {
      if (GDriverClassList == null)
      {
        GDriverClassList = new TList();
      }

      for (var I = 0; I <= GDriverClassList.Count - 1; I++)
      {
        if (Equals(Elrevia.Delphi.Units.System.__nef0726f7190bd53527b35cfc(GDriverClassList.get_Items(I)) as TDLBaseDriver.DriverFactory, ADriverClass))
        {
          return;
        }
      }

      GDriverClassList.Add(ADriverClass);

      GDriver.Free();
      GDriver = ADriverClass.NewInstance() as TDLBaseDriver;
    }

    /// <summary>
    /// Needs GDriver to have been set by RegisterDriverClass; the call goes straight through to the
    /// driver.
    /// </summary>
    public static void DataConnectionClose(ref TDLConnectionClose Params)
    {
      GDriver.ConnectionClose(ref Params);
    }

    public static void DataConnectionConfigure(ref TDLConnectionConfigure Params)
    {
      GDriver.ConnectionConfigure(ref Params);
    }

    public static void DataConnectionOpen(ref TDLConnectionOpen Params)
    {
      GDriver.ConnectionOpen(ref Params);
    }
    public static void DataGetErrorText(ref TDLErrorText Params)
    {
      GDriver.GetErrorText(ref Params);
    }
    public static void DataGetFields(ref TDLFields Params)
    {
      GDriver.GetFields(ref Params);
    }
    public static void DataGetTables(ref TDLTables Params)
    {
      GDriver.GetTables(ref Params);
    }
    /// <summary>
    /// The only forwarder that handles a missing driver: it sets Resultcode to -1 and sets an error
    /// message instead.
    /// </summary>
    public static void DataInformation(ref TDLInformation Params)
    {
      if (GDriver != null)
      {
        GDriver.Information(ref Params);
      }
      else
      {
        Params.Resultcode = -1;
        SetGlobalErrorText("No Data Driver class registered.");
      }
    }
    public static void DataResultSetClose(ref TDLResultSetClose Params)
    {
      GDriver.ResultSetClose(ref Params);
    }
    public static void DataResultSetEOF(ref TDLResultSetEOF Params)
    {
      GDriver.ResultSetEOF(ref Params);
    }
    public static void DataResultSetFirst(ref TDLResultSetFirst Params)
    {
      GDriver.ResultSetFirst(ref Params);
    }
    public static void DataResultSetGetRow(ref TDLResultSetRow Params)
    {
      GDriver.ResultSetGetRow(ref Params);
    }
    public static void DataResultSetNext(ref TDLResultSetNext Params)
    {
      GDriver.ResultSetNext(ref Params);
    }
    public static void DataResultSetOpen(ref TDLResultSetOpen Params)
    {
      GDriver.ResultSetOpen(ref Params);
    }
    public static void DataResultSetSetFilter(ref TDLResultSetFilter Params)
    {
      GDriver.ResultSetSetFilter(ref Params);
    }
    public static void DataResultSetSetSort(ref TDLResultSetSort Params)
    {
      GDriver.ResultSetSetSort(ref Params);
    }
    public static void DataResultSetConfigure(ref TDLResultSetConfigure Params)
    {
      GDriver.ResultSetConfigure(ref Params);
    }

    /// <summary>
    /// Tears down in this order: active driver, table count, error text, driver factory list, then
    /// the result set and connection managers, nulling each reference.
    /// </summary>
    public static void Finalization()
    {
      if (GDriver != null)
      {
        GDriver.Free();

        GDriver = null;
      }

      FreeGlobalTableList();

      SetGlobalErrorText("");

      GDriverClassList.Free();
      GDriverClassList = null;
      FreeGlobalResultSetManager();

      FreeGlobalConnectionManager();
    }
    /// <summary>
    /// The active driver instance, replaced each time a new factory is registered.
    /// </summary>
    internal static TDLBaseDriver GDriver = null;

    static RvDLBase()
    {



      Elrevia.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);

      InitManagers();
    }

    /// <summary>
    /// Creates both managers; the Free* helpers above release them during Finalization.
    /// </summary>
    public static void InitManagers()
    {
      GResultSetManager = new TDLResultSetManager();

      GConnectionManager = new TDLConnectionManager();
    }
  }
}
