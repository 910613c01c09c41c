/*
 * Holds the text fields of a report header: monitoring place, time, line and voltage level, PT and
 * CT ratios, capacities, working condition and testing unit, all as strings.
 */
namespace DALMETRA.weldeVan
{
    // 用于存储报告头基础信息的数据结构
    public class ReportBasicInfo
    {
        // 基础监测信息
        public string MonitoringLocation { get; set; } = "";
        public string MonitoringTime { get; set; } = "";
        public string MonitoringLine { get; set; } = "";
        public string VoltageLevel { get; set; } = "";

        // 变比信息
        public string PTValue { get; set; }
        public string CTValue { get; set; }

        // 电气参数
        public string BaseShortCircuitCapacity { get; set; } = "";
        public string MinShortCircuitCapacity { get; set; } = "";
        public string UserAgreementCapacity { get; set; } = "";
        public string PowerSupplyCapacity { get; set; } = "";
        public string NominalVoltage { get; set; }

        // 工况和单位
        public string WorkingCondition { get; set; } = "";
        public string TestingUnit { get; set; } = "";

        /// <summary>
        /// Builds one line per field joined by \n with no trailing newline; WorkingCondition is not
        /// included, and a V unit follows NominalVoltage.
        /// </summary>
        public override string ToString()
        {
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
