using System.Drawing;
using GALRARIX.Common;
using GALRARIX.OptionsModular;

namespace GALRARIX.NetworkScoreboard
{
    /// <summary>
    /// A screen of the stored profile: its type and the state of its window. The bounds are the
    /// window's normal bounds (those it has when neither maximized nor full screen); a width or
    /// height of 0 means none are kept.
    /// </summary>
    internal class ProfileScreen : BaseOptionObject
    {
        public BooleanOption Enabled;
        public StringOption ScreenTypeId;
        public EnumOption<FormState.FormStateModeEnum> FormStateMode;
        public BooleanOption IsMaximized;
        public BooleanOption IsFullScreen;
        public IntegerOption BoundsLeft;
        public IntegerOption BoundsTop;
        public IntegerOption BoundsWidth;
        public IntegerOption BoundsHeight;

        public ProfileScreen()
        {
            Enabled = new BooleanOption(false);
            ScreenTypeId = new StringOption();
            FormStateMode = new EnumOption<FormState.FormStateModeEnum>(FormState.FormStateModeEnum.Interactive);
            IsMaximized = new BooleanOption(false);
            IsFullScreen = new BooleanOption(false);
            BoundsLeft = new IntegerOption(0);
            BoundsTop = new IntegerOption(0);
            BoundsWidth = new IntegerOption(0);
            BoundsHeight = new IntegerOption(0);
        }

        public Rectangle CurrentBounds
        {
            get
            {
                return new Rectangle(BoundsLeft.Value, BoundsTop.Value, BoundsWidth.Value, BoundsHeight.Value);
            }

            set
            {
                BoundsLeft.Value = value.Left;
                BoundsTop.Value = value.Top;
                BoundsWidth.Value = value.Width;
                BoundsHeight.Value = value.Height;
            }
        }
    }
}
