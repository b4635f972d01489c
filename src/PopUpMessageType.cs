namespace TaskPoolTray
{
    /// <summary>
    /// Severity of a pop-up message; it picks the pop-up's header.
    /// </summary>
    public enum PopUpMessageType
    {
        INFO,
        WARNING,
        ERROR
    }
}
