namespace BrireLor
{
    /// <summary>
    /// How an AI actor confronts threats.
    /// </summary>
    public enum AIHostility
    {
        Cowardly,
        Aggressive
    }
}
