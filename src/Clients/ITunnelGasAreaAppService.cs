/*
 * Area service contract with standard ABP CRUD and paged, sorted listing, using one input type for
 * both create and update. GetAllListAsync returns a ListResultDto, which has no total count.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelGas.Clients;

public interface ITunnelGasAreaAppService :
    ICrudAppService< 
        TunnelGasAreaDto, 
        Guid, 
        PagedAndSortedResultRequestDto,
        CreateUpdateTunnelGasAreaDto,
        CreateUpdateTunnelGasAreaDto>
{
    Task<ListResultDto<TunnelGasAreaDto>> GetAllListAsync();
}
