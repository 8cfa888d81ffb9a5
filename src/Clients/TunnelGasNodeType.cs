/*
 * Entity for a gas type: its name, its measuring unit, a lower limit, MinValue1 and MinValue2, and
 * two upper thresholds.
 */
namespace Zalvotia.Ics.TunnelGas.Clients;

public class TunnelGasNodeType : TunnelGasAuditedEntity
{
    public string Name { get; set; } = null!;

    public string Unit { get; set; } = null!;

    public double MinValue { get; set; }

    public double MinValue1 { get; set; }

    public double MinValue2 { get; set; }

    public double MaxValue1 { get; set; }

    public double MaxValue2 { get; set; }

    public string? Remark { get; set; }
}
