/*
 * Queries and controls a database server's service manager through three component classes. Each
 * fetch or query sets ServiceQueryParams to a short string of request characters and calls
 * InternalServiceQuery. It then walks the unmanaged OutputBuffer byte by byte, checking each tag
 * byte and reading values with ParseInteger and ParseString, which advance an index passed by ref.
 * An unexpected tag is reported through IB.IBError with ibxeOutputParsingError. A service start is
 * built up as a string in FStartParams, copied to an unmanaged buffer, passed to isc_service_start
 * and then cleared.
 */
namespace Elrevia.Vcl {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Elrevia.Vcl.Units;

  [Elrevia.Delphi.TUnitName("Elrevia.Vcl.IBServices")]
  public partial class TIBServerProperties : TIBCustomService {
    /// <summary>
    /// Treats a null array as empty, so callers can grow arrays that were never allocated.
    /// </summary>
    private static int ArrayLength(Array Value) {
      return (Value != null ? Value.Length : 0);
    }

    /// <summary>
    /// Returns a new array and copies up to NewLength leading elements into it; a negative length
    /// becomes 0. Example: a 3-element array resized to 5 keeps its 3 values and gains 2 default
    /// ones, while resized to 2 it keeps only the first 2.
    /// </summary>
    private static Array SetArrayLength(Array Value, Type ElementType, int NewLength) {
      if (NewLength < 0) {
        NewLength = 0;
      }
      Array Result = Array.CreateInstance(ElementType, NewLength);
      if (Value != null) {
        int Count = Math.Min(Value.Length, NewLength);
        if (Count > 0) {
          Array.Copy(Value, Result, Count);
        }
      }
      return Result;
    }

    /// <summary>
    /// Reads one pair of the config-file block: the byte at RunLen is the key, and ParseInteger
    /// reads the value that follows it. Both arrays grow by one per pair, so they stay the same
    /// length and index k pairs key k with value k.
    /// </summary>
    internal void ParseConfigFileData(ref int RunLen) {
      // RunLen is moved first, so RunLen - 1 points at the key byte and ParseInteger starts just
      // after it.
      RunLen++;
      FConfigParams.ConfigFileData.ConfigFileValue = (int[])SetArrayLength(FConfigParams.ConfigFileData.ConfigFileValue, typeof(int), ArrayLength(FConfigParams.ConfigFileData.ConfigFileValue) + 1);
      FConfigParams.ConfigFileData.ConfigFileKey = (int[])SetArrayLength(FConfigParams.ConfigFileData.ConfigFileKey, typeof(int), ArrayLength(FConfigParams.ConfigFileData.ConfigFileKey) + 1);
      FConfigParams.ConfigFileData.ConfigFileKey[ArrayLength(FConfigParams.ConfigFileData.ConfigFileKey) - 1] = Marshal.ReadByte(OutputBuffer, RunLen - 1);
      FConfigParams.ConfigFileData.ConfigFileValue[ArrayLength(FConfigParams.ConfigFileData.ConfigFileValue) - 1] = ParseInteger(ref RunLen);
    }

    /// <summary>
    /// Creates all five info holders up front, so the Fetch methods can fill them without null
    /// checks.
    /// </summary>
    public TIBServerProperties(System.ComponentModel.Component AOwner)
      : base(AOwner) {
      this.FDatabaseInfo = new TDatabaseInfo();
      this.FLicenseInfo = new TLicenseInfo();
      this.FLicenseMaskInfo = new TLicenseMaskInfo();
      this.FVersionInfo = new TVersionInfo();
      this.FConfigParams = new TConfigParams();
    }

    /// <summary>
    /// Disposed_ keeps a second Dispose call from freeing the holders again.
    /// </summary>
    public override void Dispose() {
      if (!base.Disposed_) {
        this.FDatabaseInfo.Free();
        this.FLicenseInfo.Free();
        this.FLicenseMaskInfo.Free();
        this.FVersionInfo.Free();
        this.FConfigParams.Free();
        base.Dispose();
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Runs only the fetches whose flag is set in Options, in a fixed order. Each fetch sends its
    /// own query and overwrites OutputBuffer, so every fetch parses its reply before the next one
    /// starts.
    /// </summary>
    public void Fetch() {
      if ((FOptions & TPropertyOptions.Database) != 0) {
        FetchDatabaseInfo();
      }
      if ((FOptions & TPropertyOptions.License) != 0) {
        FetchLicenseInfo();
      }
      if ((FOptions & TPropertyOptions.LicenseMask) != 0) {
        FetchLicenseMaskInfo();
      }
      if ((FOptions & TPropertyOptions.ConfigParameters) != 0) {
        FetchConfigParams();
      }
      if ((FOptions & TPropertyOptions.Version) != 0) {
        FetchVersionInfo();
      }
    }

    public void FetchDatabaseInfo() {
      // '2' has character code 50, which the first reply byte must echo.
      ServiceQueryParams = "2";
      InternalServiceQuery();
      if (Marshal.ReadByte(OutputBuffer) != 50) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
      };
      // After the 50 tag, tag 5 precedes the attachment count and tag 6 precedes the database
      // count; ParseInteger moves i past each value.
      int i = 1;
      if (Marshal.ReadByte(OutputBuffer, i) != 5) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
      };
      i++;
      FDatabaseInfo.NoOfAttachments = ParseInteger(ref i);
      if (Marshal.ReadByte(OutputBuffer, i) != 6) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
      };
      i++;
      FDatabaseInfo.NoOfDatabases = ParseInteger(ref i);
      // DbName is rebuilt from scratch and sized by the reported NoOfDatabases.
      FDatabaseInfo.DbName = null;
      FDatabaseInfo.DbName = (string[])SetArrayLength(FDatabaseInfo.DbName, typeof(string), FDatabaseInfo.NoOfDatabases);
      int c = 0;
      // Each name is a tag byte equal to SPBConstantValues[6] followed by a string, and reading
      // stops at a byte 127. Example: two names fill DbName[0] and DbName[1], and c ends at 2.
      while (Marshal.ReadByte(OutputBuffer, i) != 127) {
        if (Marshal.ReadByte(OutputBuffer, i) != IBServices.SPBConstantValues[6]) {
          object[] temp_object_array_0 = { null };
          IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
        };
        i++;
        FDatabaseInfo.DbName[c] = ParseString(ref i);
        c++;
      };
    }

    public void FetchLicenseInfo() {
      // Requests two items, '3' (code 51) and 'A' (code 65). The loop below reads exactly two
      // top-level tags, in either order.
      ServiceQueryParams = "3A";
      InternalServiceQuery();
      int c;
      int i = 0;
      int x = 0;
      c = 0;
      // Clearing the arrays first means a reply with no license entries leaves them null rather
      // than holding old values.
      FLicenseInfo.Key = null;
      FLicenseInfo.Id = null;
      FLicenseInfo.Desc = null;
      // x counts tag blocks, and the loop runs while x <= 1, so twice. i is moved past the tag
      // before the switch reads it at i - 1.
      do {
        x++;
        i++;
        switch (Marshal.ReadByte(OutputBuffer, i - 1)) {
          case 51:
            while (Marshal.ReadByte(OutputBuffer, i) != 127) {
              // The three parallel arrays grow together by 10 slots whenever c reaches their
              // length. Example: null arrays become length 10 at c = 0 and length 20 at c = 10.
              if (c >= ArrayLength(FLicenseInfo.Key)) {
                FLicenseInfo.Key = (string[])SetArrayLength(FLicenseInfo.Key, typeof(string), c + 10);
                FLicenseInfo.Id = (string[])SetArrayLength(FLicenseInfo.Id, typeof(string), c + 10);
                FLicenseInfo.Desc = (string[])SetArrayLength(FLicenseInfo.Desc, typeof(string), c + 10);
              };
              // Each entry must be tag 6 then Id, tag 5 then Key, and tag 7 then Desc, in that
              // order.
              if (Marshal.ReadByte(OutputBuffer, i) != 6) {
                object[] temp_object_array_0 = { null };
                IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
              };
              i++;
              FLicenseInfo.Id[c] = ParseString(ref i);
              if (Marshal.ReadByte(OutputBuffer, i) != 5) {
                object[] temp_object_array_0 = { null };
                IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
              };
              i++;
              FLicenseInfo.Key[c] = ParseString(ref i);
              if (Marshal.ReadByte(OutputBuffer, i) != 7) {
                object[] temp_object_array_0 = { null };
                IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
              };
              i++;
              FLicenseInfo.Desc[c] = ParseString(ref i);
              c++;
            };
            // Steps over the 127 that ended the list, so the next top-level tag is read from the
            // right place.
            if (Marshal.ReadByte(OutputBuffer, i) == 127) {
              i++;
            };
            // Trims the arrays to the c entries actually read. Example: 3 entries in 10 slots
            // shrink each array to 3. With no entries the arrays stay null.
            if (ArrayLength(FLicenseInfo.Key) > c) {
              FLicenseInfo.Key = (string[])SetArrayLength(FLicenseInfo.Key, typeof(string), c);
              FLicenseInfo.Id = (string[])SetArrayLength(FLicenseInfo.Id, typeof(string), c);
              FLicenseInfo.Desc = (string[])SetArrayLength(FLicenseInfo.Desc, typeof(string), c);
            }
            break;
          case 65:
            // ParseInteger starts at i, just past the 65 tag.
            FLicenseInfo.LicensedUsers = ParseInteger(ref i);
            break;
          default: {
            object[] temp_object_array_0 = { null };
            IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
          }
            break;
        }
      } while (x <= 1);
    }

    public void FetchLicenseMaskInfo() {
      // '4' and '9' have codes 52 and 57, the only two tags accepted below. c counts them, so the
      // loop runs twice.
      ServiceQueryParams = "49";
      InternalServiceQuery();
      int c;
      int i = 0;
      c = 0;
      do {
        c++;
        i++;
        switch (Marshal.ReadByte(OutputBuffer, i - 1)) {
          case 52:
            FLicenseMaskInfo.LicenseMask = ParseInteger(ref i);
            break;
          case 57:
            FLicenseMaskInfo.CapabilityMask = ParseInteger(ref i);
            break;
          default:
            object[] temp_object_array_0 = { null };
            IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
            break;
        }
      } while (c <= 1);
    }

    public void FetchConfigParams() {
      // Requests five items whose character codes, 53, 59, 60, 61 and 58, are the tags handled
      // below. Unlike the other fetches, this loop does not count tags: it runs until it reads a
      // byte 1, so the items may arrive in any order.
      ServiceQueryParams = "5;<=:";
      InternalServiceQuery();
      int c = 0;
      while (Marshal.ReadByte(OutputBuffer, c) != 1) {
        switch (Marshal.ReadByte(OutputBuffer, c)) {
          case 53:
            // The config-file arrays are reset, then ParseConfigFileData appends pairs until it
            // reaches a byte 127.
            FConfigParams.ConfigFileData.ConfigFileKey = null;
            FConfigParams.ConfigFileData.ConfigFileValue = null;
            c++;
            while (Marshal.ReadByte(OutputBuffer, c) != 127) {
              ParseConfigFileData(ref c);
            };
            // Steps over the 127 that closed the pair list.
            if (Marshal.ReadByte(OutputBuffer, c) == 127) {
              c++;
            };
            break;
          case 59:
            // Each location tag is followed by a string; c is moved past the tag before
            // ParseString reads it.
            c++;
            FConfigParams.BaseLocation = ParseString(ref c);
            break;
          case 60:
            c++;
            FConfigParams.LockFileLocation = ParseString(ref c);
            break;
          case 61:
            c++;
            FConfigParams.MessageFileLocation = ParseString(ref c);
            break;
          case 58:
            c++;
            FConfigParams.SecurityDatabaseLocation = ParseString(ref c);
            break;
          default:
            object[] temp_object_array_0 = { null };
            IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
            break;
        }
      };
    }

    public void FetchVersionInfo() {
      // '6', '7' and '8' have codes 54, 55 and 56. Three tags are read: one integer and two
      // strings.
      ServiceQueryParams = "678";
      InternalServiceQuery();
      int c;
      int i = 0;
      c = 0;
      do {
        c++;
        i++;
        switch (Marshal.ReadByte(OutputBuffer, i - 1)) {
          case 54:
            FVersionInfo.ServiceVersion = ParseInteger(ref i);
            break;
          case 55:
            FVersionInfo.ServerVersion = ParseString(ref i);
            break;
          case 56:
            FVersionInfo.ServerImplementation = ParseString(ref i);
            break;
          default:
            object[] temp_object_array_0 = { null };
            IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
            break;
        }
      } while (c <= 2);
    }

    [Browsable(false)]
    public TDatabaseInfo DatabaseInfo { get { return FDatabaseInfo; } }

    [Browsable(false)]
    public TLicenseInfo LicenseInfo { get { return FLicenseInfo; } }

    [Browsable(false)]
    public TLicenseMaskInfo LicenseMaskInfo { get { return FLicenseMaskInfo; } }

    [Browsable(false)]
    public TVersionInfo VersionInfo { get { return FVersionInfo; } }

    [Browsable(false)]
    public TConfigParams ConfigParams { get { return FConfigParams; } }

    [Browsable(true)]
    public TPropertyOptions Options { get { return FOptions; } set { FOptions = value; } }

    /// <summary>
    /// Makes sure the static constructor of the Elrevia.Vcl.Units.IBServices class has run before
    /// this type is used.
    /// </summary>
    static TIBServerProperties() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBServices).TypeHandle);
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class cv : TIBCustomService.bj {

      /// <summary>
      /// Records TIBServerProperties' type handle and sets TIBCustomService.bj.hf as the parent.
      /// </summary>
      public cv() {
        FInstanceTypeHandle = typeof(TIBServerProperties).TypeHandle;
        FClassParent = TIBCustomService.bj.hf;
      }

      /// <summary>
      /// Stores one cv instance in it, then makes sure TIBServerProperties' own static constructor
      /// has run.
      /// </summary>
      static cv() {
        it = new TIBServerProperties.cv();
        RuntimeHelpers.RunClassConstructor(typeof(TIBServerProperties).TypeHandle);
      }

      /// <summary>
      /// Builds a new TIBServerProperties owned by AOwner.
      /// </summary>
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TIBServerProperties(AOwner);
      }
    } // class cv
  } // class TIBServerProperties

  [Elrevia.Delphi.TUnitName("Elrevia.Vcl.IBServices")]
  public partial class TIBControlService : TIBCustomService {
    /// <summary>
    /// Sends query 'C' (code 67), checks that the first reply byte echoes 67, then reads the
    /// integer at offset 1. Only a value of 1 reports the service as running.
    /// </summary>
    internal bool GetIsServiceRunning() {
      bool c;
      int i;
      ServiceQueryParams = "C";
      InternalServiceQuery();
      if (Marshal.ReadByte(OutputBuffer) != 67) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
      };
      i = 1;
      if (ParseInteger(ref i) == 1) {
        c = true;
      }
      else {
        c = false;
      }
      return c;
    }

    protected internal string ServiceStartParams { get { return FStartParams; } set { FStartParams = value; } }

    protected internal virtual void SetServiceStartOptions() {
    }

    /// <summary>
    /// Appends one parameter: the param byte, the length as two bytes in machine byte order, then
    /// the text. Example on a little-endian machine: param 5 with "abc" appends chars 5, 3 and 0,
    /// then abc. A null or empty value appends nothing.
    /// </summary>
    protected internal void ServiceStartAddParam(string Value, int param) {
      ushort LastPos;
      LastPos = (ushort)(Value != null ? Value.Length : 0);
      if (LastPos > 0) {
        FStartParams = FStartParams + ( char )param + ((char)BitConverter.GetBytes(LastPos)[0]) + ((char)BitConverter.GetBytes(LastPos)[1]) + Value;
      }
    }

    /// <summary>
    /// Appends the param byte, then all four bytes of Value in machine byte order. Example on a
    /// little-endian machine: 258 gives 2, 1, 0, 0.
    /// </summary>
    protected internal void ServiceStartAddParam(int Value, int param) {
      FStartParams = FStartParams + ( char )param + ((char)BitConverter.GetBytes(Value)[0]) + ((char)BitConverter.GetBytes(Value)[1]) + ((char)BitConverter.GetBytes(Value)[2]) + ((char)BitConverter.GetBytes(Value)[3]);
    }

    /// <summary>
    /// A start needs at least one parameter already added; otherwise it raises
    /// ibxeStartParamsError.
    /// </summary>
    protected internal void InternalServiceStart() {
      FStartSPBLength = (FStartParams != null ? FStartParams.Length : 0);
      if (FStartSPBLength == 0) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeStartParamsError, temp_object_array_0);
      };
      // Each character becomes one byte (its low byte), so the 0 and high tag and length bytes pass
      // unchanged.
      FStartSPB = Marshal.AllocHGlobal(FStartSPBLength);
      Marshal.Copy(Array.ConvertAll(FStartParams.ToCharArray(), ch => (byte)ch), 0, FStartSPB, FStartSPBLength);
      try {
        // If Call returns a result above 0, DBHandle is cleared and IB.IBDataBaseError raises the
        // error.
        if (Call(FGDSLibrary.isc_service_start(IB.StatusVector(), FHandle, IntPtr.Zero, ( UInt16 )FStartSPBLength, FStartSPB), false) > 0) {
          DBHandle = IntPtr.Zero;
          IB.IBDataBaseError();
        };
      }
      finally {
        // Runs even when the start fails: it frees the unmanaged copy and empties FStartParams, so
        // the next start begins with no parameters.
        Marshal.FreeHGlobal(FStartSPB);
        FStartSPB = IntPtr.Zero;
        FStartSPBLength = 0;
        FStartParams = "";
      }
      // The monitor hook is told only after a start that did not throw.
      IBSQLMonitor.MonitorHook().ServiceStart(this);
    }

    public TIBControlService(System.ComponentModel.Component AOwner)
      : base(AOwner) {
      this.FStartParams = "";
      this.FStartSPB = IntPtr.Zero;
      this.FStartSPBLength = 0;
    }

    /// <summary>
    /// The order matters. CheckActive runs first, then SetServiceStartOptions (empty here, meant
    /// for subclasses) fills FStartParams, then InternalServiceStart sends the parameters and
    /// clears them.
    /// </summary>
    public virtual void ServiceStart() {
      CheckActive();
      SetServiceStartOptions();
      InternalServiceStart();
    }

    [Browsable(false)]
    public bool IsServiceRunning { get { return GetIsServiceRunning(); } }

    static TIBControlService() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBServices).TypeHandle);
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class cw : TIBCustomService.bj {

      /// <summary>
      /// Records TIBControlService's type handle and sets TIBCustomService.bj.hf as the parent.
      /// </summary>
      public cw() {
        FInstanceTypeHandle = typeof(TIBControlService).TypeHandle;
        FClassParent = TIBCustomService.bj.hf;
      }

      /// <summary>
      /// Stores one cw instance in iu, then runs TIBControlService's static constructor.
      /// </summary>
      static cw() {
        iu = new TIBControlService.cw();
        RuntimeHelpers.RunClassConstructor(typeof(TIBControlService).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TIBControlService(AOwner);
      }
    } // class cw
  } // class TIBControlService

  [Elrevia.Delphi.TUnitName("Elrevia.Vcl.IBServices")]
  public partial class TIBControlAndQueryService : TIBControlService {
    /// <summary>
    /// Setting an action also resets Eof, so output can be read again for the new action.
    /// </summary>
    internal void SetAction(int Value) {
      FEof = false;
      FAction = Value;
    }

    protected internal int Action { get { return FAction; } set { SetAction(value); } }

    public TIBControlAndQueryService(System.ComponentModel.Component AOwner)
      : base(AOwner) {
      this.FEof = false;
      this.FAction = 0;
    }

    /// <summary>
    /// Returns an empty string once Eof is set, without querying. A zero Action raises
    /// ibxeActionNotSpecified.
    /// </summary>
    public string GetNextLine() {
      string c;
      bool n = true;
      int x;
      if (FEof == n) {
        c = "";
        return c;
      };
      if (FAction == 0) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeActionNotSpecified, temp_object_array_0);
      };
      // '>' has code 62, which the reply must echo. The reply holds a 2-byte length x at offset 1
      // and the text from offset 3, and a byte 1 must follow the text.
      ServiceQueryParams = ">";
      InternalServiceQuery();
      if (Marshal.ReadByte(OutputBuffer) != 62) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
      };
      x = Marshal.ReadInt16(OutputBuffer, 1);
      if (Marshal.ReadByte(OutputBuffer, 3 + x) != 1) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
      };
      // A zero length means the output has ended: Eof is set, and later calls return an empty
      // string.
      if (x != 0) {
        FEof = false;
      }
      else {
        c = "";
        FEof = true;
        return c;
      };
      // Writes 0 into the byte after the text, then reads x ANSI characters from offset 3.
      // Example: x = 5 reads bytes 3 to 7 and zeroes byte 8.
      Marshal.WriteByte(OutputBuffer, 3 + x, 0);
      c = Marshal.PtrToStringAnsi(IntPtr.Add(OutputBuffer, 3), x);
      return c;
    }

    /// <summary>
    /// Like GetNextLine, but sends '?' (code 63). The byte after the text sets Eof: 2 means more
    /// output follows, and 1 means this chunk is the last one, which is still returned.
    /// </summary>
    public string GetNextChunk() {
      string c;
      bool n = true;
      int x;
      if (FEof == n) {
        c = "";
        return c;
      };
      if (FAction == 0) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeActionNotSpecified, temp_object_array_0);
      };
      ServiceQueryParams = "?";
      InternalServiceQuery();
      if (Marshal.ReadByte(OutputBuffer) != 63) {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
      };
      x = Marshal.ReadInt16(OutputBuffer, 1);
      if (Marshal.ReadByte(OutputBuffer, 3 + x) == 2) {
        FEof = false;
      }
      else if (Marshal.ReadByte(OutputBuffer, 3 + x) == 1) {
        FEof = true;
      }
      else {
        object[] temp_object_array_0 = { null };
        IB.IBError(TIBClientError.ibxeOutputParsingError, temp_object_array_0);
      };
      Marshal.WriteByte(OutputBuffer, 3 + x, 0);
      c = Marshal.PtrToStringAnsi(IntPtr.Add(OutputBuffer, 3), x);
      return c;
    }

    [Browsable(false)]
    public bool Eof { get { return FEof; } }

    /// <summary>
    /// Makes the inherited BufferSize visible in the designer, with a default of 32000.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(32000)]
    public new int BufferSize { get { return base.BufferSize; } [param: In] set { base.BufferSize = value; } }

    static TIBControlAndQueryService() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IBServices).TypeHandle);
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public partial class cx : TIBControlService.cw {

      /// <summary>
      /// Records TIBControlAndQueryService's type handle and sets TIBControlService.cw.iu as the
      /// parent.
      /// </summary>
      public cx() {
        FInstanceTypeHandle = typeof(TIBControlAndQueryService).TypeHandle;
        FClassParent = TIBControlService.cw.iu;
      }

      /// <summary>
      /// Stores one cx instance in iv, then runs TIBControlAndQueryService's static constructor.
      /// </summary>
      static cx() {
        iv = new TIBControlAndQueryService.cx();
        RuntimeHelpers.RunClassConstructor(typeof(TIBControlAndQueryService).TypeHandle);
      }

      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TIBControlAndQueryService(AOwner);
      }
    } // class cx
  } // class TIBControlAndQueryService

} // namespace Elrevia.Vcl
