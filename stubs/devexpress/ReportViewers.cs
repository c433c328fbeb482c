// Stands in for DevExpress XtraReports' web viewers (served by no registry): ASPxWebDocumentViewer and
// ASPxDocumentViewer show the report given to OpenReport or Report. The pages also name the namespaces of the report
// classes and the printing system (DevExpress.XtraReports.UI, DevExpress.XtraPrinting, ...WebDocumentViewer).
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.XtraReports.Web
{
    public class ASPxWebDocumentViewer : WebControl
    {
        /// <summary>Registers the viewer's services once for the application; this viewer needs none.</summary>
        public static void StaticInitialize() { }

        public object Report { get; set; }
        public void OpenReport(object report) => Report = report;

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Report != null) writer.WriteEncodedText(Report.ToString());
        }
    }

    public class ASPxDocumentViewer : ASPxWebDocumentViewer { }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer { }
namespace DevExpress.XtraReports.UI { }
namespace DevExpress.XtraPrinting { }
