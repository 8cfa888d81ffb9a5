/*
 * Starts an ABP application per test instance on its own temporary SQLite file, with configuration
 * supplied in memory. Get resolves each service from a fresh scope and keeps that scope alive
 * until Dispose. Dispose closes all scopes, shuts the application down, clears SQLite connection
 * pools and deletes the file. The helpers create an area and node type and build node input with
 * fixed thresholds.
 */
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;

namespace Zalvotia.Ics.TunnelGas.Tests;

/// <summary>
/// Starts the application on a temporary SQLite file, as the example host does on its own.
/// Each Get resolves in a new scope, so each service has its own TunnelGasDbContext.
/// </summary>
public abstract class TunnelGasTestBase : IDisposable
{
    /// <summary>
    /// A new GUID per instance gives each test its own database file, so tests never see each
    /// other's rows.
    /// </summary>
    private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), $"tunnelgas-{Guid.NewGuid():N}.db");
    private readonly List<IServiceScope> _scopes = [];
    private readonly IAbpApplicationWithInternalServiceProvider _application;

    protected TunnelGasTestBase(Type? startupModule = null)
    {
        // The startup module defaults to the application module. The whole configuration is
        // replaced, so only the connection string and the telemetry switch are set.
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
        // The scope is kept rather than disposed here, because disposing it would also dispose the
        // returned service.
        _scopes.Add(scope);
        return scope.ServiceProvider.GetRequiredService<T>();
    }

    protected async Task<(Guid AreaId, Guid TypeId)> CreateAreaAndNodeTypeAsync()
    {
        var area = await Get<ITunnelGasAreaAppService>().CreateAsync(new() { Name = "North", PhoneNumbers = "138" });
        var nodeType = await Get<ITunnelGasNodeTypeAppService>().CreateAsync(new() { Name = "CH4", Unit = "%LEL" });
        return (area.Id, nodeType.Id);
    }

    /// <summary>
    /// The thresholds 0.5, 10 and 25 are the limits that the record tests' expected alarm states
    /// rely on.
    /// </summary>
    protected static CreateTunnelGasAreaNodeDto NewNode(Guid areaId, Guid typeId, string name) => new()
    {
        AreaId = areaId, TypeId = typeId, Name = name, DeviceNo = "D-1", Node = 3, MinValue = 0.5, MaxValue1 = 10, MaxValue2 = 25
    };

    public void Dispose()
    {
        _scopes.ForEach(scope => scope.Dispose());
        _application.Shutdown();
        _application.Dispose();
        // Pooled SQLite connections can keep the file open. Clearing the pools first lets
        // File.Delete remove it.
        SqliteConnection.ClearAllPools();
        File.Delete(_databaseFile);
    }
}
