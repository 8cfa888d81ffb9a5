/*
 * Node type service contract with paged, sorted listing and one input type for create and update.
 * GetAllListAsync returns the types as a ListResultDto, which has no total count.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelGas.Clients;

public interface ITunnelGasNodeTypeAppService :
    ICrudAppService< 
        TunnelGasNodeTypeDto, 
        Guid, 
        PagedAndSortedResultRequestDto,
        CreateUpdateTunnelGasNodeTypeDto,
        CreateUpdateTunnelGasNodeTypeDto>
{
    Task<ListResultDto<TunnelGasNodeTypeDto>> GetAllListAsync();
}
