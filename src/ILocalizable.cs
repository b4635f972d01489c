namespace TaskPoolTray
{
    /// <summary>
    /// A window or control whose captions come from the string table.
    /// </summary>
    public interface ILocalizable
    {
        void UpdateLocalizedTexts();
    }
}
