/*
 * Checks RaveExample's data job. Run passes a renderer, a temporary file and the item and price
 * arrays to Program.DataReport, then returns the file text and deletes the file. The tests cover
 * row order and the total in text and PDF output, an empty data set, and a MaxRows cap.
 */
using System;
using System.IO;
using System.Text;
using RaveExample;
using Taldara.Rave;
using Xunit;

namespace Tests.Rave
{
    /// <summary>The data job: a data band iterating a TClientDataSet through TRvDataSetConnection, with a sum below it.</summary>
    public class DataBandTests
    {
        /// <summary>
        /// With the default MaxRows of 0, all three items print, as PrintsARowPerRecordAndTheTotal
        /// shows.
        /// </summary>
        static string Run(TRPRender Render, string Extension, string[] Items, double[] Prices, int MaxRows = 0)
        {
            string FileName = Path.Combine(Path.GetTempPath(), "rave-data-" + Guid.NewGuid().ToString("N") + Extension);
            try
            {
                Program.DataReport(Render, FileName, Items, Prices, MaxRows);
                return File.ReadAllText(FileName, Encoding.GetEncoding(1252));
            }
            finally
            {
                File.Delete(FileName);
            }
        }

        /// <summary>
        /// The prices sum to 12.5 + 20.0 + 7.25 = 39.75, the total the first test expects.
        /// </summary>
        static readonly string[] Items = { "Widget", "Gadget", "Sprocket" };
        static readonly double[] Prices = { 12.5, 20.0, 7.25 };

        [Fact]
        public void PrintsARowPerRecordAndTheTotal()
        {
            string Text = Run(new TRvRenderText(null), ".txt", Items, Prices);
            // Positions must rise from Widget through Gadget and Sprocket to the total line.
            int Widget = Text.IndexOf("Widget"), Gadget = Text.IndexOf("Gadget"), Sprocket = Text.IndexOf("Sprocket"), Total = Text.IndexOf("Total 39.75");
            Assert.True(Widget >= 0 && Widget < Gadget && Gadget < Sprocket && Sprocket < Total, Text);
            Assert.Contains("7.25", Text);

            TRvRenderPDF Pdf = new TRvRenderPDF(null);
            Pdf.UseCompression = false;
            // The same report through the PDF renderer, uncompressed so the strings appear as
            // literal text.
            string PdfText = Run(Pdf, ".pdf", Items, Prices);
            foreach (string Word in new[] { "(Widget)", "(Gadget)", "(Sprocket)", "(Total 39.75)" })
                Assert.Contains(Word, PdfText);
        }

        [Fact]
        public void EmptyDataSetPrintsNoRowsAndTheFooterIsSkipped()
        {
            // With no records, neither rows nor the footer holding the total are printed.
            string Text = Run(new TRvRenderText(null), ".txt", new string[0], new double[0]);
            Assert.DoesNotContain("Widget", Text);
            Assert.DoesNotContain("Total", Text);
        }

        [Fact]
        public void MaxRowsStopsTheBandAndTheTotalCountsOnlyPrintedRows()
        {
            // MaxRows 2 prints Widget and Gadget only, so the total is 12.5 + 20.0 = 32.50.
            string Text = Run(new TRvRenderText(null), ".txt", Items, Prices, 2);
            Assert.Contains("Gadget", Text);
            Assert.DoesNotContain("Sprocket", Text);
            Assert.Contains("Total 32.50", Text);
        }
    }
}
