/*
 * Harmonic voltage statistics kept per phase A, B and C: each phase has its own average, 95th
 * percentile, conclusion and max/min, while one standard value is shared by all three.
 */
namespace DALMETRA.weldeVan
{
    // 谐波
    public class HarmonicVoltageDataItem
    {
        public double AvgA { get; set; }
        public double Percent95A { get; set; }
        public string ConclusionA { get; set; }
        public double AvgB { get; set; }
        public double Percent95B { get; set; }
        public string ConclusionB { get; set; }
        public double AvgC { get; set; }
        public double Percent95C { get; set; }
        public string ConclusionC { get; set; }

        public double Standard { get; set; }
        /// <summary>
        /// Each Max starts at double.MinValue and each Min at double.MaxValue, so the first value
        /// compared with &gt; or &lt; replaces it.
        /// </summary>
        public double MaxA { get; set; } = double.MinValue;
        public double MinA { get; set; } = double.MaxValue;
        public double MaxB { get; set; } = double.MinValue;
        public double MinB { get; set; } = double.MaxValue;
        public double MaxC { get; set; } = double.MinValue;
        public double MinC { get; set; } = double.MaxValue;
    }
}
