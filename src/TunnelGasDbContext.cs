using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.TunnelGas.Clients;

namespace Zalvotia.Ics.TunnelGas;

public class TunnelGasDbContext(DbContextOptions<TunnelGasDbContext> options) : DbContext(options)
{
    public DbSet<TunnelGasArea> TunnelGasAreas => Set<TunnelGasArea>();

    public DbSet<TunnelGasNodeType> TunnelGasNodeTypes => Set<TunnelGasNodeType>();

    public DbSet<TunnelGasAreaNode> TunnelGasAreaNodes => Set<TunnelGasAreaNode>();

    public async Task<TEntity> FindOrThrowAsync<TEntity>(Guid id) where TEntity : class
    {
        return await FindAsync<TEntity>(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }
}
