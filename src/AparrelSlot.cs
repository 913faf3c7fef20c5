namespace BrireLor
{
    /// <summary>
    /// Body part that an aparrel item or a hit receiver is on.
    /// </summary>
    public enum AparrelSlot
    {
        None,
        Head,
        Torso,
        Legs,
        Feet
    }
}
