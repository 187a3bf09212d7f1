using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;
using static GALRARIX.TimeComponents.Clock;

namespace Basketball_Scoreboard_Standard
{
    /// <summary>
    /// An immutable choice of main-clock source. It pairs a string source with an optional
    /// controller, label, underlying clock and constant running state. Each shorter constructor
    /// fills the missing values with null, an empty label, or None.
    /// </summary>
    class MainClockSourceOption
    {

        private IStringSource m_oSource;
        // Source to use
        private ExternalController m_oController;
        // Controller of this clock
        private string m_sDisplayText = "";
        // Text to display for this clock
        private IClockSource m_oClock;
        // Handle to the underlying clock, if known

        private object m_lConstantRunningState;
        // Whether this clock is constantly running or paused, or None


        public enum ConstantRunningStateEnum
        {
            /// <summary>
            /// None means the clock follows its controller. Running and Paused fix the state
            /// whatever the controller does.
            /// </summary>
            None,
            Running,
            Paused
        }

        public MainClockSourceOption(IStringSource TheSource)
            : this(TheSource, null)
        {
        }

        public MainClockSourceOption(IStringSource TheSource, ExternalController TheController)
            : this(TheSource, TheController, "")
        {
        }

        public MainClockSourceOption(IStringSource TheSource, ExternalController TheController, string TheDisplayText)
            : this(TheSource, TheController, TheDisplayText, null)
        {
        }

        public MainClockSourceOption(IStringSource TheSource, ExternalController TheController, string TheDisplayText
            , IClockSource TheClock)
            : this(TheSource, TheController, TheDisplayText, TheClock
            , ConstantRunningStateEnum.None)
        {
        }

        /// <summary>
        /// The running state is stored boxed as object and cast back in ConstantRunningState. If a
        /// value of any other type were stored there, the cast would throw.
        /// </summary>
        public MainClockSourceOption(IStringSource TheSource, ExternalController TheController, string TheDisplayText
            , IClockSource TheClock, ConstantRunningStateEnum TheConstantRunningState)
        {
            m_oSource = TheSource;
            m_oController = TheController;
            m_sDisplayText = TheDisplayText;

            m_oClock = TheClock;
            m_lConstantRunningState = TheConstantRunningState;
        }

        public IStringSource Source
        {
            get
            {
                return m_oSource;
            }
        }

        public ExternalController Controller
        {
            get
            {
                return m_oController;
            }
        }

        public string DisplayText
        {
            get
            {
                return m_sDisplayText;
            }
        }


        public IClockSource Clock
        {
            get
            {
                return m_oClock;
            }
        }

        public ConstantRunningStateEnum ConstantRunningState
        {
            get
            {
                return(ConstantRunningStateEnum)m_lConstantRunningState;
            }
        }
    }
}
