namespace JalreTec
{
    public partial class LayerSelect
    {
        /// <summary>
        /// The caption of the dialog.
        /// </summary>
        public string Title
        {
            get { return caption_; }
            set { caption_ = value; }
        }
    }
}
