/*
 * Groups the child options of a content area: which item to show, the message text and the
 * picture. The base object finds, saves and loads these children by field name.
 */
namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// What a content area shows: a message or a picture.
    /// </summary>
    public class ContentDisplayOption : BaseOptionObject
    {
        public enum ContentItemEnum
        {
            Message,
            Picture
        }

        /// <summary>
        /// Field names are the stored names, so renaming a field leaves its saved value unread and
        /// the default in place.
        /// </summary>
        public EnumOption<ContentItemEnum> ShowContentItem;
        public StringOption Message;
        public PictureOption Picture;

        public ContentDisplayOption(ContentItemEnum DefaultShowContentItem, string DefaultMessage, string DefaultPicture)
        {
            ShowContentItem = new EnumOption<ContentItemEnum>(DefaultShowContentItem);
            Message = new StringOption(DefaultMessage);
            Picture = new PictureOption();
            Picture.Value = DefaultPicture;
        }
    }
}
