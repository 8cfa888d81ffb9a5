/*
 * CRUD for the nodes of an area on top of the shared base class. Unlike the area and node type
 * services, both list paths here are limited to a single AreaId. Each DTO also carries the name of
 * its node type, and those names are fetched in one batch per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;

namespace Zalvotia.Ics.TunnelGas.Clients;

public class TunnelGasAreaNodeAppService(TunnelGasDbContext dbContext)
    : TunnelGasCrudAppService<TunnelGasAreaNode, TunnelGasAreaNodeDto, TunnelGasAreaNodeRequestDto,
        CreateTunnelGasAreaNodeDto, UpdateTunnelGasAreaNodeDto>(dbContext),
      ITunnelGasAreaNodeAppService, ITransientDependency
{
    public Task<ListResultDto<TunnelGasAreaNodeDto>> GetAllListAsync(Guid areaId) =>
        GetAllListAsync(DbContext.TunnelGasAreaNodes.Where(n => n.AreaId == areaId));

    /// <summary>
    /// The paged GetListAsync shows only the nodes whose AreaId equals input.AreaId, then sorts and
    /// pages them.
    /// </summary>
    protected override IQueryable<TunnelGasAreaNode> CreateFilteredQuery(TunnelGasAreaNodeRequestDto input) =>
        DbContext.TunnelGasAreaNodes.Where(n => n.AreaId == input.AreaId);

    protected override TunnelGasAreaNode MapToEntity(CreateTunnelGasAreaNodeDto input) => TunnelGasMapper.ToEntity(input);

    protected override void MapToEntity(UpdateTunnelGasAreaNodeDto input, TunnelGasAreaNode node) => TunnelGasMapper.UpdateEntity(input, node);

    protected override async Task<List<TunnelGasAreaNodeDto>> MapToDtosAsync(List<TunnelGasAreaNode> nodes)
    {
        var nodeTypes = await DbContext.GetByIdsAsync<TunnelGasNodeType>(nodes.Select(n => n.TypeId));
        // A TypeId with no stored node type, for example after the type was deleted, gives a null
        // TypeName rather than an error.
        return nodes.Select(n => TunnelGasMapper.ToDto(n, nodeTypes.GetValueOrDefault(n.TypeId)?.Name)).ToList();
    }
}
