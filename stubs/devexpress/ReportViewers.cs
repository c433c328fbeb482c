// Stands in for DevExpress XtraReports (served by no registry): the report base XtraReport, whose document a report
// class draws as HTML (CreateDocument), and the web viewers ASPxWebDocumentViewer and ASPxDocumentViewer, which show
// the document of the report given to OpenReport or Report. The pages also name the namespaces of the printing system
// (DevExpress.XtraPrinting, ...WebDocumentViewer).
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
            if (Report is DevExpress.XtraReports.UI.XtraReport report) writer.Write(report.Documento ?? report.CreateDocumentHtml());
        }
    }

    public class ASPxDocumentViewer : ASPxWebDocumentViewer { }
}

namespace DevExpress.XtraReports.Web.WebDocumentViewer { }
namespace DevExpress.XtraReports.UI
{
    /// <summary>A report: CreateDocument draws its document (Draw, written by each report) once.</summary>
    public abstract class XtraReport : System.ComponentModel.Component
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        internal string Documento { get; private set; }

        public void CreateDocument() => Documento = CreateDocumentHtml();

        internal string CreateDocumentHtml()
        {
            var text = new System.IO.StringWriter();
            using (var writer = new HtmlTextWriter(text)) Draw(writer);
            return text.ToString();
        }

        protected abstract void Draw(HtmlTextWriter writer);
    }
}
namespace DevExpress.XtraPrinting { }
