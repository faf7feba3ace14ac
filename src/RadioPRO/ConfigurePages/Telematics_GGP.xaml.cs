/*
 * Shows the telematics gain slider and active status of a GGP device and sends slider changes back
 * to the device. UpdateAllValues reads the TELEMATICS group and shows or hides each panel
 * depending on whether its setting was found. It sets the slider while a flag is raised, so the
 * ValueChanged events this causes are ignored and only moves made by the user reach SetSetting.
 */
using GGP;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RadioPRO.ConfigurePages
{
    public partial class Telematics_GGP : UserControl
    {
        private GGPDevice GGPDev;
        /// <summary>
        /// True only while UpdateAllValues writes to the controls; SliderGain_ValueChanged returns
        /// early while it is set.
        /// </summary>
        private bool UpdatingValues;
        public Telematics_GGP(GGPDevice ggpRef)
        {
            InitializeComponent();
            this.GGPDev = ggpRef;
        }
        public void UpdateAllValues()
        {
            UpdatingValues = true;
            List<GGPDevice.GGP_Setting> setting = this.GGPDev.GetSettings(GGPDevice.Group_Key_Enum.TELEMATICS);
            GGPDevice.GGP_Setting gainChk = setting.Find(delegate (GGPDevice.GGP_Setting x) { return x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume; });
            GGPDevice.GGP_Setting telematicsActive = setting.Find(delegate (GGPDevice.GGP_Setting x) { return x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Telematics__Active; });


                //Respond to gain check

                if (gainChk.id > 0)
                {
                    // The gain slider is usable only when the active setting's enumValue is
                    // exactly 1.
                    if (telematicsActive.enumValue == 1)
                    {
                        this.GainDP.IsEnabled = true;
                    }
                    else
                    {
                        this.GainDP.IsEnabled = false;
                    }
                    // Value and range come from the device setting on every update, so the slider
                    // follows the device's limits.
                    this.SliderGain.Value = gainChk.value;
                    this.SliderGain.Minimum = gainChk.minValue;
                    this.SliderGain.Maximum = gainChk.maxValue;

                    this.GainDP.Visibility = Visibility.Visible;
                }
                else
                {
                    this.GainDP.Visibility = Visibility.Collapsed;
                }

                if (telematicsActive.id > 0)
                {
                    this.DP_TelematicsActive.Visibility = Visibility.Visible;
                    // 0 shows Inactive, 1 shows Active, and any other value shows NA.
                    switch (telematicsActive.enumValue)
                    {
                        case 0:
                            this.Lbl_TelematicsStatus.Content = "Inactive";
                            break;
                        case 1:
                            this.Lbl_TelematicsStatus.Content = "Active";
                            break;
                        default:
                            this.Lbl_TelematicsStatus.Content = "NA";
                            break;
                    }
                }
                else
                {
                    this.DP_TelematicsActive.Visibility = Visibility.Collapsed;
                }

                UpdatingValues = false;
            
        }


        private void SliderGain_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.UpdatingValues)
            {
                return;
            }

            List<GGPDevice.GGP_Setting> setting = this.GGPDev.GetSettings(GGPDevice.Group_Key_Enum.TELEMATICS);
            GGPDevice.GGP_Setting gainChk = setting.Find(delegate (GGPDevice.GGP_Setting x) { return x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume; });
            // Settings are fetched again so the write uses the current key and enumValue; nothing
            // is sent unless the volume setting's id is above zero.
            if(gainChk.id > 0)
            {
                // The cast truncates toward zero, so a slider at 12.7 sends 12.
                int value = (int)e.NewValue;
                this.GGPDev.SetSetting(GGPDevice.Group_Key_Enum.TELEMATICS, gainChk.key, (byte)gainChk.enumValue, value);
            }
        }
    }
}
