/*
 * Area as returned to clients. It has the same name, phone numbers and remark as the create/update
 * input, plus the ID and full audit fields inherited from FullAuditedEntityDto.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelGas.Clients.Dtos
{
    [Serializable]
    public class TunnelGasAreaDto 
        : FullAuditedEntityDto<Guid>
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
