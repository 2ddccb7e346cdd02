/*
 * Code-behind for a user control defined in XAML.
 */
using System.Windows.Controls;

namespace Solredex.CC.StoryboardUserControl
{
    /// <summary>
    /// WaitStoryboard.xaml 的交互逻辑
    /// </summary>
    public partial class WaitStoryboard : UserControl
    {
        public WaitStoryboard()
        {
            // Builds the control from its XAML markup.
            this.InitializeComponent();
        }
    }
}
