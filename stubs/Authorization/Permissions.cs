// Stand-in for the permission definitions of the ABP packages Volo.Abp.Authorization and
// Volo.Abp.Authorization.Abstractions: the tree that the registered providers define, and no checks.
using System;
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;

namespace Volo.Abp.Authorization.Permissions;

public interface IPermissionDefinitionProvider
{
    void Define(IPermissionDefinitionContext context);
}

public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
{
    public abstract void Define(IPermissionDefinitionContext context);
}

public interface IPermissionDefinitionContext
{
    PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
}

public class PermissionGroupDefinition(string name, LocalizableString displayName)
{
    public string Name { get; } = name;

    public LocalizableString DisplayName { get; } = displayName;

    public List<PermissionDefinition> Permissions { get; } = [];

    public PermissionDefinition AddPermission(string name, LocalizableString displayName)
    {
        var permission = new PermissionDefinition(name, displayName);
        Permissions.Add(permission);
        return permission;
    }
}

public class PermissionDefinition(string name, LocalizableString displayName)
{
    public string Name { get; } = name;

    public LocalizableString DisplayName { get; } = displayName;

    public List<PermissionDefinition> Children { get; } = [];

    public PermissionDefinition AddChild(string name, LocalizableString displayName)
    {
        var child = new PermissionDefinition(name, displayName);
        Children.Add(child);
        return child;
    }
}

public interface IPermissionDefinitionManager
{
    IReadOnlyList<PermissionGroupDefinition> GetGroups();
}

public class PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
    : IPermissionDefinitionManager, ISingletonDependency
{
    private readonly Lazy<List<PermissionGroupDefinition>> _groups = new(() =>
    {
        var context = new PermissionDefinitionContext();
        foreach (var provider in providers)
        {
            // Only Define is called; ABP also runs each provider's PreDefine and PostDefine around
            // it.
            provider.Define(context);
        }
        return context.Groups;
    });

    public IReadOnlyList<PermissionGroupDefinition> GetGroups() => _groups.Value;

    private class PermissionDefinitionContext : IPermissionDefinitionContext
    {
        public List<PermissionGroupDefinition> Groups { get; } = [];

        /// <summary>
        /// A duplicate group name is simply added again here, where ABP's context throws.
        /// </summary>
        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName)
        {
            var group = new PermissionGroupDefinition(name, displayName);
            Groups.Add(group);
            return group;
        }
    }
}
