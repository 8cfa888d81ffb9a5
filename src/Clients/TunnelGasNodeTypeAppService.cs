/*
 * CRUD for node types through the shared base class. It has the same shape as the area service: an
 * unpaged full list and synchronous Mapperly conversions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;

namespace Zalvotia.Ics.TunnelGas.Clients;

public class TunnelGasNodeTypeAppService(TunnelGasDbContext dbContext)
    : TunnelGasCrudAppService<TunnelGasNodeType, TunnelGasNodeTypeDto, PagedAndSortedResultRequestDto,
        CreateUpdateTunnelGasNodeTypeDto, CreateUpdateTunnelGasNodeTypeDto>(dbContext),
      ITunnelGasNodeTypeAppService, ITransientDependency
{
    /// <summary>
    /// Every node type, newest first.
    /// </summary>
    public Task<ListResultDto<TunnelGasNodeTypeDto>> GetAllListAsync() => GetAllListAsync(DbContext.TunnelGasNodeTypes);

    protected override TunnelGasNodeType MapToEntity(CreateUpdateTunnelGasNodeTypeDto input) => TunnelGasMapper.ToEntity(input);

    /// <summary>
    /// Changes the entity that the base class loaded, in place, so the base's SaveChangesAsync
    /// persists the change.
    /// </summary>
    protected override void MapToEntity(CreateUpdateTunnelGasNodeTypeDto input, TunnelGasNodeType nodeType) => TunnelGasMapper.UpdateEntity(input, nodeType);

    /// <summary>
    /// Node type DTOs need no related data, so no database lookups are made.
    /// </summary>
    protected override Task<List<TunnelGasNodeTypeDto>> MapToDtosAsync(List<TunnelGasNodeType> nodeTypes) =>
        Task.FromResult(nodeTypes.Select(TunnelGasMapper.ToDto).ToList());
}
