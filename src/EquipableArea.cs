namespace BrireLor
{
    /// <summary>
    /// Area of the actor that equipment is used from.
    /// </summary>
    public enum EquipableArea
    {
        LeftHand,
        Ability,
        RightHand
    }
}
