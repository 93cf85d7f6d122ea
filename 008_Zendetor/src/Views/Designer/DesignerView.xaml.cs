using System.Windows;

namespace Zendetor.Views.Designer
{
    /// <summary>
    /// Interaction logic for DesignerView.xaml
    /// </summary>
    public partial class DesignerView : Window
    {
        public DesignerView()
        {
            InitializeComponent();
        }
    }
}
