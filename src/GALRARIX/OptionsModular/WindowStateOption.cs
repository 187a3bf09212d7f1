namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// The state, position and size of a window. A width or height of 0 means none was kept.
    /// </summary>
    public class WindowStateOption : BaseOptionObject
    {
        public BooleanOption Maximized;
        public BooleanOption FullScreen;
        public IntegerOption WindowLeft;
        public IntegerOption WindowTop;
        public IntegerOption WindowWidth;
        public IntegerOption WindowHeight;

        public WindowStateOption()
        {
            Maximized = new BooleanOption(false);
            FullScreen = new BooleanOption(false);
            WindowLeft = new IntegerOption(0);
            WindowTop = new IntegerOption(0);
            WindowWidth = new IntegerOption(0);
            WindowHeight = new IntegerOption(0);
        }
    }
}
