/*
 * Maps a product type to per-product text from an OEM definition: a service name, a display name
 * or a service description. Each method switches over the same four products (Updater, Edge,
 * EdgeUi, EdgeWriter), and any other value gives an empty string instead of throwing.
 */
using PELDARIX.Common.Enums;
using PELDARIX.OEM.Definition;
using System;

namespace PELDARIX.Edge.Installer.Location.Definitions.Extensions;
public static class EdgeOemExtensions
{
    public static string ServiceName(this IEdgeOEM oem, ProductType_Values product)
    {
        // Spaces become hyphens, so "Edge Writer" gives "Edge-Writer"; other characters pass
        // through unchanged, and a null display name throws here.
        var name = product switch
        {
            ProductType_Values.Updater => oem.UpdaterDisplayName.Replace(' ', '-'),
            ProductType_Values.Edge => oem.EdgeDisplayName.Replace(' ', '-'),
            ProductType_Values.EdgeUi => oem.EdgeUiDisplayName.Replace(' ', '-'),
            ProductType_Values.EdgeWriter => oem.EdgeWriterDisplayName.Replace(' ', '-'),
            _ => string.Empty
        };

        return name;
    }

    public static string DisplayName(this IEdgeOEM oem, ProductType_Values product)
    {
        // Same source values as ServiceName, but with spaces kept.
        var name = product switch
        {
            ProductType_Values.Updater => oem.UpdaterDisplayName,
            ProductType_Values.Edge => oem.EdgeDisplayName,
            ProductType_Values.EdgeUi => oem.EdgeUiDisplayName,
            ProductType_Values.EdgeWriter => oem.EdgeWriterDisplayName,
            _ => string.Empty
        };

        return name;
    }

    public static string ServiceDescription(this IEdgeOEM oem, ProductType_Values product)
    {
        var desc = product switch
        {
            ProductType_Values.Updater => oem.UpdaterDescription,
            ProductType_Values.Edge => oem.EdgeDescription,
            ProductType_Values.EdgeUi => oem.EdgeUiDescription,
            ProductType_Values.EdgeWriter => oem.EdgeWriterDescription,
            _ => string.Empty
        };

        return desc;
    }
}
