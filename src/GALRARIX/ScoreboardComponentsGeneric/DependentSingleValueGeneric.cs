namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// A value computed from other state. Update() asks the owner to recompute it: the owner's
    /// UpdateNeeded handler assigns sender.Value, and DataChanged follows when it changed.
    /// </summary>
    public class DependentSingleValueGeneric<T> : SingleValueGeneric<T>
    {
        public delegate void UpdateNeededEventHandler(DependentSingleValueGeneric<T> sender);

        public event UpdateNeededEventHandler UpdateNeeded;

        public void Update()
        {
            UpdateNeeded?.Invoke(this);
        }
    }
}
