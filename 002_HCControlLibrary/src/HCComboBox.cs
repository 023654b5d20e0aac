using System.Windows.Controls;
namespace HCControlLibrary
{
    /// <summary>
    /// Combo box of the settings pages. It takes ComboBox's look and behaviour as they are.
    /// </summary>
    public class HCComboBox : System.Windows.Controls.ComboBox
    {
    }
}
