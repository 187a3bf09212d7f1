namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// The video queues of a video player: each queue's trigger key is in the player's key group
    /// while the queue is in the list.
    /// </summary>
    public class VideoPlayerOptionVideoQueueList : BaseOptionList<VideoPlayerOptionVideoQueue>
    {
        private readonly KeyGroup m_oKeyGroup;

        public VideoPlayerOptionVideoQueueList(KeyGroup TheKeyGroup)
        {
            m_oKeyGroup = TheKeyGroup;
        }

        protected override void OnItemAdded(VideoPlayerOptionVideoQueue Item)
        {
            Item.TriggerKey.Group = m_oKeyGroup;
        }

        protected override void OnItemRemoved(VideoPlayerOptionVideoQueue Item)
        {
            Item.TriggerKey.Group = null;
        }
    }
}
