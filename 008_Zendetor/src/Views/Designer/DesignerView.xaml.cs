using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;
using Gardano.ViewModels.Designer.Profile;
using ProjectViewModel = Gardano.ViewModels.Designer.Project.ProjectViewModel;

namespace Zendetor.Views.Designer
{
    /// <summary>
    /// Interaction logic for DesignerView.xaml
    /// </summary>
    public partial class DesignerView : Window
    {
        private bool _warnings;
        private Gardano.Section _section;

        public DesignerView()
        {
            InitializeComponent();
            DataContextChanged += (sender, args) =>
            {
                INotifyPropertyChanged project = args.NewValue as INotifyPropertyChanged;
                if (project != null)
                    project.PropertyChanged += (instance, change) => OnProjectChanged();
                OnProjectChanged();
            };
        }

        private ProjectViewModel Project
        {
            get { return DataContext as ProjectViewModel; }
        }

        #region Warnings

        /// <summary>
        /// The warnings are read again once the change, and those that it sets off, are done.
        /// </summary>
        private void OnProjectChanged()
        {
            if (_warnings)
                return;
            _warnings = true;
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(RaiseWarnings));
        }

        /// <summary>
        /// Shows every warning of the project, and reads again the tool tips that show the warning
        /// of one option.
        /// </summary>
        private void RaiseWarnings()
        {
            _warnings = false;
            if (Project == null)
                return;
            Warnings.ItemsSource = Project.Validate(null).Select(result => result.ErrorMessage).ToList();
            RaiseToolTips(Options);
        }

        private static void RaiseToolTips(DependencyObject parent)
        {
            foreach (DependencyObject child in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                BindingExpression expression = BindingOperations.GetBindingExpression(child, ToolTipProperty);
                if (expression != null)
                    expression.UpdateTarget();
                RaiseToolTips(child);
            }
        }

        #endregion

        #region Joins

        private static ProfilViewModel Join(object sender)
        {
            return (ProfilViewModel)((FrameworkElement)sender).DataContext;
        }

        /// <summary>
        /// A join that is taken chooses itself and is edited until it is let go.
        /// </summary>
        private void OnJoinDragStarted(object sender, DragStartedEventArgs args)
        {
            ProfilViewModel join = Join(sender);
            join.IsSelected = true;
            _section = join.Section;
            join.IsEdited = true;
        }

        /// <summary>
        /// Moves the join from where it was taken along its normal, by the part of the drag (in
        /// millimetres, inside the scaled drawing) that crosses it.
        /// </summary>
        private void OnJoinDragDelta(object sender, DragDeltaEventArgs args)
        {
            double dx = _section.PointB.X - _section.PointA.X;
            double dy = _section.PointB.Y - _section.PointA.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            double normalX = -dy / length, normalY = dx / length;
            double distance = args.HorizontalChange * normalX + args.VerticalChange * normalY;
            Join(sender).Section = _section.Transform(new Gardano.Point((long)Math.Round(distance * normalX), (long)Math.Round(distance * normalY)));
        }

        /// <summary>
        /// Letting the join go ends the edit: the project snaps and tests the new place.
        /// </summary>
        private void OnJoinDragCompleted(object sender, DragCompletedEventArgs args)
        {
            Join(sender).IsEdited = false;
        }

        #endregion

        #region Closing

        private void OnCloseClick(object sender, RoutedEventArgs args)
        {
            Close();
        }

        /// <summary>
        /// However the window is closed, the project first offers to be saved.
        /// </summary>
        protected override void OnClosing(CancelEventArgs args)
        {
            base.OnClosing(args);
            if (Project != null)
                Project.CloseCommand.Execute(null);
        }

        #endregion
    }
}
