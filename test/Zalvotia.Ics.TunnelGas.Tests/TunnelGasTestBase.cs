using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

namespace Zalvotia.Ics.TunnelGas.Tests;

/// <summary>
/// Starts the application on a temporary SQLite file, as the example host does on its own.
/// Each Get resolves in a new scope, so each service has its own TunnelGasDbContext.
/// </summary>
public abstract class TunnelGasTestBase : IDisposable
{
    private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), $"tunnelgas-{Guid.NewGuid():N}.db");
    private readonly List<IServiceScope> _scopes = [];
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    protected TunnelGasTestBase(Type? startupModule = null)
    {
        _application = AbpApplicationFactory.Create(startupModule ?? typeof(TunnelGasApplicationModule), options =>
            options.Services.ReplaceConfiguration(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string?>
                {
                    ["ConnectionStrings:Default"] = $"Data Source={_databaseFile}",
                    ["Abp:Telemetry:IsEnabled"] = "false"
                })
                .Build()));
        _application.Initialize();
    }

    protected T Get<T>() where T : notnull
    {
        var scope = _application.ServiceProvider.CreateScope();
        _scopes.Add(scope);
        return scope.ServiceProvider.GetRequiredService<T>();
    }

    public void Dispose()
    {
        _scopes.ForEach(scope => scope.Dispose());
        _application.Shutdown();
        _application.Dispose();
        SqliteConnection.ClearAllPools();
        File.Delete(_databaseFile);
    }
}
