/*
 * Entity for a monitored area: a required name, phone numbers and an optional remark.
 */
namespace Zalvotia.Ics.TunnelGas.Clients;

public class TunnelGasArea : TunnelGasAuditedEntity
{
    public string Name { get; set; } = null!;

    public string PhoneNumbers { get; set; } = null!;

    public string? Remark { get; set; }
}
