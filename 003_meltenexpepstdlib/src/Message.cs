namespace meltenex.pep.stdlib
{
    /// <summary>
    /// Shows library messages through the platform plug-in compiled into the library.
    /// </summary>
    static class Message
    {
        internal static INativePlugin Plugin { get; } = new NativePluginImpl();

        internal static void Show(string text, string caption)
        {
            Plugin.ShowMessage(text, caption);
        }
    }
}
