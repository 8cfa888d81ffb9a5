/*
 * Input shared by area create and update. It carries the name, comma-separated phone numbers and
 * an optional remark, but no ID or audit fields.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.TunnelGas.Clients.Dtos
{
    [Serializable]
    public class CreateUpdateTunnelGasAreaDto 
    {
        /// <summary>
        /// 区域名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 联系人手机号（多个逗号分隔）当久有变化后，就发送预警短信
        /// </summary>
        public string PhoneNumbers { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string? Remark { get; set; }
    }
}
