/*
 * Reads and closes alarm records, and never creates them. Paged lists are ordered by newest
 * RecordTime first unless a sort is given. Every DTO is built by one batch step, which fetches the
 * area and node names for all the records in two queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Records.Dtos;

namespace Zalvotia.Ics.TunnelGas.Records;

public class TunnelGasAlarmRecordAppService(TunnelGasDbContext dbContext) : ITunnelGasAlarmRecordAppService, ITransientDependency
{
    public async Task<TunnelGasAlarmRecordDto> GetAsync(Guid id)
    {
        // A single record goes through the list mapping as a one-element list.
        return (await MapToDtosAsync([await dbContext.FindOrThrowAsync<TunnelGasAlarmRecord>(id)]))[0];
    }

    public async Task<PagedResultDto<TunnelGasAlarmRecordDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        var (totalCount, alarmRecords) = await dbContext.TunnelGasAlarmRecords.ToPagedListAsync(input, "RecordTime desc");
        return new PagedResultDto<TunnelGasAlarmRecordDto>(totalCount, await MapToDtosAsync(alarmRecords));
    }

    /// <summary>
    /// Counts the alarms that are not closed.
    /// </summary>
    public Task<int> GetAlarmCountAsync()
    {
        // The filter runs in the database, so no records are loaded to count them.
        return dbContext.TunnelGasAlarmRecords.CountAsync(a => !a.IsClosed);
    }

    public async Task<TunnelGasAlarmRecordDto> CloseAsync(Guid id, CloseTunnelGasAlarmRecordDto input)
    {
        var alarmRecord = await dbContext.FindOrThrowAsync<TunnelGasAlarmRecord>(id);
        // The close input is copied onto the tracked record, and SaveChangesAsync then writes
        // those fields.
        TunnelGasMapper.UpdateEntity(input, alarmRecord);
        await dbContext.SaveChangesAsync();
        return (await MapToDtosAsync([alarmRecord]))[0];
    }

    private async Task<List<TunnelGasAlarmRecordDto>> MapToDtosAsync(List<TunnelGasAlarmRecord> alarmRecords)
    {
        // An area or node that no longer exists, for example after it was deleted, gives a null
        // name in the DTO instead of an error.
        var areas = await dbContext.GetByIdsAsync<TunnelGasArea>(alarmRecords.Select(a => a.AreaId));
        var nodes = await dbContext.GetByIdsAsync<TunnelGasAreaNode>(alarmRecords.Select(a => a.NodeId));
        return alarmRecords
            .Select(a => TunnelGasMapper.ToDto(a, areas.GetValueOrDefault(a.AreaId)?.Name, nodes.GetValueOrDefault(a.NodeId)?.Name))
            .ToList();
    }
}
