/*
 * Shows one Arrti module as a column of labels: the module's name from the device's label table,
 * then one line per data byte it last reported. ArrtiPage does all the work, and each subclass
 * only fixes the module it shows. Nothing here listens to the device, so a page shows new values
 * only when Refresh is called again.
 */
using Arrti;
using System.Windows.Controls;
using ArrtiModules = Arrti.ArrtiDevice.ArrtiModules;

namespace RadioPRO.ConfigurePages
{
    /// <summary>
    /// One Arrti module's page: the module's label and one line per value it last reported.
    /// </summary>
    public class ArrtiPage : UserControl
    {
        private ArrtiDevice Arrti;
        private ArrtiModules Module;
        private StackPanel ValuePanel = new StackPanel();

        public ArrtiPage(ArrtiDevice arrtiRef, ArrtiModules module)
        {
            this.Arrti = arrtiRef;
            this.Module = module;
            // The panel is set as content once and only its children are rebuilt, so the page
            // stays shown while it refreshes.
            this.Content = this.ValuePanel;
            Refresh();
        }

        /// <summary>
        /// Rebuilds every line from the module's last values.
        /// </summary>
        public void Refresh()
        {
            // Clearing first keeps a second Refresh from stacking the title and lines twice.
            this.ValuePanel.Children.Clear();
            Label title = new Label();
            title.Content = this.Arrti.ArrtiModulesDict[this.Module];
            this.ValuePanel.Children.Add(title);

            byte[] values = this.Arrti.GetValues(this.Module);
            // A module that has reported nothing gets its title alone.
            if (values == null)
            {
                return;
            }
            for (int i = 0; i < values.Length; i++)
            {
                Label line = new Label();
                // Index and byte print in decimal, so reported bytes 0x0A and 0x0B give the lines
                // "0: 10" and "1: 11".
                line.Content = i.ToString() + ": " + values[i].ToString();
                this.ValuePanel.Children.Add(line);
            }
        }
    }

    public class InterfaceUserOptions : ArrtiPage
    {
        public InterfaceUserOptions(ArrtiDevice arrtiRef) : base(arrtiRef, ArrtiModules.InterfaceUserOptions)
        {
        }
    }

    public class Infotainment : ArrtiPage
    {
        public Infotainment(ArrtiDevice arrtiRef) : base(arrtiRef, ArrtiModules.Infotainment)
        {
        }

        /// <summary>
        /// Same as Refresh: it reads the device's stored values and sends no request.
        /// </summary>
        public void UpdateAllValues()
        {
            Refresh();
        }
    }

    public class Hvac : ArrtiPage
    {
        public Hvac(ArrtiDevice arrtiRef) : base(arrtiRef, ArrtiModules.HVAC)
        {
        }
    }

    public class VehicleSettings : ArrtiPage
    {
        public VehicleSettings(ArrtiDevice arrtiRef) : base(arrtiRef, ArrtiModules.VehicleSettings)
        {
        }
    }

    public class SWC : ArrtiPage
    {
        public SWC(ArrtiDevice arrtiRef) : base(arrtiRef, ArrtiModules.SWC)
        {
        }
    }

    public class Diagnostics : ArrtiPage
    {
        public Diagnostics(ArrtiDevice arrtiRef) : base(arrtiRef, ArrtiModules.Diagnostics)
        {
        }
    }

    public class DriverAssistance : ArrtiPage
    {
        public DriverAssistance(ArrtiDevice arrtiRef) : base(arrtiRef, ArrtiModules.DriverAssistance)
        {
        }
    }
}
