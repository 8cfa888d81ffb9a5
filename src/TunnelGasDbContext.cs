/*
 * EF Core context for the module's five tables. It adds two helpers that the services share: a
 * lookup by key that throws ABP's not-found exception, and a batch fetch of entities keyed by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Records;

namespace Zalvotia.Ics.TunnelGas;

public class TunnelGasDbContext(DbContextOptions<TunnelGasDbContext> options) : DbContext(options)
{
    public DbSet<TunnelGasArea> TunnelGasAreas => Set<TunnelGasArea>();

    public DbSet<TunnelGasNodeType> TunnelGasNodeTypes => Set<TunnelGasNodeType>();

    public DbSet<TunnelGasAreaNode> TunnelGasAreaNodes => Set<TunnelGasAreaNode>();

    public DbSet<TunnelGasRecord> TunnelGasRecords => Set<TunnelGasRecord>();

    public DbSet<TunnelGasAlarmRecord> TunnelGasAlarmRecords => Set<TunnelGasAlarmRecord>();

    public async Task<TEntity> FindOrThrowAsync<TEntity>(Guid id) where TEntity : class
    {
        // FindAsync can answer from entities the context already tracks without running a query.
        return await FindAsync<TEntity>(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }

    public async Task<Dictionary<Guid, TEntity>> GetByIdsAsync<TEntity>(IEnumerable<Guid> ids) where TEntity : TunnelGasAuditedEntity
    {
        // Duplicate ids are removed before the IN list is built. Ids with no matching row are
        // simply missing from the dictionary.
        var idList = ids.Distinct().ToList();
        return await Set<TEntity>().Where(e => idList.Contains(e.Id)).ToDictionaryAsync(e => e.Id);
    }
}
