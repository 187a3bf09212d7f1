/*
 * Serves as the base UserControl for scoreboard screens, linking a control to a
 * BasketballScoreboardStandard instance. Whenever that scoreboard raises OptionsChanged, the
 * control calls the virtual ApplyOptions, which derived screens override to pick up new settings.
 * The subscription is managed entirely by the m_oScoreboard setter, and disposal clears the
 * reference so the handler is detached. Two flags, CodeResizing and IsFormActive, raise their
 * events only when the value actually changes.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;


namespace Basketball_Scoreboard_Standard
{
    [DesignerGenerated()]
    internal class ScoreboardScreenControlBase : UserControl
    {
        // ScoreboardScreenControlBase overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }



        private BasketballScoreboardStandard _m_oScoreboard;
        /// <summary>
        /// Assigning this property is the only place the OptionsChanged handler is attached or
        /// detached. Always set the property rather than the backing field, or the subscription
        /// will fall out of step.
        /// </summary>
        private BasketballScoreboardStandard m_oScoreboard
        {
            get
            {
                return _m_oScoreboard;
            }

            // Synchronized on an instance member locks on this object, so concurrent assignments
            // cannot interleave their unsubscribe and subscribe steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is detached from the previous scoreboard first, so the control never
                // listens to two scoreboards at once.
                if (_m_oScoreboard != null)
                {
                    _m_oScoreboard.OptionsChanged -= m_oScoreboard_OptionsChanged;
                }
                _m_oScoreboard = value;
                if (_m_oScoreboard != null)
                {
                    _m_oScoreboard.OptionsChanged += m_oScoreboard_OptionsChanged;
                }
            }
        }

        private bool m_CodeResizing;

        public event CodeResizingChangedEventHandler CodeResizingChanged;
        public delegate void CodeResizingChangedEventHandler(ScoreboardScreenControlBase sender, bool IsCodeResizing);

        private bool m_IsFormActive;
        protected event IsFormActiveChangedEventHandler IsFormActiveChanged;
        protected delegate void IsFormActiveChangedEventHandler(ScoreboardScreenControlBase sender, bool IsFormActive);


        public ScoreboardScreenControlBase() : base()
        {
            // Hooked before any scoreboard can be assigned, so a control built with either
            // constructor releases its subscription on disposal.
            Disposed += ScoreboardScreenControlBase_Disposed;
            m_CodeResizing = false;
            m_IsFormActive = false;
            InitializeComponent();
        }
        /// <summary>
        /// The parameterless constructor leaves no scoreboard attached, in which case ApplyOptions
        /// is never triggered by an event.
        /// </summary>
        public ScoreboardScreenControlBase(BasketballScoreboardStandard TheScoreboard) : this()
        {
            m_oScoreboard = TheScoreboard;
        }

        private void ScoreboardScreenControlBase_Disposed(object sender, EventArgs e)
        {
            // Setting null through the property detaches the handler, so the scoreboard no longer
            // holds a reference to this disposed control.
            m_oScoreboard = null;
        }


        /// <summary>
        /// Empty by default. It runs only in response to OptionsChanged, not at construction.
        /// </summary>
        protected virtual void ApplyOptions()
        {
        }

        private void m_oScoreboard_OptionsChanged(BasketballScoreboardStandard sender)
        {
            // The scoreboard can raise the event after this control is disposed, so nothing is
            // applied in that case.
            if (IsDisposed)
                return;

            ApplyOptions();
        }

        public bool CodeResizing
        {
            get
            {
                return m_CodeResizing;
            }
            set
            {
                // Assigning the same value again returns early, so listeners are notified only on
                // a real change.
                if (value == m_CodeResizing)
                    return;

                m_CodeResizing = value;
                // The handler list is copied to a local before the null check, so an unsubscribe
                // between the check and the call cannot cause a null invocation.
                var evt = CodeResizingChanged;
                if (evt != null)
                    evt(this, m_CodeResizing);
            }
        }

        protected internal bool IsFormActive
        {
            get
            {
                return m_IsFormActive;
            }
            set
            {
                // Like CodeResizing, this raises IsFormActiveChanged only when the value flips.
                if (value == m_IsFormActive)
                    return;

                m_IsFormActive = value;
                var evt = IsFormActiveChanged;
                if (evt != null)
                    evt(this, m_IsFormActive);
            }
        }
    }
}
