namespace BrireLor
{
    /// <summary>
    /// How confident an AI actor is in battle, from least to most.
    /// </summary>
    public enum AIConfidence
    {
        Terrified,
        Cautious,
        Confident,
        Fearless
    }
}
