namespace BrireLor
{
    /// <summary>
    /// Relationship of an actor towards another actor's faction.
    /// </summary>
    public enum FactionRelationship
    {
        Unknown,
        Ally,
        Neutral,
        Hostile
    }
}
