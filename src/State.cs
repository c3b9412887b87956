namespace ElreNor
{
    /// <summary>
    /// Mouse and enable state that selects the colours a control draws with.
    /// </summary>
    public enum State
    {
        MouseEnter,
        MouseLeave,
        MouseDown,
        MouseUp,
        Enable,
        Disable
    }
}
