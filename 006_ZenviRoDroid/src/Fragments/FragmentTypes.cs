/*
 * Two fragment kinds; UserOperation is zero and so the default.
 */
namespace ZenviRo.Droid.Fragments
{
    public enum FragmentTypes
    { 
        UserOperation,
        CustomerOperation
    }
}
