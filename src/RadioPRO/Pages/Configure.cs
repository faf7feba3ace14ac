/*
 * Chooses and caches the configuration pages shown for a connected interface, which is handled
 * either through an ArrtiDevice or a GGPDevice. Each public method first checks whether the Arrti
 * device reports any available configs. If it does, the Arrti modules drive everything and the GGP
 * device is ignored; otherwise the GGP device's available groups are used. RefreshPage creates or
 * updates page objects, GetSideButtons produces the button labels, and SideButtonClick maps a
 * clicked label back to its page and puts that page in Content, the element the caller displays.
 * Pages are created once and then reused across calls.
 */
using Arrti;
using GGP;
using RadioPRO.ConfigurePages;
using System;
using System.Collections.Generic;
using System.Windows;
using ArrtiModules = Arrti.ArrtiDevice.ArrtiModules;

namespace RadioPRO.Pages
{
    /// <summary>
    /// Holds one instance per page type, created lazily and kept for reuse; a null field means that
    /// page has not been created yet.
    /// </summary>
    internal class Configure
    {
        /// <summary>
        /// Page to be displayed; it starts as a BlankPage and only SideButtonClick replaces it.
        /// </summary>
        public UIElement Content;
        private ArrtiDevice Arrti;
        /// <summary>
        /// Last module list read from the Arrti device; Refresh, RefreshPage, GetSideButtons and
        /// SideButtonClick all rewrite it.
        /// </summary>
        private ArrtiModules[] ArrtiAvailableModules;
        private GGPDevice GGPDev;
        /// <summary>
        /// Pages for Arrti modules, each built with the ArrtiDevice.
        /// </summary>
        private InterfaceUserOptions InterfaceUserOptionsPage;
        private Infotainment InfotainmentPage;
        private Hvac HvacPage;
        private DriverAssistance DriverAssistancePage;
        private SWC SwcPage;
        private Diagnostics DiagnosticsPage;
        private VehicleSettings VehicleSettingsPage;
        /// <summary>
        /// Pages for GGP groups; vehicle settings and camera share the generic GGP_Page, each set
        /// up for its own group key.
        /// </summary>
        private Infotainment_GGP InfotainmentPage_GGP;
        private InterfaceUserOptions_GGP InterfaceUserOptionsPage_GGP;
        private Telematics_GGP TelematicsPage_GGP;
        private GGP_Page CameraPage_GGP;
        private GGP_Page VehicleSettingsPage_GGP;

        /// <summary>
        /// Starts with a blank page and caches the Arrti module list; no page objects are created
        /// here.
        /// </summary>
        public Configure(ArrtiDevice arrtiRef, GGPDevice ggp)
        {
            this.Arrti = arrtiRef;
            this.GGPDev = ggp;
            this.Content = new BlankPage();
            Refresh();
        }

        /// <summary>
        /// Only re-reads the Arrti module list; pages are left untouched.
        /// </summary>
        public void Refresh()
        {
            this.ArrtiAvailableModules = this.Arrti.GetAvailableConfigs();
        }

        /// <summary>
        /// Does nothing without a USB connection. For each available module or group it creates the
        /// page if it is missing and otherwise reloads its values. The SWC, Diagnostics and
        /// DriverAssistance pages are only created here, never reloaded.
        /// </summary>
        public void RefreshPage()
        {
            if (!USB.UsbComm.IsConnected())
            {
                return;
            }

            // Arrti takes priority: the GGP branch runs only when the Arrti device reports no
            // configs, either null or an empty array.
            if (this.Arrti.GetAvailableConfigs() != null && this.Arrti.GetAvailableConfigs().Length != 0)
            {
                this.ArrtiAvailableModules = this.Arrti.GetAvailableConfigs();
                if (this.ArrtiAvailableModules == null)
                {
                    return;
                }

                // Modules without a page of their own fall to default and are skipped.
                foreach (ArrtiModules module in this.ArrtiAvailableModules)
                {
                    switch (module)
                    {
                        case ArrtiModules.InterfaceUserOptions:
                            if (this.InterfaceUserOptionsPage == null)
                            {
                                this.InterfaceUserOptionsPage = new InterfaceUserOptions(this.Arrti);
                            }
                            else
                            {
                                this.InterfaceUserOptionsPage.Refresh();
                            }
                            break;
                        case ArrtiModules.Infotainment:
                            if (this.InfotainmentPage == null)
                            {
                                this.InfotainmentPage = new Infotainment(this.Arrti);
                            }
                            else
                            {
                                this.InfotainmentPage.UpdateAllValues();
                            }
                            break;
                        case ArrtiModules.HVAC:
                            if (this.HvacPage == null)
                            {
                                this.HvacPage = new Hvac(this.Arrti);
                            }
                            else
                            {
                                this.HvacPage.Refresh();
                            }
                            break;
                        case ArrtiModules.VehicleSettings:
                            if (this.VehicleSettingsPage == null)
                            {
                                this.VehicleSettingsPage = new VehicleSettings(this.Arrti);
                            }
                            else
                            {
                                this.VehicleSettingsPage.Refresh();
                            }
                            break;
                        case ArrtiModules.SWC:
                            if (this.SwcPage == null)
                            {
                                this.SwcPage = new SWC(this.Arrti);
                            }
                            break;
                        case ArrtiModules.Diagnostics:
                            if (this.DiagnosticsPage == null)
                            {
                                this.DiagnosticsPage = new Diagnostics(this.Arrti);
                            }
                            break;
                        case ArrtiModules.DriverAssistance:
                            if (this.DriverAssistancePage == null)
                            {
                                this.DriverAssistancePage = new DriverAssistance(this.Arrti);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (this.GGPDev.GetAvailableGroups().Count > 0)
            {
                // Groups are read from the GGP device on each call, so a group that disappears
                // stops being visited while its page object stays cached.
                foreach (GGPDevice.GGP_Available_Groups group in this.GGPDev.GetAvailableGroups())
                {
                    switch (group.groupkey)
                    {
                        case GGPDevice.Group_Key_Enum.IUO:
                            if (this.InterfaceUserOptionsPage_GGP == null)
                            {
                                this.InterfaceUserOptionsPage_GGP = new InterfaceUserOptions_GGP(this.GGPDev);
                            }
                            else
                            {
                                this.InterfaceUserOptionsPage_GGP.Refresh();
                            }
                            break;
                        case GGPDevice.Group_Key_Enum.INFOTAINMENT:
                            if (this.InfotainmentPage_GGP == null)
                            {
                                this.InfotainmentPage_GGP = new Infotainment_GGP(this.GGPDev);
                            }
                            else
                            {
                                this.InfotainmentPage_GGP.UpdateAllValues();
                            }
                            break;
                        case GGPDevice.Group_Key_Enum.VEHICLE_SETTINGS:
                            if (this.VehicleSettingsPage_GGP == null)
                            {
                                this.VehicleSettingsPage_GGP = new GGP_Page(this.GGPDev);
                                // GGP_Page builds nothing in its constructor, so SetupPage must
                                // follow with this page's group key; later Refresh calls reuse
                                // that key.
                                this.VehicleSettingsPage_GGP.SetupPage(GGPDevice.Group_Key_Enum.VEHICLE_SETTINGS);
                            }
                            else
                            {
                                this.VehicleSettingsPage_GGP.Refresh();
                            }
                            break;
                        case GGPDevice.Group_Key_Enum.TELEMATICS:
                            if (this.TelematicsPage_GGP == null)
                            {
                                // A new Telematics page is not filled here; its values load on a
                                // later RefreshPage pass through UpdateAllValues.
                                this.TelematicsPage_GGP = new Telematics_GGP(this.GGPDev);
                            }
                            else
                            {
                                this.TelematicsPage_GGP.UpdateAllValues();
                            }
                            break;
                        case GGPDevice.Group_Key_Enum.CAMERA_SETTINGS:
                            if (this.CameraPage_GGP == null)
                            {
                                this.CameraPage_GGP = new GGP_Page(this.GGPDev);
                                // Same pattern as vehicle settings, set up for the camera group
                                // instead.
                                this.CameraPage_GGP.SetupPage(GGPDevice.Group_Key_Enum.CAMERA_SETTINGS);
                            }
                            else
                            {
                                this.CameraPage_GGP.Refresh();
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns labels in the order the device reports them: Arrti module names from
        /// ArrtiModulesDict, or the names of GGP groups that have at least one setting. With no
        /// connection the list holds at most Force Refresh.
        /// </summary>
        public string[] GetSideButtons()
        {
            List<string> buttons = new List<string>();
            USB.UsbComm.GetConnectedPid();
            if (USB.UsbComm.IsConnected())
            {
                if (this.Arrti.GetAvailableConfigs() != null && this.Arrti.GetAvailableConfigs().Length != 0)
                {
                    this.ArrtiAvailableModules = this.Arrti.GetAvailableConfigs();
                    if (this.ArrtiAvailableModules != null)
                    {
                        foreach (ArrtiModules module in this.ArrtiAvailableModules)
                        {
                            // Throws KeyNotFoundException if a reported module has no entry in
                            // ArrtiModulesDict.
                            buttons.Add(this.Arrti.ArrtiModulesDict[module]);
                        }
                    }
                }
                else if (this.GGPDev.GetAvailableGroups().Count > 0)
                {
                    foreach (GGPDevice.GGP_Available_Groups group in this.GGPDev.GetAvailableGroups())
                    {
                        // Groups with no settings get no button, so this list never offers them to
                        // SideButtonClick.
                        if (this.GGPDev.GetSettings(group.groupkey).Count > 0)
                        {
                            buttons.Add(group.name);
                        }
                    }
                }
            }
            // Checked regardless of the connection or the active device: whenever the GGP device
            // reports no groups, Force Refresh is offered, including while an Arrti device is in
            // use or nothing is connected.
            if (this.GGPDev.GetAvailableGroups().Count <= 0)
            {
                buttons.Add("Force Refresh");
            }
            return buttons.ToArray();
        }

        /// <summary>
        /// Maps a button label back to its page. If the page does not exist yet, it is only created
        /// and Content is left unchanged. The page is shown only if it already existed when
        /// clicked, for example after RefreshPage created it or on a second click.
        /// </summary>
        public void SideButtonClick(string btnName)
        {
            Console.WriteLine("Configure: Button " + btnName + " clicked");
            int index;
            bool found = false;

            // Clicks are ignored while no USB connection is reported, so Content keeps its
            // previous page.
            if (!USB.UsbComm.IsConnected())
            {
                return;
            }

            if (this.Arrti.GetAvailableConfigs() != null && this.Arrti.GetAvailableConfigs().Length != 0)
            {
                this.ArrtiAvailableModules = this.Arrti.GetAvailableConfigs();
                // Walks enum values 0 to Count-1 through the dictionary, so it relies on
                // ArrtiModulesDict having a key for each of those values; a gap throws. The first
                // matching name wins.
                for (index = 0; index < this.Arrti.ArrtiModulesDict.Count; index++)
                {
                    if (btnName == this.Arrti.ArrtiModulesDict[(ArrtiModules)index])
                    {
                        found = true;
                        break;
                    }
                }

                // A matched module returns after the switch; only labels that match no module
                // reach the Force Refresh check.
                if (found)
                {
                    switch ((ArrtiModules)index)
                    {
                        case ArrtiModules.InterfaceUserOptions:
                            if (this.InterfaceUserOptionsPage == null)
                            {
                                this.InterfaceUserOptionsPage = new InterfaceUserOptions(this.Arrti);
                            }
                            else
                            {
                                this.Content = this.InterfaceUserOptionsPage;
                            }
                            break;
                        case ArrtiModules.Infotainment:
                            if (this.InfotainmentPage == null)
                            {
                                this.InfotainmentPage = new Infotainment(this.Arrti);
                            }
                            else
                            {
                                this.Content = this.InfotainmentPage;
                            }
                            break;
                        case ArrtiModules.HVAC:
                            if (this.HvacPage == null)
                            {
                                this.HvacPage = new Hvac(this.Arrti);
                            }
                            else
                            {
                                this.Content = this.HvacPage;
                            }
                            break;
                        case ArrtiModules.VehicleSettings:
                            if (this.VehicleSettingsPage == null)
                            {
                                this.VehicleSettingsPage = new VehicleSettings(this.Arrti);
                            }
                            else
                            {
                                this.Content = this.VehicleSettingsPage;
                            }
                            break;
                        case ArrtiModules.SWC:
                            if (this.SwcPage == null)
                            {
                                this.SwcPage = new SWC(this.Arrti);
                            }
                            else
                            {
                                this.Content = this.SwcPage;
                            }
                            break;
                        case ArrtiModules.Diagnostics:
                            if (this.DiagnosticsPage == null)
                            {
                                this.DiagnosticsPage = new Diagnostics(this.Arrti);
                            }
                            else
                            {
                                this.Content = this.DiagnosticsPage;
                            }
                            break;
                        case ArrtiModules.DriverAssistance:
                            if (this.DriverAssistancePage == null)
                            {
                                this.DriverAssistancePage = new DriverAssistance(this.Arrti);
                            }
                            else
                            {
                                this.Content = this.DriverAssistancePage;
                            }
                            break;
                        default:
                            break;
                    }
                    return;
                }

                // Force Refresh is acted on only in the Arrti branch, by writing 1 to the
                // MasterControl module with no extra data. In the GGP branch an unknown label just
                // returns, and if neither device reports anything, the click does nothing.
                if (btnName == "Force Refresh")
                {
                    this.Arrti.SetValue(ArrtiModules.MasterControl, 1, null);
                }
            }
            else if (this.GGPDev.GetAvailableGroups().Count > 0)
            {
                List<GGPDevice.GGP_Available_Groups> groups = this.GGPDev.GetAvailableGroups();
                // Linear search by group name; the first group with this name is used, and an
                // unknown label returns without changing Content.
                for (index = 0; index < groups.Count; index++)
                {
                    if (btnName == groups[index].name)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return;
                }

                switch (groups[index].groupkey)
                {
                    case GGPDevice.Group_Key_Enum.IUO:
                        if (this.InterfaceUserOptionsPage_GGP == null)
                        {
                            this.InterfaceUserOptionsPage_GGP = new InterfaceUserOptions_GGP(this.GGPDev);
                        }
                        else
                        {
                            this.Content = this.InterfaceUserOptionsPage_GGP;
                        }
                        break;
                    case GGPDevice.Group_Key_Enum.INFOTAINMENT:
                        if (this.InfotainmentPage_GGP == null)
                        {
                            this.InfotainmentPage_GGP = new Infotainment_GGP(this.GGPDev);
                        }
                        else
                        {
                            this.Content = this.InfotainmentPage_GGP;
                        }
                        break;
                    case GGPDevice.Group_Key_Enum.VEHICLE_SETTINGS:
                        if (this.VehicleSettingsPage_GGP == null)
                        {
                            this.VehicleSettingsPage_GGP = new GGP_Page(this.GGPDev);
                            // As in RefreshPage, SetupPage must follow construction so the page
                            // has controls for its group.
                            this.VehicleSettingsPage_GGP.SetupPage(GGPDevice.Group_Key_Enum.VEHICLE_SETTINGS);
                        }
                        else
                        {
                            this.Content = this.VehicleSettingsPage_GGP;
                        }
                        break;
                    case GGPDevice.Group_Key_Enum.TELEMATICS:
                        if (this.TelematicsPage_GGP == null)
                        {
                            this.TelematicsPage_GGP = new Telematics_GGP(this.GGPDev);
                        }
                        else
                        {
                            this.Content = this.TelematicsPage_GGP;
                        }
                        break;
                    case GGPDevice.Group_Key_Enum.CAMERA_SETTINGS:
                        if (this.CameraPage_GGP == null)
                        {
                            this.CameraPage_GGP = new GGP_Page(this.GGPDev);
                            this.CameraPage_GGP.SetupPage(GGPDevice.Group_Key_Enum.CAMERA_SETTINGS);
                        }
                        else
                        {
                            this.Content = this.CameraPage_GGP;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Numbers the configure pages, with System at 0 and the module pages at 1 to 7.
        /// </summary>
        public enum Pages : int
        {
            System = 0,
            InterfaceUserOptions = 1,
            Infotainment = 2,
            HVAC = 3,
            VehicleSettings = 4,
            SWC = 5,
            Diagnostics = 6,
            DriverAssistance = 7,
        }
    }
}
