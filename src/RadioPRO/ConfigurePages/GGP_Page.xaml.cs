/*
 * Builds a page of controls for one settings group of a GGP device and writes the user's changes
 * back to that device. SetupPage fetches the group's settings and lays them out in a grid of four
 * rows. It creates a drop-down, a row of radio buttons or a text box for each setting, depending
 * on the setting's type. Each interactive control's Name encodes the group and setting keys, plus
 * the value key for radio buttons; the two event handlers split the Name apart to find the setting
 * again and call SetSetting. Refresh repeats SetupPage for the last group key, so SetupPage must
 * run first.
 */
using GGP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using static GGP.GGPDevice;

namespace RadioPRO.ConfigurePages
{
    /// <summary>
    /// Interaction logic for GGP_Page.xaml
    /// </summary>
    public partial class GGP_Page : UserControl
    {
        /// <summary>
        /// Device shared with the other configure pages; every read and write of settings on this
        /// page goes through it.
        /// </summary>
        private GGPDevice GGPDev;
        /// <summary>
        /// Group shown by the last SetupPage call; before any call it holds the enum's default
        /// value, 0.
        /// </summary>
        private GGP.GGPDevice.Group_Key_Enum CurrentKey;
        public GGP_Page(GGPDevice ggpRef)
        {
            InitializeComponent();
            this.GGPDev = ggpRef;
        }
        /// <summary>
        /// Rebuilds every control from the device's current settings for the saved group.
        /// </summary>
        public void Refresh()
        {
            this.SetupPage(CurrentKey);
        }
        /// <summary>
        /// Clears the grid and recreates one labelled panel per setting, so calling it again
        /// replaces the controls instead of adding to them.
        /// </summary>
        public void SetupPage(GGPDevice.Group_Key_Enum key)
        {
            List<GGP.GGPDevice.GGP_Setting> settings = this.GGPDev.GetSettings(key);

            this.CurrentKey = key; //Save for refresh

            this.mainGrid.Rows = 4;
            // Rows are fixed at four and columns grow with the count: 10 settings give 10 / 4 + 1
            // = 3 columns, which is 12 cells.
            this.mainGrid.Columns = settings.Count / 4 + 1;
            this.mainGrid.Children.Clear();

            // Each setting's panel ends up this wide, an equal share of the grid's set Width.
            Double itemWidth = this.mainGrid.Width / this.mainGrid.Columns;

            foreach (GGP.GGPDevice.GGP_Setting item in settings)
            {
                if (item.type == GGPDevice.Setting_Type.DropDown)
                {
                    StackPanel stackP1 = new StackPanel();
                    Label lbl1 = new Label();
                    ComboBox cb1 = new ComboBox();
                    stackP1.Width = 200;
                    stackP1.HorizontalAlignment = HorizontalAlignment.Left;

                    lbl1.Content = item.name;

                    int longestName = 0;
                    foreach (GGPDevice.GGP_Setting_Value value in item.enumValueList)
                    {
                        if (value.name.Length > longestName)
                        {
                            longestName = value.name.Length;
                        }
                        cb1.Items.Add(value.name);
                        // The entry whose key equals the setting's current enumValue becomes the
                        // initial selection; this runs before the DropDownClosed handler is
                        // attached.
                        if (value.key == item.enumValue)
                        {
                            cb1.SelectedIndex = cb1.Items.IndexOf(value.name);
                        }
                    }

                    stackP1.Width = longestName * 5;
                    stackP1.Width = itemWidth;

                    // Encodes identity as KEY_group_setting, for example KEY_2_5;
                    // cb1_DropDownClosed splits it on '_' and accepts only exactly three parts.
                    cb1.Name = "KEY_" + ((int)key).ToString() + "_" + Convert.ToString(item.key);
                    // DropDownClosed fires whenever the list closes, so closing it without a
                    // change still resends the selected value.
                    cb1.DropDownClosed += new EventHandler(cb1_DropDownClosed);

                    stackP1.Children.Add(lbl1);
                    stackP1.Children.Add(cb1);
                    this.mainGrid.Children.Add(stackP1);
                }
                else if (item.type == GGPDevice.Setting_Type.RadioButtons)
                {
                    StackPanel stackP1 = new StackPanel();
                    Label lbl1 = new Label();
                    StackPanel rbStack = new StackPanel();
                    rbStack.Orientation = Orientation.Horizontal;
                    stackP1.Width = 200;
                    stackP1.HorizontalAlignment = HorizontalAlignment.Left;

                    lbl1.Content = item.name;

                    int longestName = 0;

                    foreach (GGPDevice.GGP_Setting_Value value in item.enumValueList)
                    {
                        if (value.name.Length > longestName)
                        {
                            longestName = value.name.Length;
                        }

                        RadioButton rb = new RadioButton();
                        // Adds the value key as a fourth part, for example KEY_2_5_1 split into
                        // KEY, 2, 5, 1, which rb_Checked parses.
                        rb.Name = "KEY_" + ((int)key).ToString() + "_" + Convert.ToString(item.key) + "_" + ((int)value.key).ToString();
                        // Using the setting's name as GroupName makes that setting's buttons
                        // mutually exclusive.
                        rb.GroupName = item.name;
                        rb.Content = value.name;
                        rb.Margin = new Thickness(5, 0, 15, 0);
                        if (value.key == item.enumValue)
                        {
                            // Set before Checked is subscribed below, so building the page does
                            // not send the current value back to the device.
                            rb.IsChecked = true;
                        }
                        rb.Checked += new RoutedEventHandler(rb_Checked);

                        rbStack.Children.Add(rb);
                    }

                    stackP1.Width = longestName * 5;
                    stackP1.Width = itemWidth;

                    stackP1.Children.Add(lbl1);
                    stackP1.Children.Add(rbStack);
                    this.mainGrid.Children.Add(stackP1);


                }
                else if (item.type == GGPDevice.Setting_Type.Value)
                {
                    StackPanel stackP1 = new StackPanel();
                    Label lbl1 = new Label();
                    TextBox tb1 = new TextBox();
                    stackP1.Width = 200;
                    stackP1.HorizontalAlignment = HorizontalAlignment.Left;

                    lbl1.Content = item.name;

                    // Shows the current enumValue as text.
                    tb1.Text = Convert.ToString(item.enumValue);


                    stackP1.Width = itemWidth;
                    stackP1.Children.Add(lbl1);
                    stackP1.Children.Add(tb1);
                    this.mainGrid.Children.Add(stackP1);
                }
            }

        }
        /// <summary>
        /// Parses the group, setting and value keys from the button's Name and finds the setting by
        /// key in a fresh GetSettings list. It calls SetSetting only if the value also exists in
        /// that setting's value list. Non-numeric or out-of-short-range parts make Convert.ToInt16
        /// throw.
        /// </summary>
        private void rb_Checked(object sender, RoutedEventArgs e)
        {
            string[] parts = ((RadioButton)sender).Name.Split('_');
            if (parts.Length != 4)
            {
                return;
            }
            int group = Convert.ToInt16(parts[1]);
            int setting = Convert.ToInt16(parts[2]);
            int value = Convert.ToInt16(parts[3]);
            Console.WriteLine("Changing setting [" + group + "|" + setting + "|" + value + "]");

            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings((GGPDevice.Group_Key_Enum)group);

            // Linear search by key; if i reaches Count, the setting no longer exists and nothing
            // is sent.
            int i = 0;
            while (i < settings.Count)
            {
                if (settings[i].key == setting)
                {
                    break;
                }
                i++;
            }
            if (i == settings.Count)
            {
                return;
            }

            int key = 0;
            bool found = false;
            foreach (GGPDevice.GGP_Setting_Value item in settings[i].enumValueList)
            {
                if (item.key == value)
                {
                    key = item.key;
                    found = true;
                }
            }

            if (found)
            {
                // The value key is passed both as a byte and as an int; in an unchecked context
                // the byte wraps above 255, so 257 becomes 1.
                GGPDev.SetSetting((GGPDevice.Group_Key_Enum)group, setting, ((byte)key), key);
            }
            return;
        }
        /// <summary>
        /// Same lookup as rb_Checked, but the Name has no value part, so the value is found by
        /// matching the selected item's text against the value names.
        /// </summary>
        private void cb1_DropDownClosed(object sender, EventArgs e)
        {
            ComboBox cb1 = ((ComboBox)sender);
            string[] parts = cb1.Name.Split('_');
            if (parts.Length != 3)
            {
                return;
            }
            int group = Convert.ToInt16(parts[1]);
            int setting = Convert.ToInt16(parts[2]);
            Console.WriteLine("Changing setting [" + group + "|" + setting + "]");

            List<GGPDevice.GGP_Setting> settings = GGPDev.GetSettings((GGPDevice.Group_Key_Enum)group);

            int i = 0;
            while (i < settings.Count)
            {
                if (settings[i].key == setting)
                {
                    break;
                }
                i++;
            }
            if (i == settings.Count)
            {
                return;
            }

            int key = 0;
            bool found = false;
            foreach (GGPDevice.GGP_Setting_Value item in settings[i].enumValueList)
            {
                // There is no break, so if two values share a name, the last one's key is sent.
                if (item.name == ((string)cb1.SelectedItem))
                {
                    key = item.key;
                    found = true;
                }
            }

            if (found)
            {
                GGPDev.SetSetting((GGPDevice.Group_Key_Enum)group, setting, ((byte)key), key);
            }
            return;
        }
    }
}
