namespace SoldeNor.ProgressBar
{
    public class Progress
    {
        /// <summary>
        /// Read by the progress window: its cancel button is hidden when set
        /// </summary>
        public static bool IsCancelButtonHidden { get; private set; }

        public static void HideCancelButton()
        {
            IsCancelButtonHidden = true;
        }
    }
}
