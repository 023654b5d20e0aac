using System.Windows.Controls;
namespace HCControlLibrary
{
    /// <summary>
    /// Tab item of the main window's settings tabs. It takes TabItem's look and behaviour as they
    /// are.
    /// </summary>
    public class MHCustomTabItem : System.Windows.Controls.TabItem
    {
    }
}
