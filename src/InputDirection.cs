namespace BrireLor
{
    /// <summary>
    /// Direction given by a stick's input, of eight, or none.
    /// </summary>
    public enum InputDirection
    {
        None,
        Up,
        UpRight,
        Right,
        DownRight,
        Down,
        DownLeft,
        Left,
        UpLeft
    }
}
