/*
 * Entity for one sensor node of an area. It holds its device and node number, its node type by
 * TypeId, and its own three thresholds.
 */
using System;

namespace Zalvotia.Ics.TunnelGas.Clients;

public class TunnelGasAreaNode : TunnelGasAuditedEntity
{
    public Guid AreaId { get; set; }

    public string Name { get; set; } = null!;

    public string DeviceNo { get; set; } = null!;

    public int Node { get; set; }

    public string? Remark { get; set; }

    public Guid TypeId { get; set; }

    public double MinValue { get; set; }

    public double MaxValue1 { get; set; }

    public double MaxValue2 { get; set; }
}
