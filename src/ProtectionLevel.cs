namespace BrireLor
{
    /// <summary>
    /// How much a hit receiver's armor protects it from a hit.
    /// </summary>
    public enum ProtectionLevel
    {
        None,
        Partial,
        Full
    }
}
