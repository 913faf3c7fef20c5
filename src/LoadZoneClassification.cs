namespace BrireLor
{
    /// <summary>
    /// Classification of a physical level area.
    /// </summary>
    public enum LoadZoneClassification
    {
        Exterior
    }
}
