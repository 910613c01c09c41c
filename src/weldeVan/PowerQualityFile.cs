/*
 * Holds one parsed power-quality record file: its name and size, header, list of data records and
 * byte counts of each section, and prints a console report about them. Lookups filter Records by a
 * parameter bit and, for values, use each record's enabled-parameter count for that bit as the
 * index into its Parameters list. DisplayFileInfo compares FileSize with CalculatedSize, and
 * DisplayParameterStatistics names bits through RecordDataParser.GetParameterName. Records must be
 * set before any method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DALMETRA.weldeVan
{
    public class PowerQualityFile
    {
        public string FileName { get; set; }
        public int FileSize { get; set; }
        public FileHeader Header { get; set; }
        public List<RecordDataItem> Records { get; set; }
        /// <summary>
        /// RecordCount is set separately from Records; DisplayFileInfo uses it for the empty check
        /// and heading line, but iterates Records.Count.
        /// </summary>
        public int RecordCount { get; set; }

        // 文件结构统计
        public int HeaderSize { get; set; }
        public int DeviceParamsSize { get; set; }
        public int TotalDataSize { get; set; }     // 实际数据记录总大小
        public int CalculatedSize { get; set; }    // 计算的总大小

        // 查找特定参数的记录
        public List<RecordDataItem> FindRecordsWithBit(int bitIndex)
        {
            return Records.Where(r => r.IsBitSet(bitIndex)).ToList();
        }

        // 查找特定参数的所有值
        public List<float> FindParameterValuesWithBit(int bitIndex)
        {
            return Records.Where(r => r.IsBitSet(bitIndex))
                         .Select(r =>
                         {
                             // The count returned for the bit is used directly as a zero-based
                             // position in Parameters, so it must be below Parameters.Count or
                             // indexing throws.
                             int paramIndex = r.GetEnabledParameterCountByBitIndex(bitIndex);
                             return r.Parameters[paramIndex];
                         })
                         .ToList();
        }

        // 显示文件摘要信息
        public void DisplayFileInfo(bool showAllRecords = false, bool showRecordDetails = false)
        {
            Console.WriteLine("===== 电能质量记录文件分析报告 =====");
            Console.WriteLine($"文件名: {FileName ?? "未命名文件"}");
            // Example: FileSize 2048 prints 2.00 KB.
            Console.WriteLine($"文件大小: {FileSize} 字节 ({FileSize / 1024.0:F2} KB)");
            Console.WriteLine();

            // 文件头信息
            Console.WriteLine("【文件头信息】");
            Console.WriteLine($"记录类型: Type {Header.Type}");
            Console.WriteLine($"记录时长: {Header.Interval} 秒");
            Console.WriteLine($"记录帧数: {Header.Frames}");
            // The year is printed as two digits after a literal 20, so Year 5 prints as 2005.
            Console.WriteLine($"记录日期: 20{Header.RecDate.Year:D2}-{Header.RecDate.Month:D2}-{Header.RecDate.Day:D2}");
            Console.WriteLine($"记录时间: {Header.RecTime.Hours:D2}:{Header.RecTime.Minutes:D2}:{Header.RecTime.Seconds:D2}");
            Console.WriteLine();

            // 文件结构
            Console.WriteLine("【文件结构】");
            Console.WriteLine($"文件头大小: {HeaderSize} 字节");
            Console.WriteLine($"设备参数大小: {DeviceParamsSize} 字节");
            Console.WriteLine($"数据记录数量: {RecordCount} 条");
            Console.WriteLine($"数据记录总大小: {TotalDataSize} 字节");
            Console.WriteLine($"计算总大小: {CalculatedSize} 字节");

            // 验证文件大小是否一致
            if (FileSize == CalculatedSize)
                Console.WriteLine("✓ 文件大小验证通过");
            else
                Console.WriteLine($"⚠ 文件大小不匹配! 实际:{FileSize}, 计算:{CalculatedSize}, 差值:{FileSize - CalculatedSize}");

            Console.WriteLine();

            // 数据记录统计
            Console.WriteLine("【数据记录汇总】");
            if (RecordCount == 0)
            {
                Console.WriteLine("没有找到数据记录");
            }
            else
            {
                Console.WriteLine($"共找到 {RecordCount} 条记录:");
                Console.WriteLine("序号\t位置\t大小\t参数数\t参数总数");
                Console.WriteLine(new string('-', 50));

                int totalParametersInRecords = 0;
                for (int i = 0; i < Records.Count; i++)
                {
                    var record = Records[i];
                    // Sums Parameters.Count per record for the total row, while the last column
                    // shows GetEnabledParameterCount() instead.
                    totalParametersInRecords += record.Parameters.Count;
                    Console.WriteLine($"{i + 1:D3}\t{record.FilePosition}\t{record.DataSize}\t{record.Parameters.Count}\t{record.GetEnabledParameterCount()}");
                }

                Console.WriteLine($"总计\t-\t{TotalDataSize}\t{totalParametersInRecords}\t-");
                Console.WriteLine();

                // 显示记录详情
                if (showAllRecords || Records.Count <= 10)
                {
                    Console.WriteLine("【记录详细信息】");
                    for (int i = 0; i < Records.Count; i++)
                    {
                        Records[i].DisplayRecordInfo(showRecordDetails);
                        if (i < Records.Count - 1) Console.WriteLine();
                    }
                }
                else
                {
                    Console.WriteLine("【前5条记录预览】");
                    for (int i = 0; i < Math.Min(5, Records.Count); i++)
                    {
                        Records[i].DisplayRecordInfo(false);
                        Console.WriteLine();
                    }
                    Console.WriteLine($"... 还有 {Records.Count - 5} 条记录未显示");
                }
            }
        }

        // 统计参数使用情况
        public void DisplayParameterStatistics()
        {
            // With no records nothing is printed, not even the heading.
            if (Records.Count == 0) return;

            Console.WriteLine("\n【参数统计】");

            // 统计每个参数位被使用的次数
            var bitUsageCount = new Dictionary<int, int>();

            // Bits 0 to 404 are scanned, each with a pass over all records, so the cost is 405
            // times Records.Count bit checks; bits above 404 are never counted.
            for (int bit = 0; bit < 405; bit++)
            {
                int count = Records.Count(r => r.IsBitSet(bit));
                if (count > 0)
                {
                    bitUsageCount[bit] = count;
                }
            }

            Console.WriteLine($"有 {bitUsageCount.Count} 个不同的参数位被使用:");

            // 按照使用次数排序
            var sortedBits = bitUsageCount.OrderByDescending(kv => kv.Value).ThenBy(kv => kv.Key);

            foreach (var kv in sortedBits.Take(20)) // 显示前20个
            {
                Console.WriteLine($"  位{kv.Key:D3}: {RecordDataParser.GetParameterName(kv.Key)} - {kv.Value}次");
            }

            if (bitUsageCount.Count > 20)
                Console.WriteLine($"  ... 还有 {bitUsageCount.Count - 20} 个参数");
        }
    }
}
