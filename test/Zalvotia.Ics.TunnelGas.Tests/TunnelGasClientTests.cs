/*
 * xUnit tests of the three client app services against the module's database, using
 * TunnelGasTestBase's Get helper. They cover the full create, update, read, list and delete round
 * trip, and paging with the default newest-first order. They also cover the area filtering of
 * nodes with the type-name lookup, the node fields that an update leaves alone, and the not-found
 * exception.
 */
using Volo.Abp.Domain.Entities;
using Xunit;
using Zalvotia.Ics.TunnelGas.Clients;
using Zalvotia.Ics.TunnelGas.Clients.Dtos;

namespace Zalvotia.Ics.TunnelGas.Tests;

public class TunnelGasClientTests : TunnelGasTestBase
{
    [Fact]
    public async Task Area_Is_Created_Updated_Read_Listed_And_Deleted()
    {
        var areas = Get<ITunnelGasAreaAppService>();
        var id = (await areas.CreateAsync(new() { Name = "North", PhoneNumbers = "138", Remark = "portal" })).Id;
        await areas.UpdateAsync(id, new() { Name = "South", PhoneNumbers = "139" });

        var read = await Get<ITunnelGasAreaAppService>().GetAsync(id);
        // Remark was not sent in the update, so it comes back null: the update replaces the mapped
        // fields rather than merging them.
        Assert.Equal(("South", "139", null), (read.Name, read.PhoneNumbers, read.Remark));
        // UpdateAsync sets this value; a create alone leaves it null.
        Assert.NotNull(read.LastModificationTime);
        Assert.Equal(id, Assert.Single((await areas.GetListAsync(new())).Items).Id);
        Assert.Equal(id, Assert.Single((await areas.GetAllListAsync()).Items).Id);

        await areas.DeleteAsync(id);
        Assert.Empty((await Get<ITunnelGasAreaAppService>().GetAllListAsync()).Items);
    }

    [Fact]
    public async Task Node_Type_Is_Created_Updated_Read_Listed_And_Deleted()
    {
        var nodeTypes = Get<ITunnelGasNodeTypeAppService>();
        var id = (await nodeTypes.CreateAsync(new() { Name = "CH4", Unit = "%LEL" })).Id;
        await nodeTypes.UpdateAsync(id, new() { Name = "CO", Unit = "ppm", MinValue1 = 2, MaxValue2 = 50 });

        var read = await Get<ITunnelGasNodeTypeAppService>().GetAsync(id);
        Assert.Equal(("CO", "ppm", 2, 50), (read.Name, read.Unit, read.MinValue1, read.MaxValue2));
        Assert.Equal(id, Assert.Single((await nodeTypes.GetListAsync(new())).Items).Id);
        Assert.Equal(id, Assert.Single((await nodeTypes.GetAllListAsync()).Items).Id);

        await nodeTypes.DeleteAsync(id);
        Assert.Empty((await Get<ITunnelGasNodeTypeAppService>().GetAllListAsync()).Items);
    }

    [Fact]
    public async Task Node_Is_Created_With_Its_Own_Thresholds_Updated_Read_And_Deleted()
    {
        // CreateAreaAndNodeTypeAsync and NewNode come from the test base, and they supply the name
        // CH4 and the expected 0.5, 10 and 25.
        var (areaId, typeId) = await CreateAreaAndNodeTypeAsync();
        var nodes = Get<ITunnelGasAreaNodeAppService>();
        var created = await nodes.CreateAsync(NewNode(areaId, typeId, "CH4 #1"));
        // TypeName is resolved from the stored node type, so CH4 here shows that the lookup in
        // MapToDtosAsync works.
        Assert.Equal((typeId, "CH4", 0.5, 10, 25), (created.TypeId, created.TypeName, created.MinValue, created.MaxValue1, created.MaxValue2));

        await nodes.UpdateAsync(created.Id, new() { Name = "CH4 #2", Remark = "moved", MinValue = 1, MaxValue1 = 12, MaxValue2 = 30 });
        var read = await Get<ITunnelGasAreaNodeAppService>().GetAsync(created.Id);
        Assert.Equal(("CH4 #2", "moved", 1, 12, 30), (read.Name, read.Remark, read.MinValue, read.MaxValue1, read.MaxValue2));

        await nodes.DeleteAsync(created.Id);
        Assert.Empty((await Get<ITunnelGasAreaNodeAppService>().GetAllListAsync(areaId)).Items);
    }

    [Fact]
    public async Task List_Is_Paged_And_Sorted_Newest_First_Unless_Sorting_Is_Given()
    {
        var areas = Get<ITunnelGasAreaAppService>();
        // The areas are created in the order B, A, C, so newest first gives C, A, B.
        foreach (var name in new[] { "B", "A", "C" })
        {
            await areas.CreateAsync(new() { Name = name, PhoneNumbers = "" });
        }

        // With a page size of one, skipping the first of C, A, B leaves A.
        var secondPage = await areas.GetListAsync(new() { SkipCount = 1, MaxResultCount = 1 });
        // An explicit Sorting replaces the newest-first default: "Name desc" gives C, B, and the
        // page stops at two items.
        var byName = await areas.GetListAsync(new() { Sorting = "Name desc", MaxResultCount = 2 });

        Assert.Equal(["C", "A", "B"], (await areas.GetListAsync(new())).Items.Select(a => a.Name));
        // TotalCount stays at three whatever page is asked for, because the count is taken before
        // paging.
        Assert.Equal([3, 3], new[] { secondPage.TotalCount, byName.TotalCount });
        Assert.Equal(["A"], secondPage.Items.Select(a => a.Name));
        Assert.Equal(["C", "B"], byName.Items.Select(a => a.Name));
    }

    [Fact]
    public async Task Node_Lists_Hold_Only_Their_Areas_Nodes_With_The_Type_Name()
    {
        var (areaId, typeId) = await CreateAreaAndNodeTypeAsync();
        var (otherAreaId, _) = await CreateAreaAndNodeTypeAsync();
        var nodes = Get<ITunnelGasAreaNodeAppService>();
        await nodes.CreateAsync(NewNode(areaId, typeId, "typed"));
        // A random TypeId matches no node type, so this node is listed with a null TypeName.
        await nodes.CreateAsync(NewNode(areaId, Guid.NewGuid(), "untyped"));
        await nodes.CreateAsync(NewNode(otherAreaId, typeId, "elsewhere"));

        // Sorting by Name puts "typed" before "untyped", and the node of the other area is
        // filtered out.
        var paged = await nodes.GetListAsync(new() { AreaId = areaId, Sorting = "Name" });

        Assert.Equal(2, paged.TotalCount);
        Assert.Equal([("typed", "CH4"), ("untyped", null)], paged.Items.Select(n => (n.Name, n.TypeName)));
        // GetAllListAsync always returns newest first, so "untyped", which was created later,
        // comes first.
        Assert.Equal(["untyped", "typed"], (await nodes.GetAllListAsync(areaId)).Items.Select(n => n.Name));
    }

    [Fact]
    public async Task Node_Update_Leaves_Area_Device_Node_And_Type_As_Created()
    {
        var (areaId, typeId) = await CreateAreaAndNodeTypeAsync();
        var id = (await Get<ITunnelGasAreaNodeAppService>().CreateAsync(NewNode(areaId, typeId, "CH4 #1"))).Id;

        // Only Name is given, and the check below shows that area, device, node number and type
        // are unchanged.
        await Get<ITunnelGasAreaNodeAppService>().UpdateAsync(id, new() { Name = "renamed" });

        var read = await Get<ITunnelGasAreaNodeAppService>().GetAsync(id);
        Assert.Equal((areaId, "D-1", 3, typeId), (read.AreaId, read.DeviceNo, read.Node, read.TypeId));
    }

    [Fact]
    public async Task Unknown_Id_Throws_Entity_Not_Found()
    {
        var areas = Get<ITunnelGasAreaAppService>();
        var id = Guid.NewGuid();

        // The exception carries the entity type and the id that was asked for.
        var notFound = await Assert.ThrowsAsync<EntityNotFoundException>(() => areas.GetAsync(id));
        Assert.Equal((typeof(TunnelGasArea), id), (notFound.EntityType, notFound.Id));
        // Update and delete look up the entity the same way, so they throw before changing
        // anything.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => areas.UpdateAsync(id, new()));
        await Assert.ThrowsAsync<EntityNotFoundException>(() => areas.DeleteAsync(id));
    }
}
