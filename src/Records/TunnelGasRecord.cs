using System;

namespace Zalvotia.Ics.TunnelGas.Records;

/// <summary>
/// One reading of a node, written by the devices' collector.
/// </summary>
public class TunnelGasRecord
{
    public Guid Id { get; set; }

    public Guid AreaId { get; set; }

    public Guid NodeId { get; set; }

    public DateTime ServerTime { get; set; }

    public DateTime RecordTime { get; set; }

    public string DeviceNo { get; set; } = null!;

    public int Node { get; set; }

    public double Value { get; set; }
}
