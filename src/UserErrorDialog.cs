namespace MGD3Config
{
    // Tells the player which of the game's files are missing
    public class UserErrorDialog : ErrorDialog
    {
        // Constructor
        public UserErrorDialog()
        {
            // Only name and title differ; the message and layout come from ErrorDialog.
            this.Name = "UserErrorDialog";
            this.Text = "Mungyodance 3 Files Missing";
        }
    }
}
