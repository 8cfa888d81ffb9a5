// Stand-in for the DTO base classes of the ABP package Volo.Abp.Ddd.Application.Contracts.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

public class EntityDto<TKey>
{
    public TKey Id { get; set; } = default!;
}

/// <summary>
/// Only the two times here; ABP's class also has creator, modifier and deletion fields.
/// </summary>
public class FullAuditedEntityDto<TKey> : EntityDto<TKey>
{
    public DateTime CreationTime { get; set; }

    public DateTime? LastModificationTime { get; set; }
}

public class PagedAndSortedResultRequestDto
{
    public int SkipCount { get; set; }

    public int MaxResultCount { get; set; } = 10;

    public string? Sorting { get; set; }
}

public class ListResultDto<T>(IReadOnlyList<T> items)
{
    public IReadOnlyList<T> Items { get; } = items;
}

public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items) : ListResultDto<T>(items)
{
    public long TotalCount { get; } = totalCount;
}
