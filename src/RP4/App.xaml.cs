using System.Windows;

namespace RP4
{
    public partial class App : Application
    {
    }
}
