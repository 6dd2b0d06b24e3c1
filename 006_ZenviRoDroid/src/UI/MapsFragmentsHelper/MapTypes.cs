/*
 * Map display choices; Google is zero and so the default value.
 */
namespace ZenviRo.Droid.UI.MapsFragmentsHelper
{
    public enum MapTypes
    {
        Google,
        Yandex,
        List
    }
}
