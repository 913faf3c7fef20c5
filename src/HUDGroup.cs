namespace BrireLor
{
    /// <summary>
    /// UI groups of the HUD.
    /// </summary>
    public enum HUDGroup
    {
        StatBar,
        EquipmentArea,
        SelectorArea,
        NotificationArea,
        LeftDirectional,
        RightDirectional,
        BigNotification
    }
}
