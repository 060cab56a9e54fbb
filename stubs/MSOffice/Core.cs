// Stand-in for the shared Office type (Microsoft.Office.Core) that Syneza sets on Word and
// Excel before it opens a document.
namespace Microsoft.Office.Core
{
    public enum MsoAutomationSecurity
    {
        msoAutomationSecurityForceDisable = 3
    }
}
