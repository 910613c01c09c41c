/*
 * Turns fixed text keys into Chinese or English display strings for the power-quality report
 * screens, the Excel sheet headers and the written explanations of the standard limits. Get picks
 * one of two static dictionaries by a flag, with Chinese as the default, and looks the key up
 * there. A key missing from the chosen table comes back as the key in square brackets. Both tables
 * are filled once, when the class is first used, and nothing in this code changes them afterwards.
 */
using System.Collections.Generic;

namespace DALMETRA.weldeVan
{
    /// <summary>
    /// Holds no per-call state, so any number of callers can ask for text in either language from
    /// the same two tables.
    /// </summary>
    public static class ReportText
    {
        /// <summary>
        /// Returns the string stored under key in the Chinese table, or in the English one when
        /// isEnglish is true; a caller that leaves out the flag always gets Chinese. Placeholders
        /// such as {0} in "Msg_GenerateFailed" or "Field_HarmonicCurrentStandard" come back
        /// unfilled, so the caller must put the value in itself. A null key is not handled here:
        /// Dictionary.TryGetValue throws ArgumentNullException for it.
        /// </summary>
        public static string Get(string key, bool isEnglish = false)
        {
            // The flag picks the table before the lookup, so a key that exists only in the other
            // language's table is treated as missing rather than borrowed across. For example, a
            // key found only in Zh returns "[key]" when isEnglish is true.
            var dict = isEnglish ? En : Zh;
            // Keys are matched with the dictionary's default ordinal, case-sensitive comparison,
            // so they must be spelled character for character, e.g. "Field_WorkingConditio"
            // exactly as stored. Get("Button_Next", true) yields "Next", Get("Button_Next") yields
            // "下一步", and Get("button_next") yields "[button_next]". The bracketed fallback never
            // throws, so a misspelled key shows up in the screen or sheet text instead of failing.
            return dict.TryGetValue(key, out var value) ? value : $"[{key}]";
        }

        /// <summary>
        /// Chinese strings, also used whenever isEnglish is false. The collection initializer calls
        /// Add for each pair, so a repeated key throws ArgumentException while the class is being
        /// initialised, and every later use of ReportText then fails with
        /// TypeInitializationException. The @-prefixed entries are verbatim literals: each line
        /// break and the leading spaces of the following source lines become part of the text, so
        /// re-indenting this code changes what the report shows. "Std_Flicker_Content" ends with a
        /// line break followed by spaces. "Msg_ReportGenerated" is an ordinary literal, so its \n
        /// is a real newline placed before the {0} path.
        /// </summary>
        static readonly Dictionary<string, string> Zh = new Dictionary<string, string>()
        {
            // ReportCustomizationForm
            { "Sheet_VoltageDeviation", "供电电压偏差" },
            { "Sheet_Frequency", "频率偏差" },
            { "Sheet_VoltageUnbalance", "电压不平衡度" },
            { "Sheet_HarmonicVoltage", "谐波电压" },
            { "Sheet_HarmonicCurrent", "谐波电流" },
            { "Sheet_Flicker", "闪变" },
            { "Prompt_SelectReportContent", "请选择要生成的报告内容" },
            { "Button_Next", "下一步" },
            { "Button_Cancel", "取消" },
            { "Button_More", "更多" },
            { "Prompt_SelectAtLeastOne", "请至少选择一项报告内容。" },
            { "Title_Prompt", "提示" },
            { "Section_StandardLimits", "电能质量标准限值说明" },
            { "Std_VoltageDeviation_Title", "1. 电压偏差" },
            { "Std_VoltageDeviation_Content", @"根据 GB/T 12325-2008《电能质量 供电电压偏差》：
                • 35kV及以上供电电压正、负偏差绝对值之和不超过标称电压的10%。
                注：如供电电压上下偏差同号（均为正或负）时，按较大的偏差绝对值作为衡量依据。
                • 20kV及以下三相供电电压偏差为标称电压的±7%。
                • 220V单相供电电压偏差为标称电压的+7%，-10%。" },
            { "Std_HarmonicVoltage_Title", "2. 谐波电压" },
            { "Std_HarmonicVoltage_Content", @"根据 GB/T 14549-1993《电能质量 公用电网谐波》：
                共用电网谐波电压（相电压）限值如下：" },
            { "Std_HV_Header_Voltage", "电网标称电压(kV)" },
            { "Std_HV_Header_THD", "电压总谐波畸变率(%)" },
            { "Std_HV_Header_OddHR", "奇次含有率(%)" },
            { "Std_HV_Header_EvenHR", "偶次含有率(%)" },
            { "Std_HarmonicCurrent_Title", "3. 谐波电流" },
            { "Std_HarmonicCurrent_Content", @"根据 GB/T 14549-1993《电能质量 公用电网谐波》：
                公共连接点的全部用户向该点注入的谐波电流分量（方均根值）不应超过下表规定的允许值。
                当公共连接点处的最小短路容量不同于基准短路容量时，表中的谐波电流允许值需按附录B换算。" },
            { "Std_HC_Header_StdVoltage", "标准电压(kV)" },
            { "Std_HC_Header_ShortCircuitCapacity", "基准短路容量(MVA)" },
            { "Std_VoltageUnbalance_Title", "4. 电压不平衡度" },
            { "Std_VoltageUnbalance_Content", @"根据 GB/T 15543-2008：
                • 电网正常运行时，负序电压不平衡不超过2%，短时不得超过4%；
                • 接于公共连接点的每个用户引起该点负序电压不平衡度允许值一般为1.3%，短时不超过2.6%。" },
            { "Std_Flicker_Title", "5. 闪变" },
            { "Std_Flicker_Content", @"根据 GB/T 12326-2008：
                电力系统公共连接点，在系统正常运行的较小方式下，以一周(168h)为测量周期，所有长时间闪变值都应满足：
                " },
            { "Std_Flicker_Header_VoltageLevel", "电压等级" },
            { "Std_Flicker_Header_LongTermLimit", "长时间闪变限值" },
            { "Std_Frequency_Title", "6. 频率" },
            { "Std_Frequency_Content", @"根据 GB/T 15945-2008：
                • 电力系统正常运作条件下频率偏差限制为±0.2Hz；
                • 当系统容量较小时，偏差限制可以放宽到±0.5Hz。" },

            { "Section_BasicInfo", "报告基本信息" },
            { "Field_MonitoringLocation", "监测地点" },
            { "Field_MonitoringTime", "监测时间" },
            { "Field_MonitoringLine", "监测线路" },
            { "Field_VoltageLevel", "电压等级 (V)" },
            { "Field_PT_Ratio", "PT 变比" },
            { "Field_CT_Ratio", "CT 变比" },
            { "Field_BaseShortCircuitCapacity", "基准短路容量 (MVA)" },
            { "Field_MinShortCircuitCapacity", "最小短路容量 (MVA)" },
            { "Field_UserAgreedCapacity", "用户协议容量 (MVA)" },
            { "Field_SupplyCapacity", "供电容量 (MVA)" },
            { "Field_TestingOrganization", "检测单位" },
            { "Field_NominalVoltage", "标称电压 (V)" },
            { "Field_WorkingConditio", "工况" },
            { "Button_Confirm", "确认" },
            { "Error_InvalidPT_CT_Voltage", "PT、CT 或标称电压格式不正确，请输入有效数字。" },

            // ReportForm
            { "Msg_ReportGenerated", "报告已生成至：\n{0}" },
            { "Button_Finish", "完成" },
            { "Msg_GenerateFailed", "生成报告失败：{0}" },
            { "Title_Error", "错误" },

            // Excel Headers & Content
            { "Label_Parameter", "参数" },
            { "Label_Max", "最大" },
            { "Label_Average", "平均" },
            { "Label_Min", "最小" },
            { "Label_Upper95Percentile", "上侧95%值" },
            { "Label_Lower95Percentile", "下侧95%值" },
            { "Label_95Percentile", "95%值" },
            { "Label_StandardLimit", "标准值" },
            { "Label_Conclusion", "结论" },
            { "Label_VoltageUnbalancePercent", "三相电压不平衡度(％)" },
            { "Label_UnbalanceExceed2Pct_30min", "每30分钟间隔内超出2%的累计时间(分钟)" },
            { "Label_UnbalanceExceed2Pct_Daily", "每日间隔内超出2%的累计时间(分钟)" },
            { "Phase_A", "A 相" },
            { "Phase_B", "B 相" },
            { "Phase_C", "C 相" },
            { "Label_VoltageDeviationPercent", "电压偏差(%)" },
            { "Label_FrequencyHz", "频率偏差(Hz)" },
            { "Label_FundamentalVoltage_kV", "基波电压(kV)" },
            { "Label_HarmonicVoltageHR_2to51", "2至51次谐波电压含有率(%)" },
            { "Label_VoltageTHD", "电压总畸变率(％)" },
            { "Label_FundamentalCurrent_A", "基波电流(A)" },
            { "Label_HarmonicCurrent_2to51", "2至51次谐波电流含有量(A)" },
            { "Label_CurrentTHD", "电流总畸变率(％)" },
            { "Label_ShortTermFlicker", "短时间闪变" },
            { "Label_LongTermFlicker", "长时间闪变" },
            { "Label_TestingUnit", "测试单位:" },
            { "ReportTitle_VoltageDeviation", "电能质量报告 - 电压偏差 (GB/T 12325-2008)" },
            { "ReportTitle_Frequency", "电能质量报告 - 频率 (GB/T 15945-2008)" },
            { "ReportTitle_Unbalance", "电能质量报告 - 不平衡度 (GB/T 15543-2008)" },
            { "ReportTitle_HarmonicVoltage", "电能质量报告 - 谐波电压 (GB/T 14549-1993)" },
            { "ReportTitle_HarmonicCurrent", "电能质量报告 - 谐波电流 (GB/T 14549-1993)" },
            { "ReportTitle_Flicker", "电能质量报告 - 闪变 (GB/T 12326-2008)" },
            { "Conclusion_Pass", "通过" },
            { "Conclusion_Fail", "不通过" },
            { "Warning_InsufficientDuration", "监测时长不足" },
            { "ReportTitle_Main", "电能质量报告" },
            { "Title_StandardValues", "标准参数设置" },
            { "Field_VoltageDeviationStandard", "电压偏差标准值 (%)" },
            { "Field_VoltageDeviationUpper", "供电电压偏差上限 (%)" },
            { "Field_VoltageDeviationLower", "供电电压偏差下限 (%)" },
            { "Field_FrequencyStandard", "频率偏差标准值 (Hz)" },
            { "Field_VoltageUnbalanceStandard1", "三相电压不平衡度 (%)" },
            { "Field_VoltageUnbalanceStandard2", "30分钟不平衡累计时间 (min)" },
            { "Field_VoltageUnbalanceStandard3", "日不平衡累计时间 (min)" },
            { "Field_THDStandard", "电压总谐波畸变率标准值 (%)" },
            { "Field_OddHarmonicStandard", "奇次谐波电压含有率标准值 (%)" },
            { "Field_EvenHarmonicStandard", "偶次谐波电压含有率标准值 (%)" },
            { "Field_HarmonicCurrentStandard", "{0} 次谐波" },
            { "Field_FlickerStandard", "闪变标准值 (Pst)" },
            { "Error_InvalidStandardValues", "请输入有效的标准数值！" },
            { "Error_InvalidNumberFormat", "数值格式错误，请输入有效的数字！" },
            { "Error_InvalidHarmonicValue", "第{0}次谐波电流值格式错误！" },
            { "Validation_PositiveValue", "请输入正数值！" },
            { "Validation_RequiredField", "此项为必填项！" },
            { "Validation_RangeError", "数值超出合理范围！" },
            { "Label_VoltageStandards", "电压标准值" },
            { "Label_FrequencyStandards", "频率偏差标准值" },
            { "Label_HarmonicStandards", "谐波电压标准值" },
            { "Label_FlickerStandards", "闪变标准值" },
            { "Label_VoltageUnbalanceStandards", "不平衡度标准值" },
            { "Title_HarmonicCurrentStandards", "谐波电流标准值 (A)" },
            { "Error_InvalidPT", "PT 变比格式错误，请输入有效的数字！" },
            { "Error_InvalidCT", "CT 变比格式错误，请输入有效的数字！" },
            { "Error_InvalidNominalVoltage", "标称电压格式错误，请输入有效的数字！" },
            { "Error_InvalidBasicInfo", "基本信息输入错误！请检查各项并输入有效值。" }
        };

        /// <summary>
        /// English counterparts, returned only when Get receives isEnglish = true. Each key here
        /// needs a twin with the same spelling in Zh, or one of the two languages shows the
        /// bracketed key. The rules for Zh apply here too: a duplicate key breaks class
        /// initialisation, and the verbatim entries carry their source indentation into the text.
        /// Placeholder entries such as "Field_HarmonicCurrentStandard" ("{0}th Harmonic") and
        /// "Error_InvalidHarmonicValue" put the number in a different spot than the Chinese wording
        /// does, so callers should fill {0} by formatting rather than by joining text around the
        /// result.
        /// </summary>
        static readonly Dictionary<string, string> En = new Dictionary<string, string>()
        {
            // ReportCustomizationForm
            { "Sheet_VoltageDeviation", "Voltage Deviation" },
            { "Sheet_Frequency", "Frequency Deviation" },
            { "Sheet_VoltageUnbalance", "Voltage Unbalance" },
            { "Sheet_HarmonicVoltage", "Harmonic Voltage" },
            { "Sheet_HarmonicCurrent", "Harmonic Current" },
            { "Sheet_Flicker", "Flicker" },
            { "Prompt_SelectReportContent", "Please select the report content to generate" },
            { "Button_Next", "Next" },
            { "Button_Cancel", "Cancel" },
            { "Button_More", "More" },
            { "Prompt_SelectAtLeastOne", "Please select at least one report item." },
            { "Title_Prompt", "Prompt" },
            { "Section_StandardLimits", "Power Quality Standard Limit Explanations" },
            { "Std_VoltageDeviation_Title", "1. Voltage Deviation" },
            { "Std_VoltageDeviation_Content", @"According to GB/T 12325-2008 'Power Quality – Voltage Deviation in Supply':
                • For supply voltages of 35 kV and above, the absolute sum of positive and negative deviations shall not exceed 10% of the nominal voltage.
                Note: If both upper and lower deviations have the same sign (both positive or both negative), the larger absolute deviation shall be used as the criterion.
                • For three-phase supplies up to 20 kV, the voltage deviation is ±7% of the nominal voltage.
                • For 220 V single-phase supply, the voltage deviation is +7% and -10% of the nominal voltage." },
            { "Std_HarmonicVoltage_Title", "2. Harmonic Voltage" },
            { "Std_HarmonicVoltage_Content", @"According to GB/T 14549-1993 'Power Quality – Harmonics in Public Power Supply Networks':
                The following table shows the harmonic voltage limits (phase voltage) for public power networks:" },
            { "Std_HV_Header_Voltage", "Nominal Voltage (kV)" },
            { "Std_HV_Header_THD", "Total Harmonic Distortion (%)" },
            { "Std_HV_Header_OddHR", "Odd Harmonic Ratio (%)" },
            { "Std_HV_Header_EvenHR", "Even Harmonic Ratio (%)" },
            { "Std_HarmonicCurrent_Title", "3. Harmonic Current" },
            { "Std_HarmonicCurrent_Content", @"According to GB/T 14549-1993 'Power Quality – Harmonics in Public Power Supply Networks':
                The RMS value of harmonic current components injected by all users at a Point of Common Coupling (PCC) shall not exceed the allowable values specified in the following table.
                If the minimum short-circuit capacity at the PCC differs from the reference short-circuit capacity, the allowable harmonic current values in the table shall be adjusted according to Appendix B." },
            { "Std_HC_Header_StdVoltage", "Standard Voltage (kV)" },
            { "Std_HC_Header_ShortCircuitCapacity", "Reference Short-Circuit Capacity (MVA)" },
            { "Std_VoltageUnbalance_Title", "4. Voltage Unbalance" },
            { "Std_VoltageUnbalance_Content", @"According to GB/T 15543-2008:
                • Under normal operating conditions, the negative-sequence voltage unbalance shall not exceed 2%, and shall not exceed 4% for short durations.
                • The contribution from each individual user at the PCC should generally not cause more than 1.3% unbalance, with a short-term limit of 2.6%." },
            { "Std_Flicker_Title", "5. Flicker" },
            { "Std_Flicker_Content", @"According to GB/T 12326-2008:
                At Points of Common Coupling (PCC) in the power system, under minimum operating conditions, all long-term flicker values measured over a one-week (168-hour) period shall comply with the following limits:
                " },
            { "Std_Flicker_Header_VoltageLevel", "Voltage Level" },
            { "Std_Flicker_Header_LongTermLimit", "Long-Term Flicker Limit" },
            { "Std_Frequency_Title", "6. Frequency" },
            { "Std_Frequency_Content", @"According to GB/T 15945-2008:
                • Under normal operating conditions, the frequency deviation shall be within ±0.2 Hz.
                • For smaller power systems, the limit may be relaxed to ±0.5 Hz." },

            { "Section_BasicInfo", "Basic Report Information" },
            { "Field_MonitoringLocation", "Monitoring Location" },
            { "Field_MonitoringTime", "Monitoring Time" },
            { "Field_MonitoringLine", "Monitored Line" },
            { "Field_VoltageLevel", "Voltage Level (V)" },
            { "Field_PT_Ratio", "PT Ratio" },
            { "Field_CT_Ratio", "CT Ratio" },
            { "Field_BaseShortCircuitCapacity", "Base SCC (MVA)" },
            { "Field_MinShortCircuitCapacity", "Min SCC (MVA)" },
            { "Field_UserAgreedCapacity", "Agreed Capacity (MVA)" },
            { "Field_SupplyCapacity", "Supply Capacity (MVA)" },
            { "Field_TestingOrganization", "Testing Organization" },
            { "Field_NominalVoltage", "Nominal Voltage (V)" },
            { "Field_WorkingConditio", "Working Condition" },
            { "Button_Confirm", "Confirm" },
            { "Error_InvalidPT_CT_Voltage", "Invalid PT ratio, CT ratio, or nominal voltage. Please enter valid numbers." },

            // ReportForm
            { "Msg_ReportGenerated", "Report has been generated to:\n{0}" },
            { "Button_Finish", "Finish" },
            { "Msg_GenerateFailed", "Failed to generate report: {0}" },
            { "Title_Error", "Error" },

            // Excel Headers & Content
            { "Label_Parameter", "Parameter" },
            { "Label_Max", "Max" },
            { "Label_Average", "Average" },
            { "Label_Min", "Min" },
            { "Label_Upper95Percentile", "Upper 95th Percentile" },
            { "Label_Lower95Percentile", "Lower 95th Percentile" },
            { "Label_95Percentile", "95th Percentile" },
            { "Label_StandardLimit", "Standard Limit" },
            { "Label_Conclusion", "Conclusion" },
            { "Label_VoltageUnbalancePercent", "Three-Phase Voltage Unbalance (%)" },
            { "Label_UnbalanceExceed2Pct_30min", "Cumulative Time Exceeding 2% per 30-Min Interval (min)" },
            { "Label_UnbalanceExceed2Pct_Daily", "Cumulative Time Exceeding 2% per Day (min)" },
            { "Phase_A", "Phase A" },
            { "Phase_B", "Phase B" },
            { "Phase_C", "Phase C" },
            { "Label_VoltageDeviationPercent", "Voltage Deviation (%)" },
            { "Label_FrequencyHz", "Frequency Deviation(Hz)" },
            { "Label_FundamentalVoltage_kV", "Fundamental Voltage (kV)" },
            { "Label_HarmonicVoltageHR_2to51", "Harmonic Voltage HR (2nd–51th) (%)" },
            { "Label_VoltageTHD", "Voltage THD (%)" },
            { "Label_FundamentalCurrent_A", "Fundamental Current (A)" },
            { "Label_HarmonicCurrent_2to51", "Harmonic Current (2nd–51th) (A)" },
            { "Label_CurrentTHD", "Current THD (%)" },
            { "Label_ShortTermFlicker", "Short-Term Flicker (Pst)" },
            { "Label_LongTermFlicker", "Long-Term Flicker (Plt)" },
            { "Label_TestingUnit", "Testing Unit:" },
            { "ReportTitle_VoltageDeviation", "Power Quality Report – Voltage Deviation (GB/T 12325-2008)" },
            { "ReportTitle_Frequency", "Power Quality Report – Frequency (GB/T 15945-2008)" },
            { "ReportTitle_Unbalance", "Power Quality Report – Voltage Unbalance (GB/T 15543-2008)" },
            { "ReportTitle_HarmonicVoltage", "Power Quality Report – Harmonic Voltage (GB/T 14549-1993)" },
            { "ReportTitle_HarmonicCurrent", "Power Quality Report – Harmonic Current (GB/T 14549-1993)" },
            { "ReportTitle_Flicker", "Power Quality Report – Flicker (GB/T 12326-2008)" },
            { "Conclusion_Pass", "Pass" },
            { "Conclusion_Fail", "Fail" },
            { "Warning_InsufficientDuration", "Insufficient monitoring duration" },
            { "ReportTitle_Main", "PowerQualityReport" },
            { "Title_StandardValues", "Standard Parameters Settings" },
            { "Field_VoltageDeviationStandard", "Voltage Deviation Standard (%)" },
            { "Field_VoltageDeviationUpper", "Positive Voltage Deviation Limit (%)" },
            { "Field_VoltageDeviationLower", "Negative Voltage Deviation Limit (%)" },
            { "Field_FrequencyStandard", "Frequency Deviation Standard (Hz)" },
            { "Field_VoltageUnbalanceStandard1", "Three-Phase Voltage Unbalance (%)" },
            { "Field_VoltageUnbalanceStandard2", "30-Minute Voltage Unbalance Accumulated Time (min)" },
            { "Field_VoltageUnbalanceStandard3", "Daily Voltage Unbalance Accumulated Time (min)" },
            { "Field_THDStandard", "THD Standard (%)" },
            { "Field_OddHarmonicStandard", "Odd Harmonic Standard (%)" },
            { "Field_EvenHarmonicStandard", "Even Harmonic Standard (%)" },
            { "Field_HarmonicCurrentStandard", "{0}th Harmonic" },
            { "Field_FlickerStandard", "Flicker Standard (Pst)" },
            { "Error_InvalidStandardValues", "Please enter valid standard values!" },
            { "Error_InvalidNumberFormat", "Invalid number format, please enter valid numbers!" },
            { "Error_InvalidHarmonicValue", "Invalid harmonic current value for {0}th order!" },
            { "Validation_PositiveValue", "Please enter a positive value!" },
            { "Validation_RequiredField", "This field is required!" },
            { "Validation_RangeError", "The value is out of the valid range!" },
            { "Label_VoltageStandards", "Voltage Standards" },
            { "Label_FrequencyStandards", "Frequency Deviation Standards" },
            { "Label_HarmonicStandards", "Harmonic Voltage Standards" },
            { "Label_FlickerStandards", "Flicker Standards" },
            { "Label_VoltageUnbalanceStandards", "Unbalance Standards" },
            { "Title_HarmonicCurrentStandards", "Harmonic Current Standard Values (A)" },
            { "Error_InvalidPT", "Invalid PT ratio format, please enter a valid number!" },
            { "Error_InvalidCT", "Invalid CT ratio format, please enter a valid number!" },
            { "Error_InvalidNominalVoltage", "Invalid nominal voltage format, please enter a valid number!" },
            { "Error_InvalidBasicInfo", "Invalid basic information input! Please check the fields and enter valid values." }
        };
    }
}
