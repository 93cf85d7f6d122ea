using System.Windows;
using Zendetor.ViewModels.Menu;

namespace Zendetor.Views.Main
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : Window
    {
        public MainView()
        {
            InitializeComponent();
            // Set after the menu's entries are added: Menu passes a DataContext change on to them.
            DataContext = new MenuViewModel();
        }
    }
}
