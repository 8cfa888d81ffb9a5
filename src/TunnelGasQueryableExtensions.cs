/*
 * Paging helper used by every paged list. The sort is a Dynamic LINQ string such as "Name desc",
 * so property names are checked only at run time. PageBy then skips SkipCount rows and takes
 * MaxResultCount rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TunnelGas;

public static class TunnelGasQueryableExtensions
{
    /// <summary>
    /// Counts the query, then takes the requested page in input.Sorting's order, else in defaultSorting's.
    /// </summary>
    public static async Task<(long TotalCount, List<T> Items)> ToPagedListAsync<T>(
        this IQueryable<T> query, PagedAndSortedResultRequestDto input, string defaultSorting)
    {
        var totalCount = await query.LongCountAsync();
        var items = await query
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? defaultSorting : input.Sorting)
            .PageBy(input.SkipCount, input.MaxResultCount)
            .ToListAsync();
        return (totalCount, items);
    }
}
