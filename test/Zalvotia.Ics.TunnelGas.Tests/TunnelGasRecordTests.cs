/*
 * Checks the record and alarm application services against rows written straight into the database
 * context. Nodes come from the base class helpers, which create a fresh area and node type on each
 * call. Readings and alarms are stamped at whole minutes after a fixed start time, so the minute
 * decides newest-first order. The tests cover area and node names, list filters, the
 * latest-reading list, per-node report series, alarm state from thresholds, and closing alarms.
 */
using Volo.Abp.Domain.Entities;
using Xunit;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;
using Zalvotia.Ics.TunnelGas.Enums;
using Zalvotia.Ics.TunnelGas.Records;

namespace Zalvotia.Ics.TunnelGas.Tests;

/// <summary>
/// Readings and alarms are written through TunnelGasDbContext, as the devices' collector writes them.
/// </summary>
public class TunnelGasRecordTests : TunnelGasTestBase
{
    /// <summary>
    /// Each row's time is this value plus a minute offset, so the offset alone fixes ordering and
    /// time-range filtering.
    /// </summary>
    private static readonly DateTime Start = new(2026, 12, 1, 8, 0, 0);

    [Fact]
    public async Task Readings_Are_Read_With_Area_And_Node_Names_Newest_First()
    {
        var node = await CreateNodeAsync("CH4 #1");
        // The value 12 lies between MaxValue1 (10) and MaxValue2 (25), so the older reading is
        // expected to read back as AboveMaxValue1.
        var (older, newer) = (Reading(node, 1, 12), Reading(node, 2));
        await WriteAsync(older, newer);
        var records = Get<ITunnelGasRecordAppService>();

        var read = await records.GetAsync(older.Id);
        var list = await records.GetListAsync(new());

        Assert.Equal(("North", "CH4 #1", 12, TunnelGasAlarmType.AboveMaxValue1), (read.AreaName, read.NodeName, read.Value, read.AlarmState));
        Assert.Equal(2, list.TotalCount);
        Assert.Equal([newer.Id, older.Id], list.Items.Select(r => r.Id));
    }

    [Fact]
    public async Task Reading_List_Keeps_Only_The_Given_Area_And_Time_Range()
    {
        var node = await CreateNodeAsync("here");
        var otherNode = await CreateNodeAsync("elsewhere");
        // The filter below asks for minutes 2 to 3. Minutes 1 and 4 fall outside it. The other
        // node's minute-2 reading belongs to a different area, because each CreateNodeAsync call
        // makes a new area. Two rows remain, so both ends of the range are inclusive.
        await WriteAsync(Reading(node, 1), Reading(node, 2), Reading(node, 3), Reading(node, 4), Reading(otherNode, 2));

        var list = await Get<ITunnelGasRecordAppService>().GetListAsync(new()
        {
            AreaId = node.AreaId, StartTime = Start.AddMinutes(2), EndTime = Start.AddMinutes(3)
        });

        Assert.Equal(2, list.TotalCount);
        Assert.Equal([Start.AddMinutes(3), Start.AddMinutes(2)], list.Items.Select(r => r.RecordTime));
    }

    [Fact]
    public async Task Current_List_Holds_Only_Each_Nodes_Latest_Reading()
    {
        var node = await CreateNodeAsync("first");
        var otherNode = await CreateNodeAsync("second");
        // Rows are written out of time order. The latest reading for "first" is minute 2 with
        // value 7, and for "second" it is minute 1 with value 8. Order() sorts the tuples by name,
        // so the service's own ordering does not matter.
        await WriteAsync(Reading(node, 2, 7), Reading(node, 1), Reading(otherNode, 0), Reading(otherNode, 1, 8));

        var current = await Get<ITunnelGasRecordAppService>().GetCurrentListAsync();

        Assert.Equal([("first", 7), ("second", 8)], current.Items.Select(r => (r.NodeName, r.Value)).Order());
    }

    [Fact]
    public async Task Report_Gives_One_Series_Per_Node_Of_The_Area_In_Time_Order()
    {
        // Both nodes are created in one shared area. The "elsewhere" node gets its own area, so
        // its reading with value 9 must not reach the report.
        var (areaId, typeId) = await CreateAreaAndNodeTypeAsync();
        var first = await Get<ITunnelGasAreaNodeAppService>().CreateAsync(NewNode(areaId, typeId, "first"));
        await Get<ITunnelGasAreaNodeAppService>().CreateAsync(NewNode(areaId, typeId, "second"));
        // The minute-2 reading is written before the minute-1 reading, so the report has to sort
        // each series by time itself.
        await WriteAsync(Reading(first, 2, 2), Reading(first, 1, 1), Reading(await CreateNodeAsync("elsewhere"), 1, 9));

        var report = await Get<ITunnelGasRecordAppService>().GetReportListAsync(areaId);

        Assert.Equal([("first", 0.5, 10, 25), ("second", 0.5, 10, 25)], report.Select(s => (s.NodeName, s.MinValue, s.MaxValue1, s.MaxValue2)));
        Assert.Equal([(Start.AddMinutes(1), 1), (Start.AddMinutes(2), 2)], report[0].Data.Select(d => (d.Time, d.Value)));
        // The node with no readings still gets its own series, with an empty Data list.
        Assert.Empty(report[1].Data);
    }

    [Fact]
    public async Task Alarm_State_Follows_The_Nodes_Thresholds()
    {
        var node = await CreateNodeAsync("CH4 #1");
        // With thresholds 0.5, 10 and 25, the values map as follows: 0.1 is below the minimum, 5
        // is in range (null), 15 is above MaxValue1, and 30 is above MaxValue2. The list comes
        // back newest first, so the expected states run in reverse order of writing.
        await WriteAsync(Reading(node, 1, 0.1), Reading(node, 2, 5), Reading(node, 3, 15), Reading(node, 4, 30));

        var list = await Get<ITunnelGasRecordAppService>().GetListAsync(new());

        Assert.Equal([TunnelGasAlarmType.AboveMaxValue2, TunnelGasAlarmType.AboveMaxValue1, null, TunnelGasAlarmType.BelowMinValue],
            list.Items.Select(r => r.AlarmState));
    }

    [Fact]
    public async Task Alarm_Records_Are_Read_Listed_And_Closed()
    {
        var node = await CreateNodeAsync("CH4 #1");
        var (older, newer) = (Alarm(node, 1), Alarm(node, 2));
        await WriteAsync(older, newer);
        var alarms = Get<ITunnelGasAlarmRecordAppService>();

        var read = await alarms.GetAsync(older.Id);
        Assert.Equal(("North", "CH4 #1", TunnelGasAlarmType.AboveMaxValue2), (read.AreaName, read.NodeName, read.AlarmType));
        Assert.Equal([newer.Id, older.Id], (await alarms.GetListAsync(new())).Items.Select(a => a.Id));

        var closerId = Guid.NewGuid();
        var closed = await alarms.CloseAsync(older.Id, new()
        {
            IsClosed = true, CloseTime = Start.AddHours(1), CloserId = closerId, CloserName = "Li",
            ProblemReason = "leak", TreatmentMethod = "ventilated", ProcessingResults = "normal"
        });
        Assert.Equal((older.Id, true, "CH4 #1"), (closed.Id, closed.IsClosed, closed.NodeName));
        // The alarm is re-read through a fresh scope and DbContext. The closing fields must
        // therefore come from the database, not from the entity tracked by the service that closed
        // it.
        read = await Get<ITunnelGasAlarmRecordAppService>().GetAsync(older.Id);
        Assert.Equal((true, Start.AddHours(1), closerId, "Li", "leak", "ventilated", "normal"),
            (read.IsClosed, read.CloseTime, read.CloserId, read.CloserName, read.ProblemReason, read.TreatmentMethod, read.ProcessingResults));
    }

    [Fact]
    public async Task Alarm_Count_Leaves_Out_Closed_Alarms_And_Falls_After_Close()
    {
        var node = await CreateNodeAsync("CH4 #1");
        var open = Alarm(node, 1);
        var closed = Alarm(node, 3);
        // This row is stored already closed, so only two of the three alarms count at first.
        closed.IsClosed = true;
        await WriteAsync(open, Alarm(node, 2), closed);
        var alarms = Get<ITunnelGasAlarmRecordAppService>();

        Assert.Equal(2, await alarms.GetAlarmCountAsync());
        await alarms.CloseAsync(open.Id, new() { IsClosed = true });
        // Closing the first open alarm drops the count from 2 to 1.
        Assert.Equal(1, await Get<ITunnelGasAlarmRecordAppService>().GetAlarmCountAsync());
    }

    [Fact]
    public async Task Closing_An_Unknown_Alarm_Throws_Entity_Not_Found()
    {
        await Assert.ThrowsAsync<EntityNotFoundException>(() =>
            Get<ITunnelGasAlarmRecordAppService>().CloseAsync(Guid.NewGuid(), new() { IsClosed = true }));
    }

    /// <summary>
    /// Each call creates a new area named "North" and a new node type. Nodes from separate calls
    /// therefore never share an area.
    /// </summary>
    private async Task<TunnelGasAreaNodeDto> CreateNodeAsync(string name)
    {
        var (areaId, typeId) = await CreateAreaAndNodeTypeAsync();
        return await Get<ITunnelGasAreaNodeAppService>().CreateAsync(NewNode(areaId, typeId, name));
    }

    /// <summary>
    /// Rows are added to the context by their runtime types and saved together, bypassing the
    /// application services.
    /// </summary>
    private async Task WriteAsync(params object[] rows)
    {
        var dbContext = Get<TunnelGasDbContext>();
        dbContext.AddRange(rows);
        await dbContext.SaveChangesAsync();
    }

    /// <summary>
    /// The reading copies the node's area, id, device number and node index. ServerTime and
    /// RecordTime are both Start plus minute. The default value of 5 lies inside the 0.5 to 25
    /// thresholds.
    /// </summary>
    private static TunnelGasRecord Reading(TunnelGasAreaNodeDto node, int minute, double value = 5) => new()
    {
        AreaId = node.AreaId, NodeId = node.Id, DeviceNo = node.DeviceNo, Node = node.Node,
        ServerTime = Start.AddMinutes(minute), RecordTime = Start.AddMinutes(minute), Value = value
    };

    /// <summary>
    /// Value 30 is above the copied MaxValue2 of 25, which matches the AboveMaxValue2 alarm type
    /// set here.
    /// </summary>
    private static TunnelGasAlarmRecord Alarm(TunnelGasAreaNodeDto node, int minute) => new()
    {
        AreaId = node.AreaId, NodeId = node.Id, TypeId = node.TypeId, DeviceNo = node.DeviceNo, Node = node.Node,
        ServerTime = Start.AddMinutes(minute), RecordTime = Start.AddMinutes(minute), Value = 30,
        MinValue = node.MinValue, MaxValue1 = node.MaxValue1, MaxValue2 = node.MaxValue2,
        AlarmType = TunnelGasAlarmType.AboveMaxValue2, AlarmLevel = TunnelGasAlarmLevel.Alarm
    };
}
