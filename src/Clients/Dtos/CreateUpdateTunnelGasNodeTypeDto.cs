using System;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelGas.Clients.Dtos
{
    /// <summary>
    /// Node type input. It holds two more lower limits than a node does, MinValue1 and MinValue2.
    /// </summary>
    [Serializable]
    public class CreateUpdateTunnelGasNodeTypeDto 
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// 最小值1
        /// </summary>
        public double MinValue1 { get; set; }

        /// <summary>
        /// 最小值2
        /// </summary>
        public double MinValue2 { get; set; }

        /// <summary>
        /// 最大值1
        /// </summary>
        public double MaxValue1 { get; set; }

        /// <summary>
        /// 最大值2
        /// </summary>
        public double MaxValue2 { get; set; }
        
        /// <summary>
        /// 备注
        /// </summary>
        public string? Remark { get; set; }
    }
}
