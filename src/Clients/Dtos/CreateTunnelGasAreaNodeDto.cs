using System;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelGas.Clients.Dtos
{
    /// <summary>
    /// Input for creating a node. It copies the node's own thresholds, so one node can differ from
    /// its type's defaults.
    /// </summary>
    [Serializable]
    public class CreateTunnelGasAreaNodeDto 
    {
        /// <summary>
        /// 所属区域ID
        /// </summary>
        public Guid AreaId { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceNo { get; set; } = null!;

        /// <summary>
        /// 节点号
        /// </summary>
        public int Node { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string? Remark { get; set; }
        
        /// <summary>
        /// 节点类型ID
        /// </summary>
        public Guid TypeId { get; set; }
        
        /// <summary>
        /// 最小值
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// 最大值1
        /// </summary>
        public double MaxValue1 { get; set; }

        /// <summary>
        /// 最大值2
        /// </summary>
        public double MaxValue2 { get; set; }
    }
}
