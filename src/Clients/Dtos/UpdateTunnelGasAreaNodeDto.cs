using System;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelGas.Clients.Dtos
{
    /// <summary>
    /// Node update input. It has no AreaId, DeviceNo, Node or TypeId, so an update cannot move a
    /// node or rebind it to another sensor or type.
    /// </summary>
    [Serializable]
    public class UpdateTunnelGasAreaNodeDto 
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string? Remark { get; set; }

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
