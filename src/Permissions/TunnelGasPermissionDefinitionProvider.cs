/*
 * Registers the TunnelGas permission tree with ABP authorization. Names come from the
 * TunnelGasPermissions constants, and display names are localized through TunnelGasResource, so a
 * renamed constant changes the stored permission name.
 */
using Zalvotia.Ics.TunnelGas.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.TunnelGas.Permissions;

public class TunnelGasPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        // Every permission defined below is added to this single group, which is named by the
        // GroupName constant.
        var myGroup = context.AddGroup(TunnelGasPermissions.GroupName, L("Permission:TunnelGas"));

        myGroup.AddPermission(TunnelGasPermissions.Home.Default, L("Permission:TunnelGasHome"));

        // Node types, areas and nodes each get a parent permission with Create, Update and Delete
        // children. Those children reuse the same three localization keys, so their display text
        // is identical across features.
        var nodeTypePermission = myGroup.AddPermission(TunnelGasPermissions.TunnelGasNodeType.Default, L("Permission:TunnelGasNodeType"));
        nodeTypePermission.AddChild(TunnelGasPermissions.TunnelGasNodeType.Create, L("Permission:Create"));
        nodeTypePermission.AddChild(TunnelGasPermissions.TunnelGasNodeType.Update, L("Permission:Update"));
        nodeTypePermission.AddChild(TunnelGasPermissions.TunnelGasNodeType.Delete, L("Permission:Delete"));

        var areaPermission = myGroup.AddPermission(TunnelGasPermissions.TunnelGasArea.Default, L("Permission:TunnelGasArea"));
        areaPermission.AddChild(TunnelGasPermissions.TunnelGasArea.Create, L("Permission:Create"));
        areaPermission.AddChild(TunnelGasPermissions.TunnelGasArea.Update, L("Permission:Update"));
        areaPermission.AddChild(TunnelGasPermissions.TunnelGasArea.Delete, L("Permission:Delete"));

        var nodePermission = myGroup.AddPermission(TunnelGasPermissions.TunnelGasAreaNode.Default, L("Permission:TunnelGasAreaNode"));
        nodePermission.AddChild(TunnelGasPermissions.TunnelGasAreaNode.Create, L("Permission:Create"));
        nodePermission.AddChild(TunnelGasPermissions.TunnelGasAreaNode.Update, L("Permission:Update"));
        nodePermission.AddChild(TunnelGasPermissions.TunnelGasAreaNode.Delete, L("Permission:Delete"));

        // Home and records have no child permissions. Alarm records get a single Close child
        // instead of create, update and delete.
        myGroup.AddPermission(TunnelGasPermissions.TunnelGasRecord.Default, L("Permission:TunnelGasRecord"));

        var alarmRecordPermission = myGroup.AddPermission(TunnelGasPermissions.TunnelGasAlarmRecord.Default, L("Permission:TunnelGasAlarmRecord"));
        alarmRecordPermission.AddChild(TunnelGasPermissions.TunnelGasAlarmRecord.Close, L("Permission:Close"));
    }

    /// <summary>
    /// Wraps a key in a LocalizableString bound to TunnelGasResource, so the text is looked up only
    /// when the display name is localized.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<TunnelGasResource>(name);
    }
}
