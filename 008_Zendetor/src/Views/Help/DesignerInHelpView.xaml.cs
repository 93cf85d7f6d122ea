using System.Windows;

namespace Zendetor.Views.Help
{
    /// <summary>
    /// Interaction logic for DesignerInHelpView.xaml
    /// </summary>
    public partial class DesignerInHelpView : Window
    {
        public DesignerInHelpView()
        {
            InitializeComponent();
        }
    }
}
