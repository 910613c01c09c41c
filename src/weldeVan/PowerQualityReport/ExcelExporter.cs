/*
 * Plain data holders for a power quality report. They carry maximum, average and minimum
 * statistics, a Percent95 value where present, conclusion text and one standard limit for each
 * measure: voltage deviation, frequency deviation, voltage unbalance, harmonic voltage, harmonic
 * current and flicker. A basic-info record describes the monitoring setup and formats itself as
 * labelled lines. The classes have no logic beyond defaults. Every Max starts at double.MinValue
 * and most Min properties start at double.MaxValue, so the first comparison against a real reading
 * replaces them.
 */
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Drawing.Chart;


namespace DALMETRA.weldeVan.PowerQualityReport
{
    public class VoltageDeviationDataItem
    {
        /// <summary>
        /// MaxA starts at the lowest double, so any reading compared against it becomes the new
        /// maximum. If nothing updates it, it keeps that extreme value.
        /// </summary>
        public double MaxA { get; set; } = double.MinValue;
        public double AvgA { get; set; }
        /// <summary>
        /// MinA mirrors MaxA, starting at the highest double. The averages have no sentinel and
        /// start at 0.
        /// </summary>
        public double MinA { get; set; } = double.MaxValue;
        public string ConclusionA { get; set; }

        public double MaxB { get; set; } = double.MinValue;
        public double AvgB { get; set; }
        public double MinB { get; set; } = double.MaxValue;
        public string ConclusionB { get; set; }

        public double MaxC { get; set; } = double.MinValue;
        public double AvgC { get; set; }
        public double MinC { get; set; } = double.MaxValue;
        public string ConclusionC { get; set; }

        /// <summary>
        /// One Standard limit is shared by all three phases, while each phase keeps its own
        /// conclusion text.
        /// </summary>
        public double Standard { get; set; }
    }

    public class FrequencyDeviationDataItem
    {
        public double Max { get; set; } = double.MinValue;
        public double Avg { get; set; }
        public double Min { get; set; } = double.MaxValue;
        public string Conclusion { get; set; }
        public double Standard { get; set; }
        /// <summary>
        /// Percent95 and Avg default to 0, unlike the Max and Min sentinels.
        /// </summary>
        public double Percent95 { get; set; }
    }

    public class VoltageUnbalanceDataItem
    {
        public double Max { get; set; } = double.MinValue;
        public double Avg { get; set; }
        /// <summary>
        /// This Min has no sentinel default and starts at 0, unlike the Min properties of the other
        /// classes.
        /// </summary>
        public double Min { get; set; }
        public double Percent95 { get; set; }
        public string Conclusion { get; set; }
        public double Standard { get; set; }
    }

    public class HarmonicVoltageDataItem
    {
        public double MaxA { get; set; } = double.MinValue;
        public double AvgA { get; set; }
        /// <summary>
        /// Each phase adds a Percent95 value beside its maximum, average and minimum, with the same
        /// sentinel defaults as the voltage deviation class.
        /// </summary>
        public double Percent95A { get; set; }
        public double MinA { get; set; } = double.MaxValue;
        public string ConclusionA { get; set; }

        public double MaxB { get; set; } = double.MinValue;
        public double AvgB { get; set; }
        public double Percent95B { get; set; }
        public double MinB { get; set; } = double.MaxValue;
        public string ConclusionB { get; set; }

        public double MaxC { get; set; } = double.MinValue;
        public double AvgC { get; set; }
        public double Percent95C { get; set; }
        public double MinC { get; set; } = double.MaxValue;
        public string ConclusionC { get; set; }

        public double Standard { get; set; }
    }

    /// <summary>
    /// Field for field the same layout as HarmonicVoltageDataItem, kept as a separate type for
    /// current readings.
    /// </summary>
    public class HarmonicCurrentDataItem
    {
        public double MaxA { get; set; } = double.MinValue;
        public double AvgA { get; set; }
        public double Percent95A { get; set; }
        public double MinA { get; set; } = double.MaxValue;
        public string ConclusionA { get; set; }

        public double MaxB { get; set; } = double.MinValue;
        public double AvgB { get; set; }
        public double Percent95B { get; set; }
        public double MinB { get; set; } = double.MaxValue;
        public string ConclusionB { get; set; }

        public double MaxC { get; set; } = double.MinValue;
        public double AvgC { get; set; }
        public double Percent95C { get; set; }
        public double MinC { get; set; } = double.MaxValue;
        public string ConclusionC { get; set; }

        public double Standard { get; set; }
    }

    /// <summary>
    /// Single-value layout like the frequency deviation class, with no per-phase split.
    /// </summary>
    public class FlickerDataItem
    {
        public double Max { get; set; } = double.MinValue;
        public double Avg { get; set; }
        public double Min { get; set; } = double.MaxValue;
        public double Percent95 { get; set; }
        public string Conclusion { get; set; }
        public double Standard { get; set; }
    }

    /// <summary>
    /// Text properties default to the empty string, so readers get null only if one is explicitly
    /// assigned.
    /// </summary>
    public class ReportBasicInfo
    {
        public string MonitoringLocation { get; set; } = "";
        public string MonitoringTime { get; set; } = "";
        public string MonitoringLine { get; set; } = "";
        public string VoltageLevel { get; set; } = "";
        /// <summary>
        /// PT and CT ratios are stored as doubles, unlike the capacity fields, which are kept as
        /// text.
        /// </summary>
        public double PTValue { get; set; }
        public double CTValue { get; set; }
        public string BaseShortCircuitCapacity { get; set; } = "";
        public string MinShortCircuitCapacity { get; set; } = "";
        public string UserAgreementCapacity { get; set; } = "";
        public string PowerSupplyCapacity { get; set; } = "";
        public string WorkingCondition { get; set; } = "";
        public string TestingUnit { get; set; } = "";
        public double NominalVoltage { get; set; }

        public override string ToString()
        {
            // Each property is rendered as a label followed by its value, one per line and joined
            // with \n, with no trailing newline. WorkingCondition is the only property not
            // printed. Only NominalVoltage gets a " V" suffix. Numbers are interpolated with the
            // current culture's formatting.
            return $"监测地点: {MonitoringLocation}\n" +
                   $"监测时间: {MonitoringTime}\n" +
                   $"监测线路: {MonitoringLine}\n" +
                   $"电压等级: {VoltageLevel}\n" +
                   $"PT 变比: {PTValue}\n" +
                   $"CT 变比: {CTValue}\n" +
                   $"基准短路容量: {BaseShortCircuitCapacity}\n" +
                   $"最小短路容量: {MinShortCircuitCapacity}\n" +
                   $"用户协议容量: {UserAgreementCapacity}\n" +
                   $"供电容量: {PowerSupplyCapacity}\n" +
                   $"检测单位: {TestingUnit}\n" +
                   $"标称电压: {NominalVoltage} V";
        }
    }
}
