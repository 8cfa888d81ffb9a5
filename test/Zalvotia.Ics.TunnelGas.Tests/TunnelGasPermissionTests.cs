/*
 * Boots only the contracts module and checks its permissions. The single permission group, with
 * its permissions, their children and their localized display names, must match a fixed tree.
 * Every name defined there must also match TunnelGasPermissions.GetAll.
 */
using Volo.Abp.Authorization.Permissions;
using Xunit;
using Zalvotia.Ics.TunnelGas.Permissions;

namespace Zalvotia.Ics.TunnelGas.Tests;

public class TunnelGasPermissionTests() : TunnelGasTestBase(typeof(TunnelGasApplicationContractsModule))
{
    [Fact]
    public void Started_Module_Defines_The_Localized_Permission_Tree()
    {
        var group = Assert.Single(Get<IPermissionDefinitionManager>().GetGroups());
        // Each top-level permission becomes one string: "Name=DisplayName", then "
        // Child=DisplayName" for each child in order. Comparing these strings checks nesting,
        // order and localization in one assertion.
        var tree = group.Permissions.Select(p =>
            $"{p.Name}={p.DisplayName.Localize()}" + string.Concat(p.Children.Select(c => $" {c.Name}={c.DisplayName.Localize()}")));

        Assert.Equal("TunnelGas=Tunnel gas", $"{group.Name}={group.DisplayName.Localize()}");
        Assert.Equal(
        [
            "TunnelGas.Home=Home",
            "TunnelGas.TunnelGasNodeType=Node types TunnelGas.TunnelGasNodeType.Create=Create TunnelGas.TunnelGasNodeType.Update=Update TunnelGas.TunnelGasNodeType.Delete=Delete",
            "TunnelGas.TunnelGasArea=Areas TunnelGas.TunnelGasArea.Create=Create TunnelGas.TunnelGasArea.Update=Update TunnelGas.TunnelGasArea.Delete=Delete",
            "TunnelGas.TunnelGasAreaNode=Nodes TunnelGas.TunnelGasAreaNode.Create=Create TunnelGas.TunnelGasAreaNode.Update=Update TunnelGas.TunnelGasAreaNode.Delete=Delete",
            "TunnelGas.TunnelGasRecord=Readings",
            "TunnelGas.TunnelGasAlarmRecord=Alarm records TunnelGas.TunnelGasAlarmRecord.Close=Close"
        ], tree);

        // Prepend places each parent ahead of its children. The group name is appended because the
        // comparison expects GetAll to contain it too. Both sides are sorted, so only the set of
        // names counts, not their order.
        var defined = group.Permissions.SelectMany(p => p.Children.Prepend(p)).Select(p => p.Name).Append(group.Name);
        Assert.Equal(defined.Order(), TunnelGasPermissions.GetAll().Order());
    }
}
