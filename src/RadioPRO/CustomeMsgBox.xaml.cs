/*
 * Shows a modal WPF message box through static calls and hands back which button closed it. Show1
 * and Show build a fresh window, fill its label and button texts, choose which buttons are visible
 * and block in ShowDialog. The click handlers write the shared static Result and close the window,
 * so the caller reads Result once ShowDialog returns. Count is set to 1 when a box opens and back
 * to 0 only by the btnMsg1 and btnMsg2 handlers; while it is 1, the next call closes the held box
 * before opening its own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32;
using USB;
using System.Windows.Threading;

namespace RadioPRO
{
    /// <summary>
    /// Interaction logic for CustomeMsgBox.xaml
    /// </summary>

    public partial class CustomeMsgBox : Window
    {
        /// <summary>
        /// Holds the most recent box so the click handlers and the next Show or Show1 call reach
        /// the same window.
        /// </summary>
        private static CustomeMsgBox customeMsgBox;
        /// <summary>
        /// Result is static and reset before each box is shown, so closing the window without a
        /// button returns false.
        /// </summary>
        private static bool Result;
        private static int Count = 0;

        public CustomeMsgBox()
        {
            InitializeComponent();
        }
        public void SetBackgrounfColor()
        {
            // BrushConverter parses the hex strings into brushes; ConvertFrom returns object,
            // hence the casts.
            BrushConverter bc = new BrushConverter();

            btnMsg1.Background = (Brush)bc.ConvertFrom("#0071AC");
            btnMsg2.Background = (Brush)bc.ConvertFrom("#0071AC");
            btnMsg3.Background = (Brush)bc.ConvertFrom("#0071AC");
            MsgGrid1.Background = (Brush)bc.ConvertFrom("#666666");

        }

        /// <summary>
        /// Returns the first line of Resources\color.txt, a path relative to the working directory;
        /// an empty file gives null, and a missing or unreadable file shows the exception message
        /// and also gives null.
        /// </summary>
        public string Readcolor1()
        {
            try
            {
                using (StreamReader sr = new StreamReader("Resources\\color.txt"))
                {
                    string s = sr.ReadLine();
                    sr.Close();
                    return s;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }

        }

        public static bool Show1(string Text, string btnOK, string btnCancel, Window owner)
        {
            Result = false;
            if (Count == 0)
            {
                Count = 1;
                customeMsgBox = new CustomeMsgBox();
                customeMsgBox.lblMsgTitle.Content = Text;
                // btnMsg1 carries the btnCancel text and btnMsg2 the btnOK text; with btnMsg1
                // visible, btnMsg1_Click makes this return true and btnMsg2_Click makes it return
                // false.
                customeMsgBox.btnMsg1.Content = btnCancel;
                customeMsgBox.btnMsg2.Content = btnOK;
                customeMsgBox.btnMsg1.Visibility = Visibility.Visible;
                customeMsgBox.btnMsg2.Visibility = Visibility.Visible;
                customeMsgBox.btnMsg3.Visibility = Visibility.Collapsed;
                customeMsgBox.Owner = owner;
                // ShowDialog blocks until the window closes, so the Result returned below already
                // holds the click handler's value.
                customeMsgBox.ShowDialog();
            }
            else
            {
                customeMsgBox.Close();
                customeMsgBox = new CustomeMsgBox();
                customeMsgBox.lblMsgTitle.Content = Text;
                customeMsgBox.btnMsg1.Content = btnCancel;
                customeMsgBox.btnMsg2.Content = btnOK;
                customeMsgBox.btnMsg1.Visibility = Visibility.Visible;
                customeMsgBox.btnMsg2.Visibility = Visibility.Visible;
                customeMsgBox.btnMsg3.Visibility = Visibility.Collapsed;
                customeMsgBox.Owner = owner;
                customeMsgBox.ShowDialog();
            }


            return Result;
        }

        public static bool Show(string Text, string btnCancel, Window owner)
        {
            Result = false;
            if (Count == 0)
            {
                Count = 1;
                customeMsgBox = new CustomeMsgBox();
                customeMsgBox.lblMsgTitle.Content = Text;
                // Only btnMsg3 is shown, labelled with the btnCancel text.
                customeMsgBox.btnMsg1.Visibility = Visibility.Collapsed;
                customeMsgBox.btnMsg2.Visibility = Visibility.Collapsed;
                customeMsgBox.btnMsg3.Visibility = Visibility.Visible;
                customeMsgBox.btnMsg3.Content = btnCancel;
                customeMsgBox.Owner = owner;
                customeMsgBox.ShowDialog();
            }
            else
            {
                customeMsgBox.Close();
                customeMsgBox = new CustomeMsgBox();
                customeMsgBox.lblMsgTitle.Content = Text;
                customeMsgBox.btnMsg1.Visibility = Visibility.Collapsed;
                customeMsgBox.btnMsg2.Visibility = Visibility.Collapsed;
                customeMsgBox.btnMsg3.Visibility = Visibility.Visible;
                customeMsgBox.btnMsg3.Content = btnCancel;
                customeMsgBox.Owner = owner;
                customeMsgBox.ShowDialog();
            }
            
            return Result;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SetBackgrounfColor();
        }

        private void btnMsg1_Click(object sender, RoutedEventArgs e)
        {
            Result = true;
            // Count back to 0 lets the next Show or Show1 take its first branch and skip closing a
            // box.
            Count = 0;
            customeMsgBox.Close();
        }

        private void btnMsg2_Click(object sender, RoutedEventArgs e)
        {
            // btnMsg1 is collapsed only in the Show layout, so this yields true there and false
            // for a box from Show1.
            if (btnMsg1.Visibility == Visibility.Collapsed)
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            
            customeMsgBox.Close();
            Count = 0;
        }

    }
}
