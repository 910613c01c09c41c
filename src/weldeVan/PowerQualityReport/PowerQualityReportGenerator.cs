/*
 * Builds a power-quality Excel workbook with EPPlus from in-memory measurement summaries, one
 * worksheet per selected report type. The constructor stores the data, replaces null inputs with
 * empty objects or lists, and pairs each localized sheet name with the method that draws that
 * sheet. GenerateReport looks up each requested name in that table, adds the sheet, applies base
 * fonts and runs the drawer, then saves the file. Each drawer runs in the same order: a merged
 * title in rows 1–3, the shared basic-info block in rows 4–9, its own data table from row 11, then
 * a footer two rows below the last used row.
 */
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.IO;

namespace DALMETRA.weldeVan.PowerQualityReport
{
    /// <summary>
    /// 电能质量报告生成器
    /// </summary>
    public class PowerQualityReportGenerator
    {
        #region 字段与属性
        /// <summary> 基础信息 </summary>
        private ReportBasicInfo _basicInfo;
        /// <summary> 电压偏差数据 </summary>
        private VoltageDeviationDataItem _voltageDeviationDataItem;
        /// <summary> 频率偏差数据 </summary>
        private FrequencyDeviationDataItem _frequencyDeviationDataItem;
        /// <summary> 电压不平衡度数据 </summary>
        private List<VoltageUnbalanceDataItem> _voltageUnbalanceDataItems;
        /// <summary> 谐波电压数据 </summary>
        private List<HarmonicVoltageDataItem> _harmonicVoltageDataItems;
        /// <summary> 谐波电流数据 </summary>
        private List<HarmonicCurrentDataItem> _harmonicCurrentDataItems;
        /// <summary> 电压波动和闪变数据 </summary>
        private List<FlickerDataItem> _flickerDataItems;
        /// <summary> 语言标记（true=英语，false=中文）</summary>
        public bool _isEnglish { get; private set; } = false;

        /// <summary>
        /// Pairs each localized sheet name with its drawing method. GenerateReport matches
        /// requested names against Item1 with exact string equality. Callers must therefore pass
        /// names built from the same ReportText keys and language flag; for example, they need the
        /// English names when _isEnglish is true.
        /// </summary>
        private readonly Tuple<string, Action<ExcelWorksheet>>[] _sheetConfigs;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化报告生成器（所有参数允许为null，内部自动处理）
        /// </summary>
        public PowerQualityReportGenerator(ReportBasicInfo basicInfo,
                                          VoltageDeviationDataItem voltageDeviationDataItem,
                                          FrequencyDeviationDataItem frequencyDeviationDataItem,
                                          List<VoltageUnbalanceDataItem> voltageUnbalanceDataItem,
                                          List<HarmonicVoltageDataItem> harmonicVoltageDataItem,
                                          List<HarmonicCurrentDataItem> harmonicCurrentDataItem,
                                          List<FlickerDataItem> flickerDataItems,
                                          bool isEnglish)
        {
            // A missing basic-info object still lets every sheet draw its six-row header block.
            // The cells then receive whatever the fields of a new ReportBasicInfo hold.
            _basicInfo = basicInfo ?? new ReportBasicInfo();
            // The two single-row tables read only properties of these objects, so a substituted
            // instance yields a row of default values rather than an error.
            _voltageDeviationDataItem = voltageDeviationDataItem ?? new VoltageDeviationDataItem();
            _frequencyDeviationDataItem = frequencyDeviationDataItem ?? new FrequencyDeviationDataItem();
            // The list-based sheets index fixed positions: voltage unbalance needs at least 3
            // items, harmonic voltage and current 52 each, and flicker 6. An empty substitute list
            // makes that sheet's drawer throw, and GenerateReport catches this, shows the error
            // message and returns false.
            _voltageUnbalanceDataItems = voltageUnbalanceDataItem ?? new List<VoltageUnbalanceDataItem>();
            _harmonicVoltageDataItems = harmonicVoltageDataItem ?? new List<HarmonicVoltageDataItem>();
            _harmonicCurrentDataItems = harmonicCurrentDataItem ?? new List<HarmonicCurrentDataItem>();
            _flickerDataItems = flickerDataItems ?? new List<FlickerDataItem>();
            // Every ReportText.Get call in this class reads this flag, so it fixes the language of
            // sheet names, titles, labels and message boxes for the lifetime of the instance. The
            // setter is private and only the constructor assigns it.
            _isEnglish = isEnglish;

            // This is built after _isEnglish is set because the sheet names are resolved right
            // now. The workbook's sheet order follows the caller's selection, not this array. Each
            // lambda captures this instance, so the drawers read the fields at generation time.
            _sheetConfigs = new[]
            {
                Tuple.Create<string, Action<ExcelWorksheet>>(
                    ReportText.Get("Sheet_VoltageDeviation", _isEnglish),
                    ws => GenerateVoltageDeviationSheet(ws)),
                Tuple.Create<string, Action<ExcelWorksheet>>(
                    ReportText.Get("Sheet_Frequency", _isEnglish),
                    ws => GenerateFrequencyDeviationSheet(ws)),
                Tuple.Create<string, Action<ExcelWorksheet>>(
                    ReportText.Get("Sheet_VoltageUnbalance", _isEnglish),
                    ws => GenerateVoltageUnbalanceSheet(ws)),
                Tuple.Create<string, Action<ExcelWorksheet>>(
                    ReportText.Get("Sheet_HarmonicVoltage", _isEnglish),
                    ws => GenerateHarmonicVoltageSheet(ws)),
                Tuple.Create<string, Action<ExcelWorksheet>>(
                    ReportText.Get("Sheet_HarmonicCurrent", _isEnglish),
                    ws => GenerateHarmonicCurrentSheet(ws)),
                Tuple.Create<string, Action<ExcelWorksheet>>(
                    ReportText.Get("Sheet_Flicker", _isEnglish),
                    ws => GenerateFlickerSheet(ws))
            };
        }
        #endregion

        #region 公共方法：生成报告
        /// <summary>
        /// 生成电能质量报告Excel（支持选择页）
        /// </summary>
        public bool GenerateReport(string filePath, IEnumerable<string> selectedSheetNames, bool showMessage = true)
        {
            // Any exception from lookup, drawing or saving lands in the catch below, so the method
            // reports failure through its return value instead of throwing. A null
            // selectedSheetNames also ends up there.
            try
            {
                // The package lives only in memory until SaveAs. The using block disposes it
                // whether the method returns true or an exception leaves the block.
                using (ExcelPackage package = new ExcelPackage())
                {
                    // Sheets are added in the order the caller lists them. A name listed twice
                    // would be added twice, and EPPlus rejects a duplicate worksheet name with an
                    // exception, which the catch block reports.
                    foreach (string sheetName in selectedSheetNames)
                    {
                        // This is an exact, case-sensitive match against the localized names built
                        // in the constructor. Array.Find returns null when nothing matches.
                        var config = Array.Find(_sheetConfigs, c => c.Item1 == sheetName);
                        // Unknown names are skipped silently, so a selection in the other language
                        // yields a workbook without those sheets rather than an error.
                        if (config == null) continue;

                        ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(sheetName);
                        // Base font and zoom are applied to the whole sheet first, so the drawer's
                        // later per-range settings, such as the bold 14-point title, take
                        // precedence over them.
                        SetBasicStyles(worksheet);
                        // Runs the sheet-specific drawer, which fills the title, basic info, data
                        // table and footer in that order.
                        config.Item2(worksheet);
                    }

                    // The path is used only here, after every selected sheet is drawn. A path that
                    // cannot be written therefore fails at this point and is reported through the
                    // catch block.
                    FileInfo fileInfo = new FileInfo(filePath);
                    package.SaveAs(fileInfo);
                    // showMessage suppresses only the success dialog; the failure dialog below is
                    // shown in every case.
                    if (showMessage)
                    {
                        // The localized Msg_ReportGenerated text is used as a composite format
                        // string, with the file path supplied as argument {0}.
                        System.Windows.Forms.MessageBox.Show(
                            string.Format(ReportText.Get("Msg_ReportGenerated", _isEnglish), filePath),
                            ReportText.Get("Button_Finish", _isEnglish),
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    // This returns from inside the using block; the package is still disposed
                    // before control leaves the method.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // This is shown regardless of showMessage, with the exception's message inserted
                // into the localized format string. Callers that pass showMessage false still get
                // a modal dialog on failure.
                System.Windows.Forms.MessageBox.Show(
                    string.Format(ReportText.Get("Msg_GenerateFailed", _isEnglish), ex.Message),
                    ReportText.Get("Title_Error", _isEnglish),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                // The exception is not rethrown; callers learn of the failure only through this
                // value and the dialog.
                return false;
            }
        }
        #endregion

        #region 工作表生成方法
        /// <summary>
        /// 生成报告第一行标题（水平+垂直居中）
        /// </summary>
        private void GenerateMainTitle(ExcelWorksheet worksheet, string title)
        {
            // The title width is chosen by comparing the title text with the two localized
            // harmonic titles, so it relies on the caller passing exactly those ReportText
            // strings. Harmonic tables use 18 columns: two label columns, three phases of five
            // columns each, and one limit column. The other tables use 15.
            bool isWideTable = (title.Equals(ReportText.Get("ReportTitle_HarmonicVoltage", _isEnglish)) ||
                              title.Equals(ReportText.Get("ReportTitle_HarmonicCurrent", _isEnglish)));
            if (isWideTable)
            {
                worksheet.Cells[1, 1].Value = title;
                // Rows 1–3 across columns 1–18 form one merged cell, matching the width of the
                // harmonic tables and their widened basic-info block.
                worksheet.Cells[1, 1, 3, 18].Merge = true;
            }
            else
            {
                worksheet.Cells[1, 1].Value = title;
                // Rows 1–3 across columns 1–15 form one merged cell, the width shared by the four
                // narrower tables.
                worksheet.Cells[1, 1, 3, 15].Merge = true;
            }

            // Only the top-left cell is styled, because a merged area displays that cell's value
            // and format.
            var titleRange = worksheet.Cells[1, 1];
            titleRange.Style.Font.Bold = true;
            titleRange.Style.Font.Size = 14;
            titleRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            titleRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
        }

        /// <summary>
        /// 生成基础信息表格
        /// </summary>
        private void GenerateBasicInfoTable(ExcelWorksheet worksheet, int fillCount)
        {
            int startRow = 4;

            // Each of the six rows uses the same four-part layout: a label in columns 1–2, a value
            // in 3..6+fillCount, a second label in 7+fillCount..8+fillCount, and a second value in
            // 9+fillCount..15+fillCount. With fillCount 3, the value spans 3–9, the label 10–11
            // and the value 12–18.
            worksheet.Cells[startRow, 1, startRow, 2].Merge = true;
            worksheet.Cells[startRow, 1].Value = ReportText.Get("Field_MonitoringLocation", _isEnglish);
            worksheet.Cells[startRow, 1].Style.Font.Bold = true;

            // fillCount widens only the two value areas; the second label always stays two columns
            // wide.
            worksheet.Cells[startRow, 3, startRow, 6 + fillCount].Merge = true;
            // The field is written as it is. For a substituted ReportBasicInfo, the cell shows
            // that type's default value.
            worksheet.Cells[startRow, 3].Value = _basicInfo.MonitoringLocation;

            worksheet.Cells[startRow, 7 + fillCount, startRow, 8 + fillCount].Merge = true;
            worksheet.Cells[startRow, 7 + fillCount].Value = ReportText.Get("Field_MonitoringTime", _isEnglish);
            worksheet.Cells[startRow, 7 + fillCount].Style.Font.Bold = true;

            worksheet.Cells[startRow, 9 + fillCount, startRow, 15 + fillCount].Merge = true;
            worksheet.Cells[startRow, 9 + fillCount].Value = _basicInfo.MonitoringTime;
            // Borders are set on every cell up to the right edge, 15 + fillCount, so each merged
            // block shows a full outline.
            for (int col = 1; col <= 15 + fillCount; col++)
                SetCellBorder(worksheet, startRow, col);

            // The second row holds the monitoring line and voltage level, with the same column
            // arithmetic as row 4.
            int secondRow = startRow + 1;
            worksheet.Cells[secondRow, 1, secondRow, 2].Merge = true;
            worksheet.Cells[secondRow, 1].Value = ReportText.Get("Field_MonitoringLine", _isEnglish);
            worksheet.Cells[secondRow, 1].Style.Font.Bold = true;

            worksheet.Cells[secondRow, 3, secondRow, 6 + fillCount].Merge = true;
            worksheet.Cells[secondRow, 3].Value = _basicInfo.MonitoringLine;

            worksheet.Cells[secondRow, 7 + fillCount, secondRow, 8 + fillCount].Merge = true;
            worksheet.Cells[secondRow, 7 + fillCount].Value = ReportText.Get("Field_VoltageLevel", _isEnglish);
            worksheet.Cells[secondRow, 7 + fillCount].Style.Font.Bold = true;

            worksheet.Cells[secondRow, 9 + fillCount, secondRow, 15 + fillCount].Merge = true;
            worksheet.Cells[secondRow, 9 + fillCount].Value = _basicInfo.VoltageLevel;
            for (int col = 1; col <= 15 + fillCount; col++)
                SetCellBorder(worksheet, secondRow, col);

            int thirdRow = secondRow + 1;
            worksheet.Cells[thirdRow, 1, thirdRow, 2].Merge = true;
            worksheet.Cells[thirdRow, 1].Value = ReportText.Get("Field_PT_Ratio", _isEnglish);
            worksheet.Cells[thirdRow, 1].Style.Font.Bold = true;

            worksheet.Cells[thirdRow, 3, thirdRow, 6 + fillCount].Merge = true;
            // The PT value, the CT value and the nominal voltage are the only basic-info values
            // given explicit left alignment.
            worksheet.Cells[thirdRow, 3].Value = _basicInfo.PTValue;
            worksheet.Cells[thirdRow, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;

            worksheet.Cells[thirdRow, 7 + fillCount, thirdRow, 8 + fillCount].Merge = true;
            worksheet.Cells[thirdRow, 7 + fillCount].Value = ReportText.Get("Field_CT_Ratio", _isEnglish);
            worksheet.Cells[thirdRow, 7 + fillCount].Style.Font.Bold = true;

            worksheet.Cells[thirdRow, 9 + fillCount, thirdRow, 15 + fillCount].Merge = true;
            worksheet.Cells[thirdRow, 9 + fillCount].Value = _basicInfo.CTValue;
            worksheet.Cells[thirdRow, 9 + fillCount].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
            for (int col = 1; col <= 15 + fillCount; col++)
                SetCellBorder(worksheet, thirdRow, col);

            // The fourth row holds the two short-circuit capacity fields.
            int forthRow = thirdRow + 1;
            worksheet.Cells[forthRow, 1, forthRow, 2].Merge = true;
            worksheet.Cells[forthRow, 1].Value = ReportText.Get("Field_BaseShortCircuitCapacity", _isEnglish);
            worksheet.Cells[forthRow, 1].Style.Font.Bold = true;

            worksheet.Cells[forthRow, 3, forthRow, 6 + fillCount].Merge = true;
            worksheet.Cells[forthRow, 3].Value = _basicInfo.BaseShortCircuitCapacity;

            worksheet.Cells[forthRow, 7 + fillCount, forthRow, 8 + fillCount].Merge = true;
            worksheet.Cells[forthRow, 7 + fillCount].Value = ReportText.Get("Field_MinShortCircuitCapacity", _isEnglish);
            worksheet.Cells[forthRow, 7 + fillCount].Style.Font.Bold = true;

            worksheet.Cells[forthRow, 9 + fillCount, forthRow, 15 + fillCount].Merge = true;
            worksheet.Cells[forthRow, 9 + fillCount].Value = _basicInfo.MinShortCircuitCapacity;
            for (int col = 1; col <= 15 + fillCount; col++)
                SetCellBorder(worksheet, forthRow, col);

            // The fifth row holds the agreed and supply capacities, using the same layout.
            int fifthRow = forthRow + 1;
            worksheet.Cells[fifthRow, 1, fifthRow, 2].Merge = true;
            worksheet.Cells[fifthRow, 1].Value = ReportText.Get("Field_UserAgreedCapacity", _isEnglish);
            worksheet.Cells[fifthRow, 1].Style.Font.Bold = true;

            worksheet.Cells[fifthRow, 3, fifthRow, 6 + fillCount].Merge = true;
            worksheet.Cells[fifthRow, 3].Value = _basicInfo.UserAgreementCapacity;

            worksheet.Cells[fifthRow, 7 + fillCount, fifthRow, 8 + fillCount].Merge = true;
            worksheet.Cells[fifthRow, 7 + fillCount].Value = ReportText.Get("Field_SupplyCapacity", _isEnglish);
            worksheet.Cells[fifthRow, 7 + fillCount].Style.Font.Bold = true;

            worksheet.Cells[fifthRow, 9 + fillCount, fifthRow, 15 + fillCount].Merge = true;
            worksheet.Cells[fifthRow, 9 + fillCount].Value = _basicInfo.PowerSupplyCapacity;
            for (int col = 1; col <= 15 + fillCount; col++)
                SetCellBorder(worksheet, fifthRow, col);

            // The sixth and last row is row 9, which leaves row 10 empty before the data tables
            // begin at row 11.
            int sixthRow = fifthRow + 1;
            worksheet.Cells[sixthRow, 1, sixthRow, 2].Merge = true;
            worksheet.Cells[sixthRow, 1].Value = ReportText.Get("Field_NominalVoltage", _isEnglish);
            worksheet.Cells[sixthRow, 1].Style.Font.Bold = true;

            worksheet.Cells[sixthRow, 3, sixthRow, 6 + fillCount].Merge = true;
            worksheet.Cells[sixthRow, 3].Value = _basicInfo.NominalVoltage;
            worksheet.Cells[sixthRow, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;

            worksheet.Cells[sixthRow, 7 + fillCount, sixthRow, 8 + fillCount].Merge = true;
            worksheet.Cells[sixthRow, 7 + fillCount].Value = ReportText.Get("Field_WorkingConditio", _isEnglish);
            worksheet.Cells[sixthRow, 7 + fillCount].Style.Font.Bold = true;

            worksheet.Cells[sixthRow, 9 + fillCount, sixthRow, 15 + fillCount].Merge = true;
            worksheet.Cells[sixthRow, 9 + fillCount].Value = _basicInfo.WorkingCondition;
            for (int col = 1; col <= 15 + fillCount; col++)
                SetCellBorder(worksheet, sixthRow, col);
        }

        /// <summary>
        /// 生成电压偏差数据表格
        /// </summary>
        private void GenerateVoltageDeviationDataTable(ExcelWorksheet worksheet)
        {
            // Row 10 is left empty as a spacer below the basic-info block. The two header rows are
            // 11 and 12, and the single data row is 13.
            int dataTableHeadStartRow = 10;

            int typeHeadStartRow = dataTableHeadStartRow + 1;
            int headRow = typeHeadStartRow + 1;
            // The Parameter label is merged over both header rows in columns 1–2, so the phase
            // groups and their sub-headers sit beside it.
            worksheet.Cells[typeHeadStartRow, 1, headRow, 2].Merge = true;
            worksheet.Cells[typeHeadStartRow, 1].Value = ReportText.Get("Label_Parameter", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            // Each phase gets four columns: A in 3–6, B in 7–10 and C in 11–14. Each group is
            // split below into max, average, min and conclusion.
            worksheet.Cells[typeHeadStartRow, 3, typeHeadStartRow, 6].Merge = true;
            worksheet.Cells[typeHeadStartRow, 3].Value = ReportText.Get("Phase_A", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 3].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            worksheet.Cells[typeHeadStartRow, 7, typeHeadStartRow, 10].Merge = true;
            worksheet.Cells[typeHeadStartRow, 7].Value = ReportText.Get("Phase_B", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 7].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 7].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            worksheet.Cells[typeHeadStartRow, 11, typeHeadStartRow, 14].Merge = true;
            worksheet.Cells[typeHeadStartRow, 11].Value = ReportText.Get("Phase_C", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 11].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 11].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            // Column 15 spans both header rows and holds one limit shared by all three phases.
            worksheet.Cells[typeHeadStartRow, 15, headRow, 15].Merge = true;
            worksheet.Cells[typeHeadStartRow, 15].Value = ReportText.Get("Label_StandardLimit", _isEnglish) + "(±)";

            // The Max, Average, Min, Conclusion cycle repeats every four columns, and column c
            // belongs to phase (c − 3) / 4. For example, column 9 gives 6 / 4 = 1, which is phase
            // B.
            int startPhyHeadRow = headRow;
            worksheet.Cells[startPhyHeadRow, 3].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 4].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 5].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 6].Value = ReportText.Get("Label_Conclusion", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 7].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 8].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 9].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 10].Value = ReportText.Get("Label_Conclusion", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 11].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 12].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 13].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[startPhyHeadRow, 14].Value = ReportText.Get("Label_Conclusion", _isEnglish);

            // Styling and borders are applied to the whole header block, rows 11–12 by columns
            // 1–15, after all header text is placed.
            var headerRange = worksheet.Cells[typeHeadStartRow, 1, startPhyHeadRow, 15];
            headerRange.Style.Font.Bold = true;
            headerRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            headerRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            SetRangeBorder(headerRange);

            int dataRow = startPhyHeadRow + 1;
            worksheet.Cells[dataRow, 1, dataRow, 2].Merge = true;
            // The row label takes the merged columns 1–2, matching the merged Parameter header
            // above it.
            worksheet.Cells[dataRow, 1].Value = ReportText.Get("Label_VoltageDeviationPercent", _isEnglish);
            worksheet.Cells[dataRow, 1].Style.Font.Bold = true;
            worksheet.Cells[dataRow, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[dataRow, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            // Each property is written as is, so every cell keeps whatever type the property
            // holds.
            worksheet.Cells[dataRow, 3].Value = _voltageDeviationDataItem.MaxA;
            worksheet.Cells[dataRow, 4].Value = _voltageDeviationDataItem.AvgA;
            worksheet.Cells[dataRow, 5].Value = _voltageDeviationDataItem.MinA;
            worksheet.Cells[dataRow, 6].Value = _voltageDeviationDataItem.ConclusionA;
            worksheet.Cells[dataRow, 7].Value = _voltageDeviationDataItem.MaxB;
            worksheet.Cells[dataRow, 8].Value = _voltageDeviationDataItem.AvgB;
            worksheet.Cells[dataRow, 9].Value = _voltageDeviationDataItem.MinB;
            worksheet.Cells[dataRow, 10].Value = _voltageDeviationDataItem.ConclusionB;
            worksheet.Cells[dataRow, 11].Value = _voltageDeviationDataItem.MaxC;
            worksheet.Cells[dataRow, 12].Value = _voltageDeviationDataItem.AvgC;
            worksheet.Cells[dataRow, 13].Value = _voltageDeviationDataItem.MinC;
            worksheet.Cells[dataRow, 14].Value = _voltageDeviationDataItem.ConclusionC;
            worksheet.Cells[dataRow, 15].Value = _voltageDeviationDataItem.Standard;
            // The three-decimal format covers columns 3–14, conclusions included. An Excel number
            // format changes only how numeric values display, so text values are shown unchanged.
            for (int col = 3; col <= 14; col++)
            {
                worksheet.Cells[dataRow, col].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                worksheet.Cells[dataRow, col].Style.Numberformat.Format = "0.000";
            }
            // The limit in column 15 uses two decimals, so 7 is shown as 7.00.
            worksheet.Cells[dataRow, 15].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[dataRow, 15].Style.Numberformat.Format = "0.00";
            // This four-argument overload borders columns 1–15 of the data row as one range.
            SetCellBorder(worksheet, dataRow, 1, 15);
        }

        /// <summary>
        /// 生成频率偏差数据表格
        /// </summary>
        private void GenerateFrequencyDeviationDataTable(ExcelWorksheet worksheet)
        {
            // This table has a single header row, row 11, and a single data row, row 12; row 10
            // stays blank.
            int dataTableHeadStartRow = 10;

            int typeHeadStartRow = dataTableHeadStartRow + 1;
            int phyHeadRow = typeHeadStartRow + 1;
            // Each header and value takes a two-column merge, except the conclusion, which takes
            // three. The layout across 15 columns is 1–2, 3–4, 5–6, 7–8, 9–10, 11–12 and 13–15.
            worksheet.Cells[typeHeadStartRow, 1, typeHeadStartRow, 2].Merge = true;
            worksheet.Cells[typeHeadStartRow, 1].Value = ReportText.Get("Label_Parameter", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 3, typeHeadStartRow, 4].Merge = true;
            worksheet.Cells[typeHeadStartRow, 3].Value = ReportText.Get("Label_Max", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 5, typeHeadStartRow, 6].Merge = true;
            worksheet.Cells[typeHeadStartRow, 5].Value = ReportText.Get("Label_Average", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 7, typeHeadStartRow, 8].Merge = true;
            worksheet.Cells[typeHeadStartRow, 7].Value = ReportText.Get("Label_Min", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 9, typeHeadStartRow, 10].Merge = true;
            worksheet.Cells[typeHeadStartRow, 9].Value = ReportText.Get("Label_95Percentile", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 11, typeHeadStartRow, 12].Merge = true;
            worksheet.Cells[typeHeadStartRow, 11].Value = ReportText.Get("Label_StandardLimit", _isEnglish) + "(±)";

            worksheet.Cells[typeHeadStartRow, 13, typeHeadStartRow, 15].Merge = true;
            worksheet.Cells[typeHeadStartRow, 13].Value = ReportText.Get("Label_Conclusion", _isEnglish);

            // Header styling covers only row 11, because this table has no sub-header row.
            var headerRange = worksheet.Cells[typeHeadStartRow, 1, typeHeadStartRow, 15];
            headerRange.Style.Font.Bold = true;
            headerRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            headerRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            SetRangeBorder(headerRange);

            // The data row reuses the second header index; with no sub-header, row 12 holds the
            // values.
            int dataRow = phyHeadRow;
            worksheet.Cells[dataRow, 1, dataRow, 2].Merge = true;
            worksheet.Cells[dataRow, 1].Value = ReportText.Get("Label_FrequencyHz", _isEnglish);
            worksheet.Cells[dataRow, 1].Style.Font.Bold = true;
            worksheet.Cells[dataRow, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[dataRow, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            worksheet.Cells[dataRow, 3, dataRow, 4].Merge = true;
            // Each value sits in the top-left cell of its merge, so it lines up under the header
            // pair above it.
            worksheet.Cells[dataRow, 3].Value = _frequencyDeviationDataItem.Max;
            worksheet.Cells[dataRow, 5, dataRow, 6].Merge = true;
            worksheet.Cells[dataRow, 5].Value = _frequencyDeviationDataItem.Avg;
            worksheet.Cells[dataRow, 7, dataRow, 8].Merge = true;
            worksheet.Cells[dataRow, 7].Value = _frequencyDeviationDataItem.Min;
            worksheet.Cells[dataRow, 9, dataRow, 10].Merge = true;
            worksheet.Cells[dataRow, 9].Value = _frequencyDeviationDataItem.Percent95;
            worksheet.Cells[dataRow, 11, dataRow, 12].Merge = true;
            worksheet.Cells[dataRow, 11].Value = _frequencyDeviationDataItem.Standard;
            worksheet.Cells[dataRow, 13, dataRow, 15].Merge = true;
            worksheet.Cells[dataRow, 13].Value = _frequencyDeviationDataItem.Conclusion;
            // Every column from 2 onward is centered and given two decimals. Column 2 lies under
            // the merged row label, whose displayed format comes from column 1.
            for (int col = 2; col <= 15; col++)
            {
                worksheet.Cells[dataRow, col].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                worksheet.Cells[dataRow, col].Style.Numberformat.Format = "0.00";
            }
            SetCellBorder(worksheet, dataRow, 1, 15);
        }

        /// <summary>
        /// 生成电压不平衡度数据表格
        /// </summary>
        private void GenerateVoltageUnbalanceDataTable(ExcelWorksheet worksheet)
        {
            // This table has header row 11 and three data rows, 12–14.
            int dataTableHeadStartRow = 10;

            int typeHeadStartRow = dataTableHeadStartRow + 1;
            int phyHeadRow = typeHeadStartRow + 1;
            // The Parameter label is three columns wide here (1–3), so the six value groups take
            // two columns each, from 4 to 15.
            worksheet.Cells[typeHeadStartRow, 1, typeHeadStartRow, 3].Merge = true;
            worksheet.Cells[typeHeadStartRow, 1].Value = ReportText.Get("Label_Parameter", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 4, typeHeadStartRow, 5].Merge = true;
            worksheet.Cells[typeHeadStartRow, 4].Value = ReportText.Get("Label_Max", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 6, typeHeadStartRow, 7].Merge = true;
            worksheet.Cells[typeHeadStartRow, 6].Value = ReportText.Get("Label_Average", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 8, typeHeadStartRow, 9].Merge = true;
            worksheet.Cells[typeHeadStartRow, 8].Value = ReportText.Get("Label_Min", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 10, typeHeadStartRow, 11].Merge = true;
            worksheet.Cells[typeHeadStartRow, 10].Value = ReportText.Get("Label_95Percentile", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 12, typeHeadStartRow, 13].Merge = true;
            worksheet.Cells[typeHeadStartRow, 12].Value = ReportText.Get("Label_StandardLimit", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 14, typeHeadStartRow, 15].Merge = true;
            worksheet.Cells[typeHeadStartRow, 14].Value = ReportText.Get("Label_Conclusion", _isEnglish);

            var headerRange = worksheet.Cells[typeHeadStartRow, 1, typeHeadStartRow, 15];
            headerRange.Style.Font.Bold = true;
            headerRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            headerRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            SetRangeBorder(headerRange);

            // Row 12 is labelled with Label_VoltageUnbalancePercent, row 13 with
            // Label_UnbalanceExceed2Pct_30min, and row 14 with Label_UnbalanceExceed2Pct_Daily.
            int dataRow = phyHeadRow;
            worksheet.Cells[dataRow, 1, dataRow, 3].Merge = true;
            worksheet.Cells[dataRow, 1].Value = ReportText.Get("Label_VoltageUnbalancePercent", _isEnglish);
            worksheet.Cells[dataRow, 1].Style.Font.Bold = true;
            worksheet.Cells[dataRow, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

            // The label rows are offsets from dataRow, so moving the table only requires changing
            // dataTableHeadStartRow.
            worksheet.Cells[dataRow + 1, 1, dataRow + 1, 3].Merge = true;
            worksheet.Cells[dataRow + 1, 1].Value = ReportText.Get("Label_UnbalanceExceed2Pct_30min", _isEnglish);
            worksheet.Cells[dataRow + 1, 1].Style.Font.Bold = true;
            worksheet.Cells[dataRow + 1, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

            worksheet.Cells[dataRow + 2, 1, dataRow + 2, 3].Merge = true;
            worksheet.Cells[dataRow + 2, 1].Value = ReportText.Get("Label_UnbalanceExceed2Pct_Daily", _isEnglish);
            worksheet.Cells[dataRow + 2, 1].Style.Font.Bold = true;
            worksheet.Cells[dataRow + 2, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

            // List item i fills row 12 + i, so items 0, 1 and 2 must follow the order of the three
            // row labels. Items beyond the third are ignored, and fewer than three make the
            // indexer throw.
            for (int i = 0; i < 3; i++)
            {
                worksheet.Cells[dataRow + i, 4, dataRow + i, 5].Merge = true;
                worksheet.Cells[dataRow + i, 4].Value = _voltageUnbalanceDataItems[i].Max;
                worksheet.Cells[dataRow + i, 6, dataRow + i, 7].Merge = true;
                worksheet.Cells[dataRow + i, 6].Value = _voltageUnbalanceDataItems[i].Avg;
                worksheet.Cells[dataRow + i, 8, dataRow + i, 9].Merge = true;
                worksheet.Cells[dataRow + i, 8].Value = _voltageUnbalanceDataItems[i].Min;
                worksheet.Cells[dataRow + i, 10, dataRow + i, 11].Merge = true;
                worksheet.Cells[dataRow + i, 10].Value = _voltageUnbalanceDataItems[i].Percent95;
                worksheet.Cells[dataRow + i, 12, dataRow + i, 13].Merge = true;
                worksheet.Cells[dataRow + i, 12].Value = _voltageUnbalanceDataItems[i].Standard;
                worksheet.Cells[dataRow + i, 14, dataRow + i, 15].Merge = true;
                worksheet.Cells[dataRow + i, 14].Value = _voltageUnbalanceDataItems[i].Conclusion;
                // Two decimals are applied to every value column, but only numeric values are
                // displayed differently.
                for (int col = 2; col <= 15; col++)
                {
                    worksheet.Cells[dataRow + i, col].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    worksheet.Cells[dataRow + i, col].Style.Numberformat.Format = "0.00";
                }
                SetCellBorder(worksheet, dataRow + i, 1, 15);
            }
        }

        /// <summary>
        /// 生成谐波电压数据表格
        /// </summary>
        private void GenerateHarmonicVoltageDataTable(ExcelWorksheet worksheet)
        {
            // Header rows are 11–12, followed by 52 data rows, 13–64: the fundamental, harmonic
            // orders 2 to 51, and total distortion.
            int dataTableHeadStartRow = 10;

            int typeHeadStartRow = dataTableHeadStartRow + 1;
            int phyHeadRow = typeHeadStartRow + 1;
            // The Parameter label spans both header rows and columns 1–2.
            worksheet.Cells[typeHeadStartRow, 1, phyHeadRow, 2].Merge = true;
            worksheet.Cells[typeHeadStartRow, 1].Value = ReportText.Get("Label_Parameter", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            // Each phase gets five columns: A in 3–7, B in 8–12 and C in 13–17. Each group is
            // split into max, average, min, 95th percentile and conclusion.
            worksheet.Cells[typeHeadStartRow, 3, typeHeadStartRow, 7].Merge = true;
            worksheet.Cells[typeHeadStartRow, 3].Value = ReportText.Get("Phase_A", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 3].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            worksheet.Cells[typeHeadStartRow, 8, typeHeadStartRow, 12].Merge = true;
            worksheet.Cells[typeHeadStartRow, 8].Value = ReportText.Get("Phase_B", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 8].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 8].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            worksheet.Cells[typeHeadStartRow, 13, typeHeadStartRow, 17].Merge = true;
            worksheet.Cells[typeHeadStartRow, 13].Value = ReportText.Get("Phase_C", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 13].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 13].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            // Column 18 holds one limit per row, shared by the three phases, and spans both header
            // rows; typeHeadStartRow + 1 equals phyHeadRow.
            worksheet.Cells[typeHeadStartRow, 18, typeHeadStartRow + 1, 18].Merge = true;
            worksheet.Cells[typeHeadStartRow, 18].Value = ReportText.Get("Label_StandardLimit", _isEnglish);

            // The cycle repeats every five columns, and column c is phase (c − 3) / 5, slot (c −
            // 3) mod 5. For example, column 11 gives 8 / 5 = 1 (phase B) and 8 mod 5 = 3 (95th
            // percentile).
            int physicalHeader = phyHeadRow;
            worksheet.Cells[physicalHeader, 3].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[physicalHeader, 4].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[physicalHeader, 5].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[physicalHeader, 6].Value = ReportText.Get("Label_95Percentile", _isEnglish);
            worksheet.Cells[physicalHeader, 7].Value = ReportText.Get("Label_Conclusion", _isEnglish);
            worksheet.Cells[physicalHeader, 8].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[physicalHeader, 9].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[physicalHeader, 10].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[physicalHeader, 11].Value = ReportText.Get("Label_95Percentile", _isEnglish);
            worksheet.Cells[physicalHeader, 12].Value = ReportText.Get("Label_Conclusion", _isEnglish);
            worksheet.Cells[physicalHeader, 13].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[physicalHeader, 14].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[physicalHeader, 15].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[physicalHeader, 16].Value = ReportText.Get("Label_95Percentile", _isEnglish);
            worksheet.Cells[physicalHeader, 17].Value = ReportText.Get("Label_Conclusion", _isEnglish);

            // Header styling and borders cover the full block of two rows by 18 columns.
            var headerStyleRange = worksheet.Cells[typeHeadStartRow, 1, physicalHeader, 18];
            headerStyleRange.Style.Font.Bold = true;
            headerStyleRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            headerStyleRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            SetRangeBorder(headerStyleRange);

            // Row 13 holds the fundamental, which the data loop fills from list item 0.
            int dataStartRow = physicalHeader + 1;
            worksheet.Cells[dataStartRow, 1, dataStartRow, 2].Merge = true;
            worksheet.Cells[dataStartRow, 1].Value = ReportText.Get("Label_FundamentalVoltage_kV", _isEnglish);

            // Column 1 of rows 14–63 is one tall merged cell, and column 2 carries the order label
            // for each row.
            worksheet.Cells[dataStartRow + 1, 1, dataStartRow + 50, 1].Merge = true;
            worksheet.Cells[dataStartRow + 1, 1].Value = ReportText.Get("Label_HarmonicVoltageHR_2to51", _isEnglish);
            // A 90-degree rotation makes the label run vertically inside the narrow 50-row merged
            // column.
            worksheet.Cells[dataStartRow + 1, 1].Style.TextRotation = 90;
            // The loop variable is a row number, and the order is row − dataStartRow + 1. Row 14
            // gives 14 − 13 + 1 = 2, shown as "H02"; row 63 gives 51, shown as "H51". The D2
            // format pads single digits with a zero.
            for (int harmonicOrder = dataStartRow + 1; harmonicOrder <= dataStartRow + 50; harmonicOrder++)
            {
                string hStr = string.Format("H{0:D2}", harmonicOrder - dataStartRow + 1);
                worksheet.Cells[harmonicOrder, 2].Value = hStr;
            }

            // Row 64, right after the 50 harmonic rows, holds total distortion and takes list item
            // 51.
            worksheet.Cells[dataStartRow + 51, 1, dataStartRow + 51, 2].Merge = true;
            worksheet.Cells[dataStartRow + 51, 1].Value = ReportText.Get("Label_VoltageTHD", _isEnglish);

            // Bold, centered styling is applied to all parameter cells in columns 1–2 for rows
            // 13–64.
            var dataParaRange = worksheet.Cells[dataStartRow, 1, dataStartRow + 51, 2];
            dataParaRange.Style.Font.Bold = true;
            dataParaRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            dataParaRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            // Item i goes to row 13 + i: item 0 is the fundamental, items 1–50 are orders 2–51,
            // and item 51 is total distortion. The list therefore needs at least 52 items in that
            // order; extra items are ignored.
            for (int i = 0; i < 52; i++)
            {
                worksheet.Cells[dataStartRow + i, 3].Value = _harmonicVoltageDataItems[i].MaxA;
                worksheet.Cells[dataStartRow + i, 4].Value = _harmonicVoltageDataItems[i].AvgA;
                worksheet.Cells[dataStartRow + i, 5].Value = _harmonicVoltageDataItems[i].MinA;
                worksheet.Cells[dataStartRow + i, 6].Value = _harmonicVoltageDataItems[i].Percent95A;
                worksheet.Cells[dataStartRow + i, 7].Value = _harmonicVoltageDataItems[i].ConclusionA;
                worksheet.Cells[dataStartRow + i, 8].Value = _harmonicVoltageDataItems[i].MaxB;
                worksheet.Cells[dataStartRow + i, 9].Value = _harmonicVoltageDataItems[i].AvgB;
                worksheet.Cells[dataStartRow + i, 10].Value = _harmonicVoltageDataItems[i].MinB;
                worksheet.Cells[dataStartRow + i, 11].Value = _harmonicVoltageDataItems[i].Percent95B;
                worksheet.Cells[dataStartRow + i, 12].Value = _harmonicVoltageDataItems[i].ConclusionB;
                worksheet.Cells[dataStartRow + i, 13].Value = _harmonicVoltageDataItems[i].MaxC;
                worksheet.Cells[dataStartRow + i, 14].Value = _harmonicVoltageDataItems[i].AvgC;
                worksheet.Cells[dataStartRow + i, 15].Value = _harmonicVoltageDataItems[i].MinC;
                worksheet.Cells[dataStartRow + i, 16].Value = _harmonicVoltageDataItems[i].Percent95C;
                worksheet.Cells[dataStartRow + i, 17].Value = _harmonicVoltageDataItems[i].ConclusionC;
                worksheet.Cells[dataStartRow + i, 18].Value = _harmonicVoltageDataItems[i].Standard;
                // All 16 value columns get three decimals. The footer later lands at row 66, two
                // rows below the last data row, 64.
                for (int col = 3; col <= 18; col++)
                {
                    worksheet.Cells[dataStartRow + i, col].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    worksheet.Cells[dataStartRow + i, col].Style.Numberformat.Format = "0.000";
                }
                SetCellBorder(worksheet, dataStartRow + i, 1, 18);
            }
        }

        /// <summary>
        /// 生成谐波电流数据表格
        /// </summary>
        private void GenerateHarmonicCurrentDataTable(ExcelWorksheet worksheet)
        {
            // This uses the same geometry as the harmonic voltage table: header rows 11–12, data
            // rows 13–64 and 18 columns. Only the label keys and the source list differ.
            int dataTableHeadStartRow = 10;

            int typeHeadStartRow = dataTableHeadStartRow + 1;
            int phyHeadRow = typeHeadStartRow + 1;
            // The Parameter label spans both header rows in columns 1–2, as in the voltage
            // version.
            worksheet.Cells[typeHeadStartRow, 1, phyHeadRow, 2].Merge = true;
            worksheet.Cells[typeHeadStartRow, 1].Value = ReportText.Get("Label_Parameter", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 1].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            worksheet.Cells[typeHeadStartRow, 3, typeHeadStartRow, 7].Merge = true;
            worksheet.Cells[typeHeadStartRow, 3].Value = ReportText.Get("Phase_A", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 3].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 3].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            worksheet.Cells[typeHeadStartRow, 8, typeHeadStartRow, 12].Merge = true;
            worksheet.Cells[typeHeadStartRow, 8].Value = ReportText.Get("Phase_B", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 8].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 8].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            worksheet.Cells[typeHeadStartRow, 13, typeHeadStartRow, 17].Merge = true;
            worksheet.Cells[typeHeadStartRow, 13].Value = ReportText.Get("Phase_C", _isEnglish);
            worksheet.Cells[typeHeadStartRow, 13].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            worksheet.Cells[typeHeadStartRow, 13].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            worksheet.Cells[typeHeadStartRow, 18, typeHeadStartRow + 1, 18].Merge = true;
            worksheet.Cells[typeHeadStartRow, 18].Value = ReportText.Get("Label_StandardLimit", _isEnglish);

            int physicalHeader = phyHeadRow;
            worksheet.Cells[physicalHeader, 3].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[physicalHeader, 4].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[physicalHeader, 5].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[physicalHeader, 6].Value = ReportText.Get("Label_95Percentile", _isEnglish);
            worksheet.Cells[physicalHeader, 7].Value = ReportText.Get("Label_Conclusion", _isEnglish);
            worksheet.Cells[physicalHeader, 8].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[physicalHeader, 9].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[physicalHeader, 10].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[physicalHeader, 11].Value = ReportText.Get("Label_95Percentile", _isEnglish);
            worksheet.Cells[physicalHeader, 12].Value = ReportText.Get("Label_Conclusion", _isEnglish);
            worksheet.Cells[physicalHeader, 13].Value = ReportText.Get("Label_Max", _isEnglish);
            worksheet.Cells[physicalHeader, 14].Value = ReportText.Get("Label_Average", _isEnglish);
            worksheet.Cells[physicalHeader, 15].Value = ReportText.Get("Label_Min", _isEnglish);
            worksheet.Cells[physicalHeader, 16].Value = ReportText.Get("Label_95Percentile", _isEnglish);
            worksheet.Cells[physicalHeader, 17].Value = ReportText.Get("Label_Conclusion", _isEnglish);

            var headerStyleRange = worksheet.Cells[typeHeadStartRow, 1, physicalHeader, 18];
            headerStyleRange.Style.Font.Bold = true;
            headerStyleRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            headerStyleRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            SetRangeBorder(headerStyleRange);

            int dataStartRow = physicalHeader + 1;
            worksheet.Cells[dataStartRow, 1, dataStartRow, 2].Merge = true;
            worksheet.Cells[dataStartRow, 1].Value = ReportText.Get("Label_FundamentalCurrent_A", _isEnglish);

            // The vertical merged label spans rows 14–63, one row per harmonic order from 2 to 51.
            worksheet.Cells[dataStartRow + 1, 1, dataStartRow + 50, 1].Merge = true;
            worksheet.Cells[dataStartRow + 1, 1].Value = ReportText.Get("Label_HarmonicCurrent_2to51", _isEnglish);
            worksheet.Cells[dataStartRow + 1, 1].Style.TextRotation = 90;
            // The order labels are derived as in the voltage table: row 14 becomes "H02" and row
            // 63 becomes "H51".
            for (int harmonicOrder = dataStartRow + 1; harmonicOrder <= dataStartRow + 50; harmonicOrder++)
            {
                string hStr = string.Format("H{0:D2}", harmonicOrder - dataStartRow + 1);
                worksheet.Cells[harmonicOrder, 2].Value = hStr;
            }

            // Row 64 holds total current distortion, list item 51.
            worksheet.Cells[dataStartRow + 51, 1, dataStartRow + 51, 2].Merge = true;
            worksheet.Cells[dataStartRow + 51, 1].Value = ReportText.Get("Label_CurrentTHD", _isEnglish);

            var dataParaRange = worksheet.Cells[dataStartRow, 1, dataStartRow + 51, 2];
            dataParaRange.Style.Font.Bold = true;
            dataParaRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            dataParaRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            // The list needs at least 52 items: item 0 is the fundamental current, items 1–50 are
            // orders 2–51, and item 51 is total distortion.
            for (int i = 0; i < 52; i++)
            {
                worksheet.Cells[dataStartRow + i, 3].Value = _harmonicCurrentDataItems[i].MaxA;
                worksheet.Cells[dataStartRow + i, 4].Value = _harmonicCurrentDataItems[i].AvgA;
                worksheet.Cells[dataStartRow + i, 5].Value = _harmonicCurrentDataItems[i].MinA;
                worksheet.Cells[dataStartRow + i, 6].Value = _harmonicCurrentDataItems[i].Percent95A;
                worksheet.Cells[dataStartRow + i, 7].Value = _harmonicCurrentDataItems[i].ConclusionA;
                worksheet.Cells[dataStartRow + i, 8].Value = _harmonicCurrentDataItems[i].MaxB;
                worksheet.Cells[dataStartRow + i, 9].Value = _harmonicCurrentDataItems[i].AvgB;
                worksheet.Cells[dataStartRow + i, 10].Value = _harmonicCurrentDataItems[i].MinB;
                worksheet.Cells[dataStartRow + i, 11].Value = _harmonicCurrentDataItems[i].Percent95B;
                worksheet.Cells[dataStartRow + i, 12].Value = _harmonicCurrentDataItems[i].ConclusionB;
                worksheet.Cells[dataStartRow + i, 13].Value = _harmonicCurrentDataItems[i].MaxC;
                worksheet.Cells[dataStartRow + i, 14].Value = _harmonicCurrentDataItems[i].AvgC;
                worksheet.Cells[dataStartRow + i, 15].Value = _harmonicCurrentDataItems[i].MinC;
                worksheet.Cells[dataStartRow + i, 16].Value = _harmonicCurrentDataItems[i].Percent95C;
                worksheet.Cells[dataStartRow + i, 17].Value = _harmonicCurrentDataItems[i].ConclusionC;
                worksheet.Cells[dataStartRow + i, 18].Value = _harmonicCurrentDataItems[i].Standard;
                // Three decimals are applied to columns 3–18, the same as the voltage table.
                for (int col = 3; col <= 18; col++)
                {
                    worksheet.Cells[dataStartRow + i, col].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    worksheet.Cells[dataStartRow + i, col].Style.Numberformat.Format = "0.000";
                }
                SetCellBorder(worksheet, dataStartRow + i, 1, 18);
            }
        }

        /// <summary>
        /// 生成电压波动和闪变数据表格
        /// </summary>
        private void GenerateFlickerDataTable(ExcelWorksheet worksheet)
        {
            // This table has header row 11 and six data rows, 12–17, with the same column split as
            // the unbalance table: three label columns, then six groups of two.
            int dataTableHeadStartRow = 10;

            int typeHeadStartRow = dataTableHeadStartRow + 1;
            int phyHeadRow = typeHeadStartRow + 1;
            // The Parameter label spans columns 1–3 because the row labels below use column 1 for
            // the group and columns 2–3 for the phase.
            worksheet.Cells[typeHeadStartRow, 1, typeHeadStartRow, 3].Merge = true;
            worksheet.Cells[typeHeadStartRow, 1].Value = ReportText.Get("Label_Parameter", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 4, typeHeadStartRow, 5].Merge = true;
            worksheet.Cells[typeHeadStartRow, 4].Value = ReportText.Get("Label_Max", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 6, typeHeadStartRow, 7].Merge = true;
            worksheet.Cells[typeHeadStartRow, 6].Value = ReportText.Get("Label_Average", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 8, typeHeadStartRow, 9].Merge = true;
            worksheet.Cells[typeHeadStartRow, 8].Value = ReportText.Get("Label_Min", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 10, typeHeadStartRow, 11].Merge = true;
            worksheet.Cells[typeHeadStartRow, 10].Value = ReportText.Get("Label_95Percentile", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 12, typeHeadStartRow, 13].Merge = true;
            worksheet.Cells[typeHeadStartRow, 12].Value = ReportText.Get("Label_StandardLimit", _isEnglish);

            worksheet.Cells[typeHeadStartRow, 14, typeHeadStartRow, 15].Merge = true;
            worksheet.Cells[typeHeadStartRow, 14].Value = ReportText.Get("Label_Conclusion", _isEnglish);

            var headerStyleRange = worksheet.Cells[typeHeadStartRow, 1, typeHeadStartRow, 15];
            headerStyleRange.Style.Font.Bold = true;
            headerStyleRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            headerStyleRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            SetRangeBorder(headerStyleRange);

            int dataStartRow = phyHeadRow;
            // Column 1 groups the rows in threes: rows 12–14 carry the short-term label and rows
            // 15–17 the long-term label.
            worksheet.Cells[dataStartRow, 1, dataStartRow + 2, 1].Merge = true;
            worksheet.Cells[dataStartRow, 1].Value = ReportText.Get("Label_ShortTermFlicker", _isEnglish);

            // The second group starts at dataStartRow + 3, directly below the three short-term
            // phase rows.
            worksheet.Cells[dataStartRow + 3, 1, dataStartRow + 5, 1].Merge = true;
            worksheet.Cells[dataStartRow + 3, 1].Value = ReportText.Get("Label_LongTermFlicker", _isEnglish);

            // Columns 2–3 name the phase within each group, so the A, B, C sequence appears twice.
            worksheet.Cells[dataStartRow, 2, dataStartRow, 3].Merge = true;
            worksheet.Cells[dataStartRow, 2].Value = ReportText.Get("Phase_A", _isEnglish);

            worksheet.Cells[dataStartRow + 1, 2, dataStartRow + 1, 3].Merge = true;
            worksheet.Cells[dataStartRow + 1, 2].Value = ReportText.Get("Phase_B", _isEnglish);

            worksheet.Cells[dataStartRow + 2, 2, dataStartRow + 2, 3].Merge = true;
            worksheet.Cells[dataStartRow + 2, 2].Value = ReportText.Get("Phase_C", _isEnglish);

            worksheet.Cells[dataStartRow + 3, 2, dataStartRow + 3, 3].Merge = true;
            worksheet.Cells[dataStartRow + 3, 2].Value = ReportText.Get("Phase_A", _isEnglish);

            worksheet.Cells[dataStartRow + 4, 2, dataStartRow + 4, 3].Merge = true;
            worksheet.Cells[dataStartRow + 4, 2].Value = ReportText.Get("Phase_B", _isEnglish);

            worksheet.Cells[dataStartRow + 5, 2, dataStartRow + 5, 3].Merge = true;
            worksheet.Cells[dataStartRow + 5, 2].Value = ReportText.Get("Phase_C", _isEnglish);

            // Bold, centering and borders cover the label cells in columns 1–2. Column 3 of each
            // phase merge is bordered later by the row loop.
            var paraRange = worksheet.Cells[dataStartRow, 1, dataStartRow + 5, 2];
            paraRange.Style.Font.Bold = true;
            paraRange.Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            paraRange.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
            SetRangeBorder(paraRange);

            // Item i fills row 12 + i. Items 0–2 are short-term A, B and C, and items 3–5 are
            // long-term A, B and C, so the list needs at least six items in that order.
            for (int i = 0; i < 6; i++)
            {
                worksheet.Cells[dataStartRow + i, 4, dataStartRow + i, 5].Merge = true;
                worksheet.Cells[dataStartRow + i, 4].Value = _flickerDataItems[i].Max;
                worksheet.Cells[dataStartRow + i, 6, dataStartRow + i, 7].Merge = true;
                worksheet.Cells[dataStartRow + i, 6].Value = _flickerDataItems[i].Avg;
                worksheet.Cells[dataStartRow + i, 8, dataStartRow + i, 9].Merge = true;
                worksheet.Cells[dataStartRow + i, 8].Value = _flickerDataItems[i].Min;
                worksheet.Cells[dataStartRow + i, 10, dataStartRow + i, 11].Merge = true;
                worksheet.Cells[dataStartRow + i, 10].Value = _flickerDataItems[i].Percent95;
                worksheet.Cells[dataStartRow + i, 12, dataStartRow + i, 13].Merge = true;
                worksheet.Cells[dataStartRow + i, 12].Value = _flickerDataItems[i].Standard;
                worksheet.Cells[dataStartRow + i, 14, dataStartRow + i, 15].Merge = true;
                worksheet.Cells[dataStartRow + i, 14].Value = _flickerDataItems[i].Conclusion;
                // The column loop from 2 to 15 overlaps the phase labels in columns 2–3. The
                // two-decimal format affects only numeric values.
                for (int col = 2; col <= 15; col++)
                {
                    worksheet.Cells[dataStartRow + i, col].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    worksheet.Cells[dataStartRow + i, col].Style.Numberformat.Format = "0.00";
                }
                SetCellBorder(worksheet, dataStartRow + i, 1, 15);
            }
        }

        /// <summary>
        /// 生成报告底部结尾信息
        /// </summary>
        private void GenerateFooterInfo(ExcelWorksheet worksheet)
        {
            // Dimension.End.Row is the last used row, so the footer follows whichever table was
            // drawn. It lands at row 14 for frequency, 15 for voltage deviation, 16 for unbalance,
            // 19 for flicker and 66 for the harmonic sheets. The footer must be drawn last for
            // this reason.
            int lastRow = worksheet.Dimension.End.Row;
            // Adding two leaves one blank row between the table and the footer.
            int auditRow = lastRow + 2;
            worksheet.Cells[auditRow, 1, auditRow, 2].Merge = true;
            worksheet.Cells[auditRow, 1].Value = ReportText.Get("Field_TestingOrganization", _isEnglish);
            worksheet.Cells[auditRow, 1].Style.Font.Bold = true;

            // When TestingUnit is null or empty, only the label is written and no value merge is
            // made.
            if (!string.IsNullOrEmpty(_basicInfo.TestingUnit))
            {
                // The value always spans columns 3–15, including on the 18-column harmonic sheets.
                worksheet.Cells[auditRow, 3, auditRow, 15].Merge = true;
                worksheet.Cells[auditRow, 3].Value = _basicInfo.TestingUnit;
            }
        }

        /// <summary>
        /// 设置工作表基础样式
        /// </summary>
        private void SetBasicStyles(ExcelWorksheet worksheet)
        {
            // This applies to every cell through worksheet.Cells, so it must run before drawing;
            // GenerateReport calls it once per sheet.
            worksheet.Cells.Style.Font.Name = "等线";
            worksheet.Cells.Style.Font.Size = 8;
            // The zoom is a percentage: the sheet opens at 130 percent.
            worksheet.View.ZoomScale = 130;
        }

        /// <summary>
        /// 为单个单元格添加边框
        /// </summary>
        private void SetCellBorder(ExcelWorksheet worksheet, int row, int col)
        {
            // The basic-info block uses this overload, which borders one column at a time.
            var cell = worksheet.Cells[row, col];
            cell.Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            cell.Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            cell.Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            cell.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
        }

        /// <summary>
        /// 为单行指定列范围添加边框
        /// </summary>
        private void SetCellBorder(ExcelWorksheet worksheet, int row, int startCol, int endCol)
        {
            // The row and column span is turned into a range and passed to SetRangeBorder. For
            // example, (row 13, 1, 15) borders A13:O13.
            var range = worksheet.Cells[row, startCol, row, endCol];
            SetRangeBorder(range);
        }

        /// <summary>
        /// 为单元格区域添加边框
        /// </summary>
        private void SetRangeBorder(ExcelRange range)
        {
            // Thin top, left, right and bottom borders are first set on the range as a whole.
            range.Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            range.Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            range.Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            range.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            // Every cell, including those covered by a merge, then gets all four thin edges
            // individually, so inner grid lines are drawn as well as the outer edge.
            foreach (var cell in range)
            {
                cell.Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                cell.Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                cell.Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                cell.Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            }
        }

        /// <summary>
        /// The voltage deviation sheet uses the 15-column layout, so basic info gets fillCount 0.
        /// The order is title, basic info, table, footer, and the footer must come last because it
        /// measures the used rows.
        /// </summary>
        private void GenerateVoltageDeviationSheet(ExcelWorksheet worksheet)
        {
            GenerateMainTitle(worksheet, ReportText.Get("ReportTitle_VoltageDeviation", _isEnglish));
            GenerateBasicInfoTable(worksheet, 0);
            GenerateVoltageDeviationDataTable(worksheet);
            GenerateFooterInfo(worksheet);
        }

        /// <summary>
        /// The frequency sheet uses the 15-column layout, with a one-row header and one data row
        /// before the footer at row 14.
        /// </summary>
        private void GenerateFrequencyDeviationSheet(ExcelWorksheet worksheet)
        {
            GenerateMainTitle(worksheet, ReportText.Get("ReportTitle_Frequency", _isEnglish));
            GenerateBasicInfoTable(worksheet, 0);
            GenerateFrequencyDeviationDataTable(worksheet);
            GenerateFooterInfo(worksheet);
        }

        /// <summary>
        /// The unbalance sheet uses the 15-column layout, with three data rows, so the footer lands
        /// at row 16.
        /// </summary>
        private void GenerateVoltageUnbalanceSheet(ExcelWorksheet worksheet)
        {
            GenerateMainTitle(worksheet, ReportText.Get("ReportTitle_Unbalance", _isEnglish));
            GenerateBasicInfoTable(worksheet, 0);
            GenerateVoltageUnbalanceDataTable(worksheet);
            GenerateFooterInfo(worksheet);
        }

        /// <summary>
        /// Harmonic sheets pass fillCount 3 so the basic-info block widens from 15 to 18 columns.
        /// This matches the title width chosen in GenerateMainTitle and the 18-column table.
        /// </summary>
        private void GenerateHarmonicVoltageSheet(ExcelWorksheet worksheet)
        {
            GenerateMainTitle(worksheet, ReportText.Get("ReportTitle_HarmonicVoltage", _isEnglish));
            GenerateBasicInfoTable(worksheet, 3);
            GenerateHarmonicVoltageDataTable(worksheet);
            GenerateFooterInfo(worksheet);
        }

        /// <summary>
        /// The widths match the harmonic voltage sheet. The title must come from
        /// ReportTitle_HarmonicCurrent for GenerateMainTitle to choose the 18-column merge.
        /// </summary>
        private void GenerateHarmonicCurrentSheet(ExcelWorksheet worksheet)
        {
            GenerateMainTitle(worksheet, ReportText.Get("ReportTitle_HarmonicCurrent", _isEnglish));
            GenerateBasicInfoTable(worksheet, 3);
            GenerateHarmonicCurrentDataTable(worksheet);
            GenerateFooterInfo(worksheet);
        }

        /// <summary>
        /// The flicker sheet uses the 15-column layout, with six data rows, so the footer lands at
        /// row 19.
        /// </summary>
        private void GenerateFlickerSheet(ExcelWorksheet worksheet)
        {
            GenerateMainTitle(worksheet, ReportText.Get("ReportTitle_Flicker", _isEnglish));
            GenerateBasicInfoTable(worksheet, 0);
            GenerateFlickerDataTable(worksheet);
            GenerateFooterInfo(worksheet);
        }
        #endregion
    }
}
