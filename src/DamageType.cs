namespace BrireLor
{
    /// <summary>
    /// Method of attack for injury.
    /// </summary>
    public enum DamageType
    {
        Blunt,
        Slash,
        Pierce
    }
}
