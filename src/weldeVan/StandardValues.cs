/*
 * Holds the configurable national-standard limits and the voltage-level choices for power-quality
 * checks: voltage deviation, frequency, three-phase unbalance, harmonic voltage, harmonic current
 * and flicker. Every property is a settable value with a default. ToString renders the current
 * settings as a numbered, sectioned text summary.
 */
using System.Text;
using OfficeOpenXml;

namespace DALMETRA.weldeVan
{
    /// <summary>
    /// Plain settings holder with no validation, so callers may set any value, including a null
    /// harmonic-current array.
    /// </summary>
    public class StandardValues
    {
        // ─────────────────────────────────────────────
        // 与国标比较取值（0=最大值, 1=95%值）
        // ─────────────────────────────────────────────
        public int CompareMode { get; set; } = 1;

        // ─────────────────────────────────────────────
        // 基本前提选择
        // ─────────────────────────────────────────────
        public string DevVoltageClass { get; set; } = "三相20kV及以下";  // "三相20kV及以下" or "三相20kV以上"
        public double DevNominalVoltage { get; set; } = 20;               // kV

        // 谐波电压电压等级（由用户选择，kV）
        public string HvVoltageLevel { get; set; } = "10";

        // 谐波电流电压等级（kV）和基准容量
        public string HcVoltageLevel { get; set; } = "10";
        public double HcCapacity { get; set; } = 100;    // MVA，基准容量

        // 闪变：按用户选择的电压等级传入"≤110kV"或"110~220kV"
        public string FlickerVoltageLevel { get; set; } = "≤110kV";

        // ─────────────────────────────────────────────
        // 电压偏差国标
        // ─────────────────────────────────────────────
        public double VoltageDeviationUpperStandard { get; set; } = 7;      // %，上限国标值
        /// <summary>
        /// Stored as a signed percentage, so the default band runs from -7% to +7%.
        /// </summary>
        public double VoltageDeviationLowerStandard { get; set; } = -7;     // %，下限国标值

        // ─────────────────────────────────────────────
        // 频率偏差国标
        // ─────────────────────────────────────────────
        public double FrequencyStandard { get; set; } = 0.2;   // Hz
        public double NominalFrequency { get; set; } = 50;     // Hz

        // ─────────────────────────────────────────────
        // 三相电压不平衡度国标
        // ─────────────────────────────────────────────
        public double VoltageUnbalanceStandard1 { get; set; } = 2;   // %，国标第1档
        public double VoltageUnbalanceStandard2 { get; set; } = 5;   // %，国标第2档
        /// <summary>
        /// Unlike the first two tiers, this value carries no percent unit in its comment.
        /// </summary>
        public double VoltageUnbalanceStandard3 { get; set; } = 72;  // 国标第3档

        // ─────────────────────────────────────────────
        // 谐波电压国标
        // ─────────────────────────────────────────────
        public double THDStandard { get; set; } = 4;                    // %，总谐波畸变率国标值
        public double OddHarmonicStandard { get; set; } = 3.2;           // %，奇次谐波含有率国标值
        public double EvenHarmonicStandard { get; set; } = 1.6;          // %，偶次谐波含有率国标值

        // ─────────────────────────────────────────────
        // 谐波电流国标
        // ─────────────────────────────────────────────
        public double[] HarmonicCurrentStandards { get; set; } = new double[24];  // 2~25次 (索引0~23)

        // ─────────────────────────────────────────────
        // 闪变国标
        // ─────────────────────────────────────────────
        public double FlickerStandard { get; set; } = 1.0;

        /// <summary>
        /// Builds a multi-line text summary of all settings in a fixed order, one value per line,
        /// under bracketed section headers.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // Only 0 prints the maximum-value label; every other CompareMode value, not just 1,
            // prints the 95%-value label.
            sb.AppendLine($"[全局设置] 与国标比较取值: {(CompareMode == 0 ? "最大值" : "95%值")}");
            sb.AppendLine($"[电压偏差] 等级: {DevVoltageClass}, 标称电压: {DevNominalVoltage}kV");
            sb.AppendLine($"1. 电压偏差国标上限值: {VoltageDeviationUpperStandard}");
            sb.AppendLine($"2. 电压偏差国标下限值: {VoltageDeviationLowerStandard}");
            sb.AppendLine($"[频率国标值]");
            sb.AppendLine($"3a. 标称频率: {NominalFrequency} Hz");
            sb.AppendLine($"3b. 频率偏差国标值: {FrequencyStandard}");
            sb.AppendLine($"[三相电压不平衡度国标值]");
            sb.AppendLine($"4. 三相电压不平衡度国标值1: {VoltageUnbalanceStandard1}");
            sb.AppendLine($"5. 三相电压不平衡度国标值2: {VoltageUnbalanceStandard2}");
            sb.AppendLine($"6. 三相电压不平衡度国标值3: {VoltageUnbalanceStandard3}");
            sb.AppendLine($"[谐波电压] 电压等级: {HvVoltageLevel}kV");
            sb.AppendLine($"7. 电压总谐波畸变率国标值: {THDStandard}");
            sb.AppendLine($"8. 奇次谐波电压含有率国标值: {OddHarmonicStandard}");
            sb.AppendLine($"9. 偶次谐波电压含有率国标值: {EvenHarmonicStandard}");
            sb.AppendLine($"[谐波电流] 电压等级: {HcVoltageLevel}kV, 基准容量: {HcCapacity}MVA");
            // The array is a settable property and may be null; in that case the per-harmonic
            // lines are left out and the summary goes straight to flicker.
            if (HarmonicCurrentStandards != null)
            {
                for (int i = 0; i < HarmonicCurrentStandards.Length; i++)
                {
                    // Index i is printed as harmonic order i+2, so index 0 prints as order 2 and
                    // index 23 as order 25; the 10-33 label is the same on every line.
                    sb.AppendLine($"10-{33}: {i+2}次电流谐波国标值 = {HarmonicCurrentStandards[i]}");
                }
            }
            sb.AppendLine($"[闪变] 电压等级: {FlickerVoltageLevel}");
            sb.AppendLine($"34. 闪变国标值: {FlickerStandard}");
            // AppendLine ends every line with a newline, so the returned text also ends with one.
            return sb.ToString();
        }
    }
}
