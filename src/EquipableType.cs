namespace BrireLor
{
    /// <summary>
    /// Type of equipment an item is.
    /// </summary>
    public enum EquipableType
    {
        None
    }
}
