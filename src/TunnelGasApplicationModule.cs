using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.TunnelGas;

/// <summary>
/// Stores the module's data in the SQLite database of the connection string "Default", and creates
/// its schema when the application initializes.
/// </summary>
[DependsOn(typeof(TunnelGasApplicationContractsModule))]
public class TunnelGasApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration().GetConnectionString("Default");
        context.Services.AddDbContext<TunnelGasDbContext>(options => options.UseSqlite(connectionString));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<TunnelGasDbContext>().Database.EnsureCreated();
    }
}
