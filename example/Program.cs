/*
 * Starts the tunnel-gas ABP module with configuration read from the executable's folder. It then
 * creates a methane node type, an area and one node in that area through the three app services.
 * It prints them back through the list calls and shuts the application down.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.TunnelGas;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;

using var application = await AbpApplicationFactory.CreateAsync<TunnelGasApplicationModule>(options =>
    options.Configuration.BasePath = AppContext.BaseDirectory);
// InitializeAsync has to run before any service is used, because module initialization creates the
// database schema.
await application.InitializeAsync();

var services = application.ServiceProvider;
var nodeTypes = services.GetRequiredService<ITunnelGasNodeTypeAppService>();
var areas = services.GetRequiredService<ITunnelGasAreaAppService>();
var nodes = services.GetRequiredService<ITunnelGasAreaNodeAppService>();

var methane = await nodeTypes.CreateAsync(new CreateUpdateTunnelGasNodeTypeDto
{
    Name = "CH4", Unit = "%LEL", MinValue = 0, MaxValue1 = 10, MaxValue2 = 25
});
var area = await areas.CreateAsync(new CreateUpdateTunnelGasAreaDto { Name = "North portal", PhoneNumbers = "13800000000" });
// The node stores its own copy of the type's three limits, so a later update of the node type
// leaves this node's thresholds as they are.
var node = await nodes.CreateAsync(new CreateTunnelGasAreaNodeDto
{
    AreaId = area.Id, Name = "CH4 at K1+200", DeviceNo = "GD-01", Node = 1, TypeId = methane.Id,
    MinValue = methane.MinValue, MaxValue1 = methane.MaxValue1, MaxValue2 = methane.MaxValue2
});
Console.WriteLine($"Created node type {methane.Name} ({methane.Unit}), area {area.Name} and node {node.Name}.");

Console.WriteLine($"Areas: {string.Join(", ", (await areas.GetAllListAsync()).Items.Select(a => a.Name))}");
foreach (var areaNode in (await nodes.GetAllListAsync(area.Id)).Items)
{
    Console.WriteLine($"Node of {area.Name}: {areaNode.Name}, device {areaNode.DeviceNo} node {areaNode.Node}, " +
        $"type {areaNode.TypeName}, limits {areaNode.MinValue} / {areaNode.MaxValue1} / {areaNode.MaxValue2}");
}

await application.ShutdownAsync();
