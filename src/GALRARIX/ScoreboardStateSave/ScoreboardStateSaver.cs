/*
 * Keeps a list of named items, each pairing a function that captures a component's state as an
 * option structure with one that writes such a state back. SaveScoreboardState captures every item
 * into a new ScoreboardStateMain. LoadScoreboardState goes through the items in registration order
 * and applies the state stored under each name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALRARIX.NumberComponents;
using GALRARIX.OptionsModular;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.TimeComponents;

namespace GALRARIX.ScoreboardStateSave
{
    /// <summary>
    /// Saves and restores the state of the registered scoreboard components, each under its own
    /// name: a clock's current time (not whether it runs), a number's value and empty state, a
    /// single value's value (this covers enum, on/off and possession values).
    /// </summary>
    public class ScoreboardStateSaver
    {
        private readonly List<StateItem> m_oItems = new List<StateItem>();

        public void Add(string Name, Clock TheClock)
        {
            // Only CurrentTime is captured and set; nothing here starts or stops the clock.
            m_oItems.Add(new StateItem(Name,
                () => new TimeSpanOption(TheClock.CurrentTime),
                TheState => TheClock.CurrentTime = ((TimeSpanOption)TheState).Value));
        }

        public void Add(string Name, NumberContainer TheNumber)
        {
            m_oItems.Add(new StateItem(Name,
                () => new NumberState(TheNumber.Value, TheNumber.IsEmpty),
                TheState =>
                {
                    var TheNumberState = (NumberState)TheState;
                    TheNumber.Value = TheNumberState.Value.Value;
                    if (TheNumberState.IsEmpty.Value)
                    {
                        // Clear runs after the value is written, so a stored empty state is what
                        // the number ends with; otherwise only the value is written.
                        TheNumber.Clear();
                    }
                }));
        }

        public void Add<T>(string Name, SingleValueGeneric<T> TheValue)
        {
            // Loading assigns Value directly, so no ExternalSetValue handler can cancel or alter
            // it, and DataChanged fires only if the value differs.
            m_oItems.Add(new StateItem(Name,
                () => new StateValue<T>(TheValue.Value),
                TheState => TheValue.Value = ((StateValue<T>)TheState).Value));
        }

        public ScoreboardStateMain SaveScoreboardState()
        {
            return new ScoreboardStateMain(this);
        }

        public void LoadScoreboardState(ScoreboardStateMain TheState)
        {
            foreach (StateItem ThisItem in m_oItems)
            {
                IBaseOptionStructure ThisItemState;
                // A name absent from the state is skipped and that component keeps its current
                // state; the cast in Apply expects the state type this saver captures under that
                // name.
                if (TheState.Items.TryGetValue(ThisItem.Name, out ThisItemState))
                {
                    ThisItem.Apply(ThisItemState);
                }
            }
        }

        /// <summary>
        /// Each registered component's state as it is now, by name.
        /// </summary>
        internal Dictionary<string, IBaseOptionStructure> CaptureStates()
        {
            // Names are compared ignoring case, so two registrations whose names differ only in
            // case, like exact duplicates, make Add throw ArgumentException.
            var TheStates = new Dictionary<string, IBaseOptionStructure>(StringComparer.OrdinalIgnoreCase);
            foreach (StateItem ThisItem in m_oItems)
            {
                TheStates.Add(ThisItem.Name, ThisItem.Capture());
            }
            return TheStates;
        }

        private class StateItem
        {
            public readonly string Name;
            public readonly Func<IBaseOptionStructure> Capture;
            public readonly Action<IBaseOptionStructure> Apply;

            public StateItem(string Name, Func<IBaseOptionStructure> Capture, Action<IBaseOptionStructure> Apply)
            {
                this.Name = Name;
                this.Capture = Capture;
                this.Apply = Apply;
            }
        }

        private class NumberState : BaseOptionObject
        {
            /// <summary>
            /// The empty flag is kept beside the value, since the number alone does not say whether
            /// it is empty.
            /// </summary>
            public StateValue<long> Value;
            public BooleanOption IsEmpty;

            public NumberState(long TheValue, bool TheIsEmpty)
            {
                Value = new StateValue<long>(TheValue);
                IsEmpty = new BooleanOption(TheIsEmpty);
            }
        }

        /// <summary>
        /// A value of any type, stored as its invariant text.
        /// </summary>
        private class StateValue<T> : BaseOptionValue<T>
        {
            public StateValue(T TheValue) : base(TheValue)
            {
            }

            protected override string ValueToString(T TheValue)
            {
                // Invariant text keeps the saved form independent of the machine's culture: for
                // example, a double 2.5 is written as 2.5 even where the culture uses a decimal
                // comma.
                return TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(TheValue);
            }

            protected override bool TryValueFromString(string Text, out T TheValue)
            {
                try
                {
                    TheValue = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(Text);
                    return true;
                }
                catch (Exception)
                {
                    // Text the converter cannot read reports failure with the default value
                    // instead of throwing.
                    TheValue = default(T);
                    return false;
                }
            }
        }
    }
}
