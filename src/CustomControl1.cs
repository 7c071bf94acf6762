/*
 * Defines a control whose default style is looked up under its own type rather than inherited from
 * Control.
 */
using System.Windows;
using System.Windows.Controls;
namespace Screenshots
{
    public class CustomControl1 : Control
    {
        static CustomControl1()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
