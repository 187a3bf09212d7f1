/*
 * Bundles a string source with an optional external controller, display text, underlying clock
 * handle and constant running state into one value. Each shorter constructor passes its arguments
 * on and adds one default (null controller, empty display text, null clock, then None), so every
 * instance is built by the five-argument constructor. The fields are only read afterwards through
 * get-only properties, so an instance never changes once created.
 */
using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;
using static GALRARIX.TimeComponents.Clock;

namespace Basketball_Scoreboard_Standard
{
    class MainClockSourceOption
    {

        // Source to use
        private IStringSource m_oSource;
        // Controller of this clock
        private ExternalController m_oController;
        // Text to display for this clock
        private string m_sDisplayText = "";
        // Handle to the underlying clock, if known
        private IClockSource m_oClock;

        // Whether this clock is constantly running or paused, or None
        private ConstantRunningStateEnum m_lConstantRunningState;


        /// <summary>
        /// None is the default the shorter constructors pass. Running and Paused are only ever set
        /// by a caller using the five-argument constructor.
        /// </summary>
        public enum ConstantRunningStateEnum
        {
            None,
            Running,
            Paused
        }

        /// <summary>
        /// Equivalent to calling the five-argument constructor with a null controller, empty
        /// display text, a null clock and None.
        /// </summary>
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
        /// This is the only constructor that assigns fields, so the empty-string initializer on
        /// m_sDisplayText only matters before this runs. Passing null for TheDisplayText leaves
        /// DisplayText null rather than empty.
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
                return m_lConstantRunningState;
            }
        }
    }
}
