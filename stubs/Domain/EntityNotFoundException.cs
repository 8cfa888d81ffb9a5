// Stand-in for EntityNotFoundException of the ABP package Volo.Abp.Ddd.Domain.
using System;

namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException(Type entityType, object id)
    : AbpException($"There is no {entityType.Name} with the id {id}.")
{
    public Type EntityType { get; } = entityType;

    public object Id { get; } = id;
}
