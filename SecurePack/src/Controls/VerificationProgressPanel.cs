namespace SecurePack.Controls
{
    /// <summary>
    /// Progress view of verification: the signing view with its own heading.
    /// </summary>
    public class VerificationProgressPanel : SignProgressPanel
    {
        public VerificationProgressPanel()
        {
            HeaderText = "Probíhá ověřování podpisů...";
        }
    }
}
