using GGP;

namespace RadioPRO.ConfigurePages
{
    /// <summary>
    /// GGP_Page already renders the group's drop-downs, radio buttons and values, so this page only
    /// names its group. Configure doesn't call SetupPage for it, hence the call here; the inherited
    /// Refresh rebuilds from the key saved by it.
    /// </summary>
    public class InterfaceUserOptions_GGP : GGP_Page
    {
        public InterfaceUserOptions_GGP(GGPDevice ggpRef) : base(ggpRef)
        {
            SetupPage(GGPDevice.Group_Key_Enum.IUO);
        }
    }
}
