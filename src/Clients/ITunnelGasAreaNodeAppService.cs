/*
 * Node service contract whose list input adds an area ID. Create and update use separate inputs
 * because the update input lacks area, device number, node number and type. GetAllListAsync takes
 * an area ID.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.TunnelGas.Clients;

public interface ITunnelGasAreaNodeAppService :
    ICrudAppService<
        TunnelGasAreaNodeDto,  
        Guid,
        TunnelGasAreaNodeRequestDto,
        CreateTunnelGasAreaNodeDto,
        UpdateTunnelGasAreaNodeDto>
{
    Task<ListResultDto<TunnelGasAreaNodeDto>> GetAllListAsync(Guid areaId);
}
