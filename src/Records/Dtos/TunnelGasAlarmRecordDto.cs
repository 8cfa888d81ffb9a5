using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.TunnelGas.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelGas.Records.Dtos
{
    /// <summary>
    /// Read model of one alarm record. It copies the node's thresholds at the time of the alarm, so
    /// later threshold edits do not change how a stored alarm reads.
    /// </summary>
    [Serializable]
    public class TunnelGasAlarmRecordDto : EntityDto<Guid>
    {
        /// <summary>
        /// AreaName and NodeName sit beside their ids as display copies. This DTO itself does not
        /// keep them in step with the ids.
        /// </summary>
        public Guid AreaId { get; set; }

        public string AreaName { get; set; }

        public Guid NodeId { get; set; }

        public string NodeName { get; set; }

        /// <summary>
        /// Node type id, kept so an alarm can be filtered or grouped by what kind of quantity was
        /// measured.
        /// </summary>
        public Guid TypeId { get; set; }

        /// <summary>
        /// 服务器时间（精度到到毫秒）
        /// </summary>
        public DateTime ServerTime { get; set; }

        /// <summary>
        /// 记录时间（精度到到毫秒）
        /// </summary>
        public DateTime RecordTime { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceNo { get; set; } = null!;

        /// <summary>
        /// 节点号
        /// </summary>
        public int Node { get; set; }

        /// <summary>
        /// 监测参数无单位实际数据
        /// </summary>
        public double Value { get; set; }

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
        /// 报警状态：1-Value &lt; MinValue，2-Value &gt; MaxValue1，3-Value &gt; MaxValue2
        /// </summary>
        public TunnelGasAlarmType AlarmType { get; set; }

        /// <summary>
        /// 报警等级：WarningLevel1：Warning = 1, WarningLevel2：Alarm = 2,
        /// </summary>
        public TunnelGasAlarmLevel AlarmLevel { get; set; }

        /// <summary>
        /// 是否结案
        /// </summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// 结案时间
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// 结案处理人ID
        /// </summary>
        public Guid CloserId { get; set; }

        /// <summary>
        /// 结案处理人姓名
        /// </summary>
        [MaxLength(64)]
        public string CloserName { get; set; }

        /// <summary>
        /// 导致问题原因分析
        /// </summary>
        [MaxLength(2048)]
        public string? ProblemReason { get; set; }

        /// <summary>
        /// 采取的处理措施
        /// </summary>
        [MaxLength(2048)]
        public string TreatmentMethod { get; set; }

        /// <summary>
        /// 处理结果
        /// </summary>
        [MaxLength(2048)]
        public string ProcessingResults { get; set; }
    }
}
