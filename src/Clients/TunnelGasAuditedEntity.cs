/*
 * Base for the client entities: a Guid key plus creation and last-modification times.
 */
using System;

namespace Zalvotia.Ics.TunnelGas.Clients;

public abstract class TunnelGasAuditedEntity
{
    public Guid Id { get; set; }

    public DateTime CreationTime { get; set; }

    public DateTime? LastModificationTime { get; set; }
}
