using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.TunnelGas.Records.Dtos
{
    /// <summary>
    /// Report series for one node. The three thresholds are sent once per node so a chart can draw
    /// limit lines beside the values in Data.
    /// </summary>
    [Serializable]
    public class TunnelGasRecordReportDto
    {
        /// <summary>
        /// 节点ID
        /// </summary>
        public Guid NodeId { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get;set; }

        /// <summary>
        /// 最小值（假设：最小值-->一级低值报警（没有的话就默认最大报警，不能缺失））
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// 最大值1（假设：一级高值报警）
        /// </summary>
        public double MaxValue1 { get; set; }

        /// <summary>
        /// 最大值2（假设：二级高值报警）
        /// </summary>
        public double MaxValue2 { get; set; }

        /// <summary>
        /// 报表监测数据
        /// </summary>
        public List<TunnelGasRecordReportItemDto> Data { get; set; }
    }

    /// <summary>
    /// A single point of a report series: the time it was measured and its value.
    /// </summary>
    [Serializable]
    public class TunnelGasRecordReportItemDto
    {
        /// <summary>
        /// 数据监测时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 监测数据值
        /// </summary>
        public double Value { get; set; }
    }
}
