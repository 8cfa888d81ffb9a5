/*
 * Subclasses supply the mapping hooks and may narrow the list query. The public operations work on
 * one TunnelGasDbContext, stamp audit times with local DateTime.Now and save at once. Every result
 * is built through the subclass's batch MapToDtosAsync, so single entities go through the same
 * mapping as lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelGas.Clients;

/// <summary>
/// The create, update, delete, get and list operations that areas, node types and nodes share.
/// </summary>
public abstract class TunnelGasCrudAppService<TEntity, TEntityDto, TGetListInput, TCreateInput, TUpdateInput>(
    TunnelGasDbContext dbContext)
    where TEntity : TunnelGasAuditedEntity
    where TGetListInput : PagedAndSortedResultRequestDto
{
    protected TunnelGasDbContext DbContext { get; } = dbContext;

    protected abstract TEntity MapToEntity(TCreateInput input);

    protected abstract void MapToEntity(TUpdateInput input, TEntity entity);

    protected abstract Task<List<TEntityDto>> MapToDtosAsync(List<TEntity> entities);

    /// <summary>
    /// By default the list covers the whole table, and TGetListInput is used only for paging and
    /// sorting.
    /// </summary>
    protected virtual IQueryable<TEntity> CreateFilteredQuery(TGetListInput input) => DbContext.Set<TEntity>();

    public async Task<TEntityDto> GetAsync(Guid id)
    {
        return await MapToDtoAsync(await DbContext.FindOrThrowAsync<TEntity>(id));
    }

    public async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
    {
        // The count is taken before paging, so TotalCount covers every match. Without a Sorting
        // value, the newest rows come first.
        var (totalCount, entities) = await CreateFilteredQuery(input).ToPagedListAsync(input, "CreationTime desc");
        return new PagedResultDto<TEntityDto>(totalCount, await MapToDtosAsync(entities));
    }

    protected async Task<ListResultDto<TEntityDto>> GetAllListAsync(IQueryable<TEntity> query)
    {
        return new ListResultDto<TEntityDto>(await MapToDtosAsync(await query.OrderByDescending(e => e.CreationTime).ToListAsync()));
    }

    public async Task<TEntityDto> CreateAsync(TCreateInput input)
    {
        var entity = MapToEntity(input);
        // The creation time always comes from this call, whatever the mapped input holds.
        entity.CreationTime = DateTime.Now;
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        return await MapToDtoAsync(entity);
    }

    public async Task<TEntityDto> UpdateAsync(Guid id, TUpdateInput input)
    {
        var entity = await DbContext.FindOrThrowAsync<TEntity>(id);
        MapToEntity(input, entity);
        // Only updates stamp LastModificationTime, so it stays null after a create.
        entity.LastModificationTime = DateTime.Now;
        await DbContext.SaveChangesAsync();
        return await MapToDtoAsync(entity);
    }

    public async Task DeleteAsync(Guid id)
    {
        DbContext.Remove(await DbContext.FindOrThrowAsync<TEntity>(id));
        await DbContext.SaveChangesAsync();
    }

    /// <summary>
    /// Wraps the entity in a one-element list so that the batch mapping serves it, then takes back
    /// the single result.
    /// </summary>
    private async Task<TEntityDto> MapToDtoAsync(TEntity entity) => (await MapToDtosAsync([entity]))[0];
}
