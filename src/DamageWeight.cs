namespace BrireLor
{
    /// <summary>
    /// Weight of a hit.
    /// </summary>
    public enum DamageWeight
    {
        Light,
        Medium,
        Heavy
    }
}
