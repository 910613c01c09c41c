/*
 * Frequency deviation statistics: average, upper and lower 95th percentiles, Percent95, standard
 * value and conclusion; Max and Min begin at opposite double extremes.
 */
namespace DALMETRA.weldeVan
{
    // 频率偏差统计结果
    public class FrequencyDeviationDataItem
    {
        public double Avg { get; set; }
        public double Upper95Percentile { get; set; }
        public double Lower95Percentile { get; set; }
        public string Conclusion { get; set; }
        public double Standard { get; set; }
        public double Percent95 { get; set; }

        public double Max { get; set; } = double.MinValue;
        public double Min { get; set; } = double.MaxValue;
    }
}
