/*
 * Opens one database connection and shares it. Connection creates it through the data link named
 * by FLinkType, applies the chosen TRaveDBAuth settings, opens it and caches it in FConnection.
 * Close, Dispose and AfterReport close and drop it, so the next Connection call opens a fresh one.
 * DatabaseClassInfo's CreateInstance builds a TRaveDatabase for a given owner.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Vcl;
using Taldara.Rave.Units;

namespace Taldara.Rave
{
    /// <summary>
    /// A database of the project: a connection through the data link named by LinkType, opened with
    /// the AuthDesign settings while a designer is attached (unless RvDatabase.GAuthRunOverride) and
    /// with AuthRun otherwise. Driver data views run their queries over it.
    /// </summary>
    [TUnitName("Taldara.Rave.RvDatabase")]
    public partial class TRaveDatabase : TRaveDataObject
    {
        [CLSCompliant(false)]
        public class DatabaseClassInfo : TRaveDataObject.DataObjectFactory
        {
            public static readonly DatabaseClassInfo xm = new DatabaseClassInfo();

            public DatabaseClassInfo()
            {
                FInstanceTypeHandle = typeof(TRaveDatabase).TypeHandle;
                FClassParent = TRaveDataObject.DataObjectFactory.dataObjectPrototype;
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TRaveDatabase(AOwner);
            }
        }

        protected internal string FLinkType = "";
        protected internal TRaveDBAuth FAuthDesign;
        protected internal TRaveDBAuth FAuthRun;
        /// <summary>
        /// Null until Connection opens it, and null again after Close.
        /// </summary>
        protected internal TDataConnection FConnection;

        public TRaveDatabase(Component AOwner)
            : base(AOwner)
        {
            FAuthDesign = new TRaveDBAuth();
            FAuthRun = new TRaveDBAuth();
        }

        public override void Dispose()
        {
            // Disposed_ keeps a repeated Dispose from closing again, while base.Dispose still runs
            // each time.
            if (!Disposed_)
            {
                Close();
            }
            base.Dispose();
        }

        /// <summary>The open connection; the first call opens it through the data link.</summary>
        public TDataConnection Connection()
        {
            if (FConnection == null)
            {
                // The static data links are added the first time a connection is asked for while
                // GDataLinks is still null.
                if (RvDataLink.GDataLinks == null)
                {
                    RvDataLink.AddStaticDataLinks();
                }
                TDataConnection Conn = RvDataLink.GDataLinks.CreateConnection(FLinkType);
                // If no link matches FLinkType and RaveError returns, null comes back with nothing
                // cached, and the driver view's OpenResultSet then leaves its result set closed.
                if (Conn == null)
                {
                    RvDefine.RaveError(RpDefine.Trans("Data link not found: ") + FLinkType);
                    return null;
                }
                // Example: a designer attached with GAuthRunOverride false gives AuthDesign; the
                // override set, or no designer, gives AuthRun.
                TRaveDBAuth Auth = RvClass.CurrentDesigner != null && !RvDatabase.GAuthRunOverride ? FAuthDesign : FAuthRun;
                Conn.DataSource = Auth.Datasource;
                Conn.Options = Auth.Options;
                Conn.UserName = Auth.Username;
                Conn.Password = Auth.Password;
                Conn.Open();
                // The connection is cached only after Open returns, so an exception from Open
                // leaves FConnection null.
                FConnection = Conn;
            }
            return FConnection;
        }

        /// <summary>Closes and frees the connection, if open.</summary>
        public void Close()
        {
            if (FConnection != null)
            {
                FConnection.Close();
                FConnection.Dispose();
                FConnection = null;
            }
        }

        protected internal override void AfterReport()
        {
            // The connection lasts one report run, so the next report's first Connection call
            // opens it again and picks the auth settings anew.
            Close();
            base.AfterReport();
        }

        public string LinkType
        {
            get { return FLinkType; }
            set { FLinkType = value; }
        }

        public TRaveDBAuth AuthDesign
        {
            get { return FAuthDesign; }
            // The value is handed to Assign on the instance made in the constructor instead of
            // being stored, so FAuthDesign keeps the same object.
            set { FAuthDesign.Assign(value); }
        }

        public TRaveDBAuth AuthRun
        {
            get { return FAuthRun; }
            set { FAuthRun.Assign(value); }
        }
    }
}
