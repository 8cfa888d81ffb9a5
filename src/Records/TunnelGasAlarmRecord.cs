using System;
using Zalvotia.Ics.TunnelGas.Enums;

namespace Zalvotia.Ics.TunnelGas.Records;

/// <summary>
/// An alarm raised from a reading, written by the devices' collector; the closing fields stay empty
/// until it is closed.
/// </summary>
public class TunnelGasAlarmRecord
{
    public Guid Id { get; set; }

    public Guid AreaId { get; set; }

    public Guid NodeId { get; set; }

    public Guid TypeId { get; set; }

    public DateTime ServerTime { get; set; }

    public DateTime RecordTime { get; set; }

    public string DeviceNo { get; set; } = null!;

    public int Node { get; set; }

    public double Value { get; set; }

    public double MinValue { get; set; }

    public double MaxValue1 { get; set; }

    public double MaxValue2 { get; set; }

    public TunnelGasAlarmType AlarmType { get; set; }

    public TunnelGasAlarmLevel AlarmLevel { get; set; }

    public bool IsClosed { get; set; }

    public DateTime CloseTime { get; set; }

    public Guid CloserId { get; set; }

    public string? CloserName { get; set; }

    public string? ProblemReason { get; set; }

    public string? TreatmentMethod { get; set; }

    public string? ProcessingResults { get; set; }
}
