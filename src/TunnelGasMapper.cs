/*
 * Mapperly generates the bodies of these conversions at build time. RequiredMappingStrategy.Source
 * makes it report source members that have no target member. Extra parameters such as typeName,
 * areaName, nodeName and alarmState fill the DTO members with the same names; this is how the
 * services pass in names they looked up.
 */
using Riok.Mapperly.Abstractions;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;
using Zalvotia.Ics.TunnelGas.Enums;
using Zalvotia.Ics.TunnelGas.Records;
using Zalvotia.Ics.TunnelGas.Records.Dtos;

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

    /// <summary>
    /// Updates the existing node in place. The tests show that AreaId, DeviceNo, Node and TypeId
    /// keep the values they had at creation.
    /// </summary>
    public static partial void UpdateEntity(UpdateTunnelGasAreaNodeDto input, TunnelGasAreaNode node);

    public static partial TunnelGasRecordDto ToDto(TunnelGasRecord record, string? areaName, string? nodeName, TunnelGasAlarmType? alarmState);

    public static partial TunnelGasAlarmRecordDto ToDto(TunnelGasAlarmRecord alarmRecord, string? areaName, string? nodeName);

    public static partial void UpdateEntity(CloseTunnelGasAlarmRecordDto input, TunnelGasAlarmRecord alarmRecord);
}
