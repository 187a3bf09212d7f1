namespace GALRARIX.Common
{
    /// <summary>
    /// How a screen's window is kept. Interactive: the user moves, sizes, maximizes it and turns
    /// full screen on and off, and the profile keeps what the user left.
    /// </summary>
    public static class FormState
    {
        public enum FormStateModeEnum
        {
            Interactive
        }
    }
}
