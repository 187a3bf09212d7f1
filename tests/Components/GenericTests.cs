/*
 * Checks three generic components that pass values on by events. A watcher reports its source's
 * value when the source is attached and on each change, until it is disposed. A selector calls its
 * apply action with the option registered for the current enum key. A dependent value recomputes
 * only when Update is called, by raising UpdateNeeded so a handler can set it.
 */
using System.Collections.Generic;
using GALRARIX.ScoreboardComponents;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.StringComponents;
using Xunit;

namespace BasketballScoreboardStandard.Tests.Components
{
    public class GenericTests
    {
        private enum SourceEnum
        {
            First,
            Second,
            Third
        }

        [Fact]
        public void WatcherReportsCurrentValueWhenSourceIsSetThenEachChange()
        {
            var Name = new StringValue();
            Name.Value = "Home";
            var Seen = new List<string>();
            var Watcher = new SourceGenericWatcher<string>();
            Watcher.DataChanged += (sender, NewData) => Seen.Add(NewData);

            Watcher.Source = Name.AsReadOnly();
            Name.Value = "Guests";
            Watcher.Dispose();
            // Disposing twice must not throw, and after disposal "Gone" no longer reaches the
            // handler.
            Watcher.Dispose();
            Name.Value = "Gone";

            Assert.Equal(new[] { "Home", "Guests" }, Seen);
        }

        [Fact]
        public void SelectorAppliesCurrentOptionAtOnceAndOnEachChange()
        {
            var Key = new EnumValueGeneric<SourceEnum>();
            var Applied = new List<string>();
            // The action given to the constructor receives the option that CreateSource stored for
            // a key.
            var Selector = new SourceSelector<SourceEnum, string>(Option => Applied.Add(Option));
            Selector.CreateSource(SourceEnum.First, "first");
            Selector.CreateSource(SourceEnum.Second, "second");

            // The key starts at First, the enum's default, so attaching it applies "first" at
            // once.
            Selector.CurrentSourceSource = Key.AsReadOnly();
            Key.Value = SourceEnum.Second;
            // No option was created for Third, so the action is not called for it.
            Key.Value = SourceEnum.Third;

            Assert.Equal(new[] { "first", "second" }, Applied);
        }

        [Fact]
        public void DependentValueRecomputesOnUpdate()
        {
            bool Condition = false;
            var Flag = new DependentSingleValueGeneric<bool>();
            Flag.UpdateNeeded += sender => sender.Value = Condition;
            var Seen = new List<bool>();
            Flag.AsReadOnly().DataChanged += (sender, NewData) => Seen.Add(NewData);

            // Changing the captured variable raises nothing by itself; Update makes the handler
            // copy it into Value, which raises DataChanged once.
            Condition = true;
            Flag.Update();

            Assert.True(Flag.AsReadOnly().Data);
            Assert.Equal(new[] { true }, Seen);
        }
    }
}
