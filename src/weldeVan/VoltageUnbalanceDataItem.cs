/*
 * Voltage unbalance statistics; only Max starts at double.MinValue, while Min keeps the default 0.
 */
namespace DALMETRA.weldeVan
{
    // 电压不平衡度
    public class VoltageUnbalanceDataItem
    {
        public double Avg { get; set; }
        public double Max { get; set; } = double.MinValue;
        public double Min { get; set; }
        public double Percent95 { get; set; }
        public string Conclusion { get; set; }
        public double Standard { get; set; }
    }
}
