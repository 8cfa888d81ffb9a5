using System;
using Zalvotia.Ics.TunnelGas.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelGas.Records.Dtos
{
    /// <summary>
    /// One live or stored reading joined with its area and node names for display.
    /// </summary>
    [Serializable]
    public class TunnelGasRecordDto : EntityDto<Guid>
    {
        /// <summary>
        /// 区域Id
        /// </summary>
        public Guid AreaId { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// 节点Id
        /// </summary>
        public Guid NodeId { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }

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
        /// 报警状态：1-Value &lt; MinValue，2-Value &gt; MaxValue1，3-Value &gt; MaxValue2 
        /// </summary>
        public TunnelGasAlarmType? AlarmState { get; set; }
    }
}
