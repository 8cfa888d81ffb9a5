using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;

namespace Zalvotia.Ics.TunnelGas;

[Mapper(RequiredMappingStrategy = RequiredMappingStrategy.Source)]
public static partial class TunnelGasMapper
{
    public static partial TunnelGasAreaDto ToDto(TunnelGasArea area);

    public static partial TunnelGasArea ToEntity(CreateUpdateTunnelGasAreaDto input);

    public static partial void UpdateEntity(CreateUpdateTunnelGasAreaDto input, TunnelGasArea area);

    public static partial TunnelGasNodeTypeDto ToDto(TunnelGasNodeType nodeType);

    public static partial TunnelGasNodeType ToEntity(CreateUpdateTunnelGasNodeTypeDto input);

    public static partial void UpdateEntity(CreateUpdateTunnelGasNodeTypeDto input, TunnelGasNodeType nodeType);

    public static partial TunnelGasAreaNodeDto ToDto(TunnelGasAreaNode node, string? typeName);

    public static partial TunnelGasAreaNode ToEntity(CreateTunnelGasAreaNodeDto input);

    public static partial void UpdateEntity(UpdateTunnelGasAreaNodeDto input, TunnelGasAreaNode node);
}
