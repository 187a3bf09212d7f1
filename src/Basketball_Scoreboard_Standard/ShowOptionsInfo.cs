/*
 * Carries a request to open the options form. It holds whether to show the form, which tab to open
 * and which import messages to display, with plain get/set properties over private fields.
 */
namespace Basketball_Scoreboard_Standard
{
    internal class ShowOptionsInfo
    {
        private bool _NeedToShowOptions;

        private frmOptions.OptionsTabEnum _TabToShow;

        private string _ShowImportCompletedMessageProgramName;

        private bool _ShowImportReviewMessage;

        /// <summary>
        /// The constructor sets the two flags to false and the tab to None.
        /// ShowImportCompletedMessageProgramName is not set, so it stays null until assigned.
        /// </summary>
        public ShowOptionsInfo()
        {
            NeedToShowOptions = false;
            TabToShow = frmOptions.OptionsTabEnum.None;
            ShowImportReviewMessage = false;
        }

        public bool NeedToShowOptions
        {
            get
            {
                return _NeedToShowOptions;
            }

            set
            {
                _NeedToShowOptions = value;
            }
        }

        public frmOptions.OptionsTabEnum TabToShow
        {
            get
            {
                return _TabToShow;
            }

            set
            {
                _TabToShow = value;
            }
        }

        public string ShowImportCompletedMessageProgramName
        {
            get
            {
                return _ShowImportCompletedMessageProgramName;
            }

            set
            {
                _ShowImportCompletedMessageProgramName = value;
            }
        }

        public bool ShowImportReviewMessage
        {
            get
            {
                return _ShowImportReviewMessage;
            }

            set
            {
                _ShowImportReviewMessage = value;
            }
        }
    }

}
