/*
 * Paged and sorted node list request that also carries an area ID.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelGas.Clients.Dtos
{
    [Serializable]
    public class TunnelGasAreaNodeRequestDto : PagedAndSortedResultRequestDto
    {
        public Guid AreaId { get; set; }
    }
}
