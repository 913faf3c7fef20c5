namespace BrireLor
{
    /// <summary>
    /// Kind of item.
    /// </summary>
    public enum ItemType
    {
        Miscellaneous,
        Apparrel,
        Equipment,
        Consumable
    }
}
