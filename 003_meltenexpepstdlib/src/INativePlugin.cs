namespace meltenex.pep.stdlib
{
    /// <summary>
    /// The platform bridge that a plug-in (NativePluginImpl) gives the library: a message to the
    /// user and the UI-thread check.
    /// </summary>
    public interface INativePlugin
    {
        void ShowMessage(string message, string title = null);

        bool IsMainThread();
    }
}
