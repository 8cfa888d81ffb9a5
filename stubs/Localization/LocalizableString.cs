// Stand-in for LocalizableString and LocalizationResourceNameAttribute of the ABP packages
// Volo.Abp.Localization and Volo.Abp.Localization.Abstractions. A text is read from the JSON file
// "<resource name>/<culture>.json" embedded in the resource type's assembly: {"culture":..,"texts":{..}}.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace Volo.Abp.Localization;

[AttributeUsage(AttributeTargets.Class)]
public class LocalizationResourceNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}

public class LocalizableString(Type resourceType, string name)
{
    public Type ResourceType { get; } = resourceType;

    public string Name { get; } = name;

    public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);

    /// <summary>
    /// Takes no string localizer factory, unlike ABP's Localize, which needs one; a missing text
    /// falls back to English, then to the bare name.
    /// </summary>
    public string Localize() => FindText(CultureInfo.CurrentUICulture.Name) ?? FindText("en") ?? Name;

    private string? FindText(string cultureName)
    {
        var resourceName = ResourceType.GetCustomAttribute<LocalizationResourceNameAttribute>()?.Name ?? ResourceType.Name;
        var assembly = ResourceType.Assembly;
        var file = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith($".{resourceName}.{cultureName}.json"));
        if (file == null)
        {
            return null;
        }

        using var stream = assembly.GetManifestResourceStream(file)!;
        using var json = JsonDocument.Parse(stream);
        return json.RootElement.GetProperty("texts").TryGetProperty(Name, out var text) ? text.GetString() : null;
    }
}
