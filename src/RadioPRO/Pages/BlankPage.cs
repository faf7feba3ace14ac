using System.Windows.Controls;

namespace RadioPRO.Pages
{
    /// <summary>
    /// The empty page Configure shows until a page that has been built is chosen.
    /// </summary>
    internal class BlankPage : UserControl
    {
    }
}
