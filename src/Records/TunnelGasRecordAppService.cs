/*
 * Read-only queries over the readings: a filtered page, the latest reading of each node, and a
 * per-area report of time series. Paged and current results share one mapping step. That step
 * fetches area and node names in a batch and derives each reading's alarm state from its node's
 * own thresholds. The report copies the node limits directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Enums;
using Zalvotia.Ics.TunnelGas.Records.Dtos;

namespace Zalvotia.Ics.TunnelGas.Records;

public class TunnelGasRecordAppService(TunnelGasDbContext dbContext) : ITunnelGasRecordAppService, ITransientDependency
{
    public async Task<TunnelGasRecordDto> GetAsync(Guid id)
    {
        return (await MapToDtosAsync([await dbContext.FindOrThrowAsync<TunnelGasRecord>(id)]))[0];
    }

    public async Task<PagedResultDto<TunnelGasRecordDto>> GetListAsync(TunnelGasRecordRequestDto input)
    {
        // Each filter applies only when its value is given. Both time bounds are inclusive, so an
        // EndTime of 09:00 keeps a reading taken at exactly 09:00.
        var (totalCount, records) = await dbContext.TunnelGasRecords
            .WhereIf(input.StartTime.HasValue, r => r.RecordTime >= input.StartTime)
            .WhereIf(input.EndTime.HasValue, r => r.RecordTime <= input.EndTime)
            .WhereIf(input.AreaId.HasValue, r => r.AreaId == input.AreaId)
            .ToPagedListAsync(input, "RecordTime desc");
        return new PagedResultDto<TunnelGasRecordDto>(totalCount, await MapToDtosAsync(records));
    }

    public async Task<ListResultDto<TunnelGasRecordDto>> GetCurrentListAsync()
    {
        // Returns one row per NodeId, the reading with the greatest RecordTime. Nodes without any
        // reading do not appear.
        var records = await dbContext.TunnelGasRecords
            .GroupBy(r => r.NodeId)
            .Select(g => g.OrderByDescending(r => r.RecordTime).First())
            .ToListAsync();
        return new ListResultDto<TunnelGasRecordDto>(await MapToDtosAsync(records));
    }

    public async Task<List<TunnelGasRecordReportDto>> GetReportListAsync(Guid areaId)
    {
        // Nodes come in creation order and readings oldest first, so each series is chronological.
        // All of the area's readings are loaded in one query and grouped in memory.
        var nodes = await dbContext.TunnelGasAreaNodes.Where(n => n.AreaId == areaId).OrderBy(n => n.CreationTime).ToListAsync();
        var readings = (await dbContext.TunnelGasRecords.Where(r => r.AreaId == areaId).OrderBy(r => r.RecordTime).ToListAsync())
            .ToLookup(r => r.NodeId);
        return nodes.Select(node => new TunnelGasRecordReportDto
        {
            NodeId = node.Id,
            NodeName = node.Name,
            MinValue = node.MinValue,
            MaxValue1 = node.MaxValue1,
            MaxValue2 = node.MaxValue2,
            Data = readings[node.Id].Select(r => new TunnelGasRecordReportItemDto { Time = r.RecordTime, Value = r.Value }).ToList()
        }).ToList();
    }

    private async Task<List<TunnelGasRecordDto>> MapToDtosAsync(List<TunnelGasRecord> records)
    {
        var areas = await dbContext.GetByIdsAsync<TunnelGasArea>(records.Select(r => r.AreaId));
        var nodes = await dbContext.GetByIdsAsync<TunnelGasAreaNode>(records.Select(r => r.NodeId));
        return records.Select(r =>
        {
            var node = nodes.GetValueOrDefault(r.NodeId);
            return TunnelGasMapper.ToDto(r, areas.GetValueOrDefault(r.AreaId)?.Name, node?.Name, GetAlarmState(r.Value, node));
        }).ToList();
    }

    private static TunnelGasAlarmType? GetAlarmState(double value, TunnelGasAreaNode? node)
    {
        // A reading whose node no longer exists has no thresholds, so it has no alarm state.
        if (node == null)
        {
            return null;
        }

        // The upper checks come first, so a value above both limits gets AboveMaxValue2. With
        // limits 0, 10 and 25: 30 gives AboveMaxValue2, 12 gives AboveMaxValue1 and -1 gives
        // BelowMinValue. 10 gives null, because all the comparisons are strict.
        return value > node.MaxValue2 ? TunnelGasAlarmType.AboveMaxValue2
            : value > node.MaxValue1 ? TunnelGasAlarmType.AboveMaxValue1
            : value < node.MinValue ? TunnelGasAlarmType.BelowMinValue
            : null;
    }
}
