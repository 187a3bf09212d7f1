using System.Collections.Generic;
using GALRARIX.OptionsModular;

namespace GALRARIX.ScoreboardStateSave
{
    /// <summary>
    /// A state of the components registered with a ScoreboardStateSaver, as an option structure
    /// that option storage can save and load. A new one holds the components' current state, so
    /// whatever loading does not find stays as the components are.
    /// </summary>
    public class ScoreboardStateMain : IBaseOptionStructure
    {
        internal readonly Dictionary<string, IBaseOptionStructure> Items;

        public ScoreboardStateMain(ScoreboardStateSaver TheSaver)
        {
            Items = TheSaver.CaptureStates();
        }

        public object Serialize()
        {
            var TheValue = new DictionaryStringObject();
            foreach (var ThisItem in Items)
            {
                TheValue[ThisItem.Key] = ThisItem.Value.Serialize();
            }
            return TheValue;
        }

        public void Deserialize(object TheValue)
        {
            var TheDictionary = TheValue as DictionaryStringObject;
            if (TheDictionary == null)
            {
                return;
            }
            foreach (var ThisItem in Items)
            {
                object ItemValue;
                if (TheDictionary.TryGetValue(ThisItem.Key, out ItemValue))
                {
                    ThisItem.Value.Deserialize(ItemValue);
                }
            }
        }
    }
}
