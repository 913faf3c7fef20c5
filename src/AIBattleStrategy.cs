namespace BrireLor
{
    /// <summary>
    /// Battle strategy an AI actor follows in combat.
    /// </summary>
    public enum AIBattleStrategy
    {
        None,
        Fleeing,
        Defensive,
        Balanced,
        Aggressive
    }
}
