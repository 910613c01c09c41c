/*
 * Flicker statistics result: average, 95th percentile, standard value and conclusion, with Max and
 * Min starting at opposite double extremes.
 */
namespace DALMETRA.weldeVan
{
    // 闪变统计结果
    public class FlickerDataItem
    {
        public double Avg { get; set; }
        public double Max { get; set; } = double.MinValue;
        public double Min { get; set; } = double.MaxValue;
        public double Percent95 { get; set; }
        public string Conclusion { get; set; }
        public double Standard { get; set; }
    }
}
