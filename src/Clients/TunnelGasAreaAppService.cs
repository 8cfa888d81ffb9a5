/*
 * CRUD for areas. The shared base class does all the storage work, and this class adds only the
 * unpaged full list and the Mapperly conversions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;

namespace Zalvotia.Ics.TunnelGas.Clients;

public class TunnelGasAreaAppService(TunnelGasDbContext dbContext)
    : TunnelGasCrudAppService<TunnelGasArea, TunnelGasAreaDto, PagedAndSortedResultRequestDto,
        CreateUpdateTunnelGasAreaDto, CreateUpdateTunnelGasAreaDto>(dbContext),
      ITunnelGasAreaAppService, ITransientDependency
{
    /// <summary>
    /// Returns every area, newest first, without paging or filtering.
    /// </summary>
    public Task<ListResultDto<TunnelGasAreaDto>> GetAllListAsync() => GetAllListAsync(DbContext.TunnelGasAreas);

    protected override TunnelGasArea MapToEntity(CreateUpdateTunnelGasAreaDto input) => TunnelGasMapper.ToEntity(input);

    protected override void MapToEntity(CreateUpdateTunnelGasAreaDto input, TunnelGasArea area) => TunnelGasMapper.UpdateEntity(input, area);

    /// <summary>
    /// Area DTOs need no related data, so they are built synchronously and wrapped in a completed
    /// task.
    /// </summary>
    protected override Task<List<TunnelGasAreaDto>> MapToDtosAsync(List<TunnelGasArea> areas) =>
        Task.FromResult(areas.Select(TunnelGasMapper.ToDto).ToList());
}
