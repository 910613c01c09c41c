/*
 * Voltage deviation statistics per phase A, B and C, each with average, upper and lower 95th
 * percentiles, conclusion and max/min; one standard value and its text description are shared.
 */
namespace DALMETRA.weldeVan
{
    // 电压偏差统计结果
    public class VoltageDeviationDataItem
    {
        public double AvgA { get; set; }
        public double Upper95PercentileA { get; set; }
        public double Lower95PercentileA { get; set; }
        public string ConclusionA { get; set; }
        public double AvgB { get; set; }
        public double Upper95PercentileB { get; set; }
        public double Lower95PercentileB { get; set; }
        public string ConclusionB { get; set; }
        public double AvgC { get; set; }
        public double Upper95PercentileC { get; set; }
        public double Lower95PercentileC { get; set; }
        public string ConclusionC { get; set; }
        public double Standard { get; set; }
        public string StandardDescription { get; set; }

        /// <summary>
        /// Max values start at double.MinValue and Min values at double.MaxValue, so the first
        /// compared reading replaces each.
        /// </summary>
        public double MaxA { get; set; } = double.MinValue;
        public double MinA { get; set; } = double.MaxValue;
        public double MaxB { get; set; } = double.MinValue;
        public double MinB { get; set; } = double.MaxValue;
        public double MaxC { get; set; } = double.MinValue;
        public double MinC { get; set; } = double.MaxValue;
    }
}
