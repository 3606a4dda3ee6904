/// <summary>
/// The product SKU of this build. CornucopiaFileManager prefixes the save data of each SKU
/// ("Demo", "Beta", "Full") so the branches never read each other's files.
/// Undefined means the SKU was never initialized; saving with it is refused.
/// </summary>
public enum ProductSKUType
{
    Undefined,
    Demo,
    Beta,
    Full
}
