/*
 * A markup extension that takes a key from its property or its one-argument constructor and
 * returns whatever SharedResources.GetResource yields for it.
 */
using System;
using System.Windows.Markup;


namespace SoldeNor.Wpf.Controls.Converters;

public class ResourceProviderExtension : MarkupExtension
{
    public string ResourceKey { get; set; }

    public ResourceProviderExtension()
    {

    }

    public ResourceProviderExtension(string resourceKey)
    {
        ResourceKey = resourceKey;
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // A null or empty key throws ArgumentNullException when the markup is evaluated, before
        // any lookup.
        if (string.IsNullOrEmpty(ResourceKey))
        {
            throw new ArgumentNullException(nameof(ResourceKey));
        }

        return SharedResources.GetResource(ResourceKey);
    }
}
