/*
 * Shows a device's infotainment settings (volume, fade, balance, treble, midrange, bass and
 * surround mode) as sliders and a drop-down, and writes the user's changes back through the
 * GGPDevice given to the constructor. UpdateAllValues reads the INFOTAINMENT group, collapses each
 * row whose setting id is not above zero, and places the fade, balance and EQ values on sliders
 * centred on zero; the matching handlers undo that shift before calling SetSetting. The shared
 * UpdatingValues flag keeps the slider handlers silent while UpdateAllValues moves the controls,
 * so a refresh is not written back. The controls show only their XAML defaults until
 * UpdateAllValues has run after construction.
 */
using GGP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RadioPRO.ConfigurePages
{
    /// <summary>
    /// Interaction logic for Infotainment_GGP.xaml
    /// </summary>
    public partial class Infotainment_GGP : UserControl
    {
        /// <summary>
        /// Device that every read and write goes through; the handlers and UpdateAllValues
        /// dereference it without a null check, so the constructor argument must not be null.
        /// </summary>
        private GGPDevice GGPDev = null;
        /// <summary>
        /// True only while UpdateAllValues runs. Setting a slider's Value, Minimum or Maximum there
        /// raises ValueChanged, and the slider handlers return early on this flag so those moves
        /// are not sent to the device; the surround drop-down handler does not check it.
        /// </summary>
        private bool UpdatingValues = false;

        public Infotainment_GGP(GGPDevice ggpRef)
        {
            InitializeComponent();
            GGPDev = ggpRef;
        }

        /// <summary>
        /// Refreshes every row from the device. Each setting is found by its id in the INFOTAINMENT
        /// group; a row is shown, and enabled by the setting's settable flag, only when that id is
        /// above zero, otherwise it is collapsed.
        /// </summary>
        public void UpdateAllValues()
        {
            UpdatingValues = true;
            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings(GGPDevice.Group_Key_Enum.INFOTAINMENT);
            GGPDevice.GGP_Setting SET_VOLUME = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__Volume);
            GGPDevice.GGP_Setting SET_FADE = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__Fade);
            GGPDevice.GGP_Setting SET_BALANCE = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__Balance);
            GGPDevice.GGP_Setting SET_TREBLE = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Treble);
            GGPDevice.GGP_Setting SET_MID = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Midrange);
            GGPDevice.GGP_Setting SET_BASS = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Bass);
            GGPDevice.GGP_Setting SET_SURROUND = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode);

            if (SET_VOLUME.id > 0)
            {
                // Volume is not shifted: the slider takes the device's value and range as they
                // are, and SliderGain_ValueChanged sends the slider value back unchanged.
                SliderGain.Value = SET_VOLUME.value;
                SliderGain.Minimum = SET_VOLUME.minValue;
                SliderGain.Maximum = SET_VOLUME.maxValue;
                GainDP.Visibility = Visibility.Visible;
                GainDP.IsEnabled = SET_VOLUME.settable;
            }
            else
            {
                GainDP.Visibility = Visibility.Collapsed;
            }

            if (SET_FADE.id > 0)
            {
                // Fade's span is max minus min, split evenly about zero, and the raw value is
                // shifted by the new Minimum. With min 0 and max 14 the slider runs -7..7 and a
                // raw 10 shows as 3. Integer division truncates toward zero, so an odd span of 15
                // also gives -7..7.
                int len = SET_FADE.maxValue - SET_FADE.minValue;
                this.SliderFade.Minimum = (len / -2);
                this.SliderFade.Maximum= (len / 2);
                this.SliderFade.Value = SET_FADE.value + SliderFade.Minimum;
                FadeDP.IsEnabled = SET_FADE.settable;
                FadeDP.Visibility = Visibility.Visible;
            }
            else
            {
                FadeDP.Visibility = Visibility.Collapsed;
            }

            if (SET_BALANCE.id > 0)
            {
                // Balance and the three EQ bands take the span from maxValue alone and centre it
                // the same way. With max 20 the slider runs -10..10 and a raw 15 shows as 5.
                int len = SET_BALANCE.maxValue;
                this.SliderBalance.Minimum = (len / -2);
                this.SliderBalance.Maximum = (len / 2);
                this.SliderBalance.Value = SET_BALANCE.value + SliderBalance.Minimum;
                BalDP.IsEnabled = SET_BALANCE.settable;
                BalDP.Visibility = Visibility.Visible;
            }
            else
            {
                BalDP.Visibility = Visibility.Collapsed;
            }

            if (SET_TREBLE.id > 0)
            {
                // Same centring as balance; midrange and bass below repeat it.
                int len = SET_TREBLE.maxValue;
                this.SliderTreble.Minimum = (len / -2);
                this.SliderTreble.Maximum = (len / 2);
                this.SliderTreble.Value = SET_TREBLE.value + SliderTreble.Minimum;
                TrebleDP.IsEnabled = SET_TREBLE.settable;
                TrebleDP.Visibility = Visibility.Visible;
            }
            else
            {
                TrebleDP.Visibility = Visibility.Collapsed;
            }

            if (SET_MID.id > 0)
            {
                int len = SET_MID.maxValue;
                this.SliderMid.Minimum = (len / -2);
                this.SliderMid.Maximum = (len / 2);
                this.SliderMid.Value = SET_MID.value + SliderMid.Minimum;
                MidDP.IsEnabled = SET_MID.settable;
                MidDP.Visibility = Visibility.Visible;
            }
            else
            {
                MidDP.Visibility = Visibility.Collapsed;
            }

            if (SET_BASS.id > 0)
            {
                int len = SET_BASS.maxValue;
                this.SliderBass.Minimum = (len / -2);
                this.SliderBass.Maximum = (len / 2);
                this.SliderBass.Value = SET_BASS.value + SliderBass.Minimum;
                BassDP.IsEnabled = SET_BASS.settable;
                BassDP.Visibility = Visibility.Visible;
            }
            else
            {
                BassDP.Visibility = Visibility.Collapsed;
            }

            if (SET_SURROUND.id > 0)
            {
                // Items are only added, never removed, so names from earlier refreshes stay; the
                // Contains checks stop duplicates. "Off" is put in the list even when the device's
                // list lacks it.
                if (!SurroundModeCombo.Items.Contains("Off"))
                {
                    SurroundModeCombo.Items.Add("Off");
                }
                foreach (var item in SET_SURROUND.enumValueList)
                {
                    if (!SurroundModeCombo.Items.Contains(item.name))
                    {
                        SurroundModeCombo.Items.Add(item.name);
                    }
                }
                // Selects the entry whose key equals the setting's enumValue, located in the combo
                // by its name; if no key matches, the previous selection is kept.
                foreach (var item in SET_SURROUND.enumValueList)
                {
                    if (item.key==SET_SURROUND.enumValue)
                    {
                        SurroundModeCombo.SelectedIndex = SurroundModeCombo.Items.IndexOf(item.name);
                        break;
                    }
                }
                SurroundDP.IsEnabled = SET_SURROUND.settable;
                SurroundDP.Visibility = Visibility.Visible;
                // Renames the row panel from the setting, e.g. id 7 and key 3 give "KEY_7_3".
                SurroundDP.Name = "KEY_" + SET_SURROUND.id.ToString() + "_" + Convert.ToString(SET_SURROUND.key);
            }
            else
            {
                SurroundDP.Visibility = Visibility.Collapsed;
            }
            // Cleared only at the end, so user moves from here on reach the device; an exception
            // above would leave it set and mute all slider handlers.
            UpdatingValues = false;
        }

        /// <summary>
        /// Sends the volume slider's value, truncated to int, straight to the device. Settings are
        /// read again on each change, so the current key and enumValue are used.
        /// </summary>
        private void SliderGain_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (UpdatingValues)
            {
                return;
            }
            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings(GGPDevice.Group_Key_Enum.INFOTAINMENT);

            GGPDevice.GGP_Setting SET_VOLUME = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__Volume);

            if (SET_VOLUME.id > 0)
            {
                int ivl = (int)e.NewValue;
                GGPDev.SetSetting(GGPDevice.Group_Key_Enum.INFOTAINMENT, SET_VOLUME.key, SET_VOLUME.enumValue, ivl);
            }

        }

        private void SliderFade_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (UpdatingValues)
            {
                return;
            }
            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings(GGPDevice.Group_Key_Enum.INFOTAINMENT);

            GGPDevice.GGP_Setting SET_FADE = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__Fade);

            int ivl = (int)e.NewValue;
            // Undoes the centring from UpdateAllValues by adding half the slider's width. With a
            // range of -7..7 a slider value of -3 sends -3 + 7 = 4. The cast applies to the
            // difference before the division.
            ivl += (int)(this.SliderFade.Maximum - this.SliderFade.Minimum) / 2;

            if (SET_FADE.id > 0)
            {
                GGPDev.SetSetting(GGPDevice.Group_Key_Enum.INFOTAINMENT, SET_FADE.key, SET_FADE.enumValue, ivl);
            }
        }

        private void SliderBalance_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (UpdatingValues)
            {
                return;
            }
            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings(GGPDevice.Group_Key_Enum.INFOTAINMENT);

            GGPDevice.GGP_Setting SET_BALANCE = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__Balance);

            int ivl = (int)e.NewValue;
            // Same reverse shift as fade; with -10..10 a slider value of 5 sends 15, the raw value
            // it came from.
            ivl += (int)(this.SliderBalance.Maximum - this.SliderBalance.Minimum) / 2;

            if (SET_BALANCE.id > 0)
            {
                GGPDev.SetSetting(GGPDevice.Group_Key_Enum.INFOTAINMENT, SET_BALANCE.key, SET_BALANCE.enumValue, ivl);
            }
        }

        private void SliderTreble_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (UpdatingValues)
            {
                return;
            }
            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings(GGPDevice.Group_Key_Enum.INFOTAINMENT);

            GGPDevice.GGP_Setting SET_TREBLE = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Treble);

            int ivl = (int)e.NewValue;
            // A fractional slider value is truncated toward zero before the shift, so -2.6 on a
            // range of -6..6 sends -2 + 6 = 4.
            ivl += (int)(this.SliderTreble.Maximum - this.SliderTreble.Minimum) / 2;

            if (SET_TREBLE.id > 0)
            {
                GGPDev.SetSetting(GGPDevice.Group_Key_Enum.INFOTAINMENT, SET_TREBLE.key, SET_TREBLE.enumValue, ivl);
            }
        }

        private void SliderMid_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (UpdatingValues)
            {
                return;
            }
            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings(GGPDevice.Group_Key_Enum.INFOTAINMENT);

            GGPDevice.GGP_Setting SET_MID = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Midrange);

            int ivl = (int)e.NewValue;
            // Reverse of the midrange centring, as for treble.
            ivl += (int)(this.SliderMid.Maximum - this.SliderMid.Minimum) / 2;

            if (SET_MID.id > 0)
            {
                GGPDev.SetSetting(GGPDevice.Group_Key_Enum.INFOTAINMENT, SET_MID.key, SET_MID.enumValue, ivl);
            }
        }

        private void SliderBass_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (UpdatingValues)
            {
                return;
            }
            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings(GGPDevice.Group_Key_Enum.INFOTAINMENT);

            GGPDevice.GGP_Setting SET_BASS = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Bass);

            int ivl = (int)e.NewValue;
            // Reverse of the bass centring, as for treble.
            ivl += (int)(this.SliderBass.Maximum - this.SliderBass.Minimum) / 2;

            if (SET_BASS.id > 0)
            {
                GGPDev.SetSetting(GGPDevice.Group_Key_Enum.INFOTAINMENT, SET_BASS.key, SET_BASS.enumValue, ivl);
            }
        }

        /// <summary>
        /// Writes the surround choice each time the drop-down closes, whether or not the selection
        /// changed, so closing the list sends the current mode again.
        /// </summary>
        private void SurroundModeCombo_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings(GGPDevice.Group_Key_Enum.INFOTAINMENT);

            GGPDevice.GGP_Setting SET_SURROUND = settings.Find(x => x.id == (ushort)GGPDevice.GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode);

            if (SET_SURROUND.id > 0)
            {
                // The choice is matched by its name, as GGP_Page does for its drop-downs. "Off"
                // writes only when the device lists it.
                foreach (var item in SET_SURROUND.enumValueList)
                {
                    if (item.name == (string)cmb.SelectedItem)
                    {
                        // The key goes both as the byte argument and as the int value; in the byte
                        // argument a key above 255 keeps only its low byte. The break means that
                        // when names repeat, the first matching item's key is written.
                        GGPDev.SetSetting(GGPDevice.Group_Key_Enum.INFOTAINMENT, SET_SURROUND.key, (byte)item.key, item.key);
                        break;
                    }
                }
            }
        }
    }
}
