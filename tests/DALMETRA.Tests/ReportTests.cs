/*
 * Drives the sheet-picking form by its button captions and check boxes, then passes the form's
 * SelectedSheets to the report generator and reads the written workbook back with EPPlus. Every
 * data set is filled, so the sheet names and their order in the file can only come from the
 * selection. The cell checks tie each input item to a fixed row and column, so they show which
 * value goes to which cell.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALMETRA.weldeVan;
using DALMETRA.weldeVan.PowerQualityReport;
using OfficeOpenXml;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>The power-quality report: sheets picked in ReportSelectionForm, written by PowerQualityReportGenerator.</summary>
    public class ReportTests
    {
        [Fact]
        public void TheTickedSheetsAreWrittenWithTheGivenValues()
        {
            ReportSelectionForm form = new ReportSelectionForm(true);
            form.Show();
            // Single throws when no button or more than one button has the caption, so a renamed
            // or duplicated button fails the test here rather than clicking the wrong control.
            Button Button(string text) => form.Controls.OfType<Button>().Single(b => b.Text == text);

            // The help button opens the standard limits; close it once it shows.
            string help = null;
            // The handler returns false for any form that is not the help dialog. The dialog's
            // first control's text is read before Close, because it must be captured while the
            // dialog still exists.
            using (Ui.Expect(box =>
            {
                if (!(box is SimpleHelpDialog)) return false;
                help = box.Controls[0].Text;
                box.Close();
                return true;
            }))
                Button("More").PerformClick();
            Assert.Contains("Voltage Deviation", help);

            // Clearing first leaves exactly the three boxes ticked below in the selection.
            Button("Unselect All").PerformClick();
            foreach (CheckBox box in form.Controls.OfType<CheckBox>().Where(b => b.Text == "Flicker" || b.Text == "Voltage Deviation" || b.Text == "Harmonic Voltage"))
                box.Checked = true;
            Button("Next").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The expected order differs from the order the Where clause names the boxes, so the
            // form's own fixed order decides it, not the order they were ticked.
            Assert.Equal(new[] { "Voltage Deviation", "Harmonic Voltage", "Flicker" }, form.SelectedSheets);

            // Every sheet has data, so only the selection decides what is written.
            PowerQualityReportGenerator generator = new PowerQualityReportGenerator(
                new ReportBasicInfo { MonitoringLocation = "Substation 7", TestingUnit = "Grid Lab", PTValue = 100 },
                new VoltageDeviationDataItem { MaxA = 4.321, MinC = -2.75, Standard = 7 },
                new FrequencyDeviationDataItem { Max = 0.05 },
                Enumerable.Range(0, 3).Select(i => new VoltageUnbalanceDataItem { Max = 1.1 * i }).ToList(),
                Enumerable.Range(0, 52).Select(i => new HarmonicVoltageDataItem { MaxA = 0.01 * i, Percent95C = 0.02 * i, ConclusionB = "Pass" }).ToList(),
                Enumerable.Range(0, 52).Select(i => new HarmonicCurrentDataItem { MaxA = 0.5 * i }).ToList(),
                Enumerable.Range(0, 6).Select(i => new FlickerDataItem { Max = 0.3 + 0.1 * i, Percent95 = 0.2 + 0.1 * i }).ToList(),
                true);
            // A random folder per run keeps runs apart; the finally block removes it even when an
            // assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string file = Path.Combine(folder, "report.xlsx");
                Assert.True(generator.GenerateReport(file, form.SelectedSheets, false));
                using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
                {
                    ExcelWorksheets sheets = package.Workbook.Worksheets;
                    // Only the three selected sheets are present, in selection order, although
                    // seven data sets were given to the generator.
                    Assert.Equal(new[] { "Voltage Deviation", "Harmonic Voltage", "Flicker" }, sheets.Select(w => w.Name));
                    ExcelWorksheet deviation = sheets["Voltage Deviation"];
                    Assert.Equal("Substation 7", deviation.Cells[4, 3].Text);
                    Assert.Equal(100.0, deviation.Cells[6, 3].GetValue<double>());
                    Assert.Equal(4.321, deviation.Cells[13, 3].GetValue<double>());
                    Assert.Equal(-2.75, deviation.Cells[13, 13].GetValue<double>());
                    Assert.Equal("Grid Lab", deviation.Cells[15, 3].Text);
                    // Harmonic rows: fundamental on 13, H02..H51 on 14..63, THD on 64.
                    ExcelWorksheet harmonic = sheets["Harmonic Voltage"];
                    Assert.Equal("H05", harmonic.Cells[17, 2].Text);
                    // Row = 13 + item index: item 4 (H05) is on row 17, and its MaxA is 0.01 × 4 =
                    // 0.04. Row 64 is item 51, so Percent95C = 0.02 × 51 = 1.02 in column 16. Nine
                    // decimal places absorb floating-point error.
                    Assert.Equal(0.04, harmonic.Cells[17, 3].GetValue<double>(), 9);
                    Assert.Equal(1.02, harmonic.Cells[64, 16].GetValue<double>(), 9);
                    Assert.Equal("Pass", harmonic.Cells[64, 12].Text);
                    // Flicker rows: Pst A, B, C on 12..14, Plt A, B, C on 15..17.
                    Assert.Equal(0.6, sheets["Flicker"].Cells[15, 4].GetValue<double>(), 9);
                    Assert.Equal(0.7, sheets["Flicker"].Cells[17, 10].GetValue<double>(), 9);
                }
            }
            finally
            {
                // Deletes recursively, so the report file inside goes too.
                Directory.Delete(folder, true);
            }
        }
    }
}
