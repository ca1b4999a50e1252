namespace BrateTro.WinLaunch.Classes
{
    /// <summary>
    /// The folder behind a setup wizard tree node, and whether its children have been loaded.
    /// </summary>
    public class SetupWizardTreeNodeInfo
    {
        public string Directory { get; set; }
        public int NodeLevel { get; set; }
        public bool NodeLoaded { get; set; }
    }
}
