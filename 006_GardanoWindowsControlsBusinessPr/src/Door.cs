/*
 * Defines a WPF control that holds two point collections and a ProjectMode value as dependency
 * properties, so a themed template can bind to them. It has no logic of its own. Its look comes
 * from the style keyed on its type.
 */
using System;
using Gardano.Windows;
using System.Windows;

namespace Gardano.Windows.Controls.Business.Primitives
{
    public class Door : System.Windows.Controls.Control
    {
        /// <summary>
        /// No default metadata is given, so BorderPath and MeasureSource read null until they are
        /// set or bound.
        /// </summary>
        public static readonly DependencyProperty BorderPathProperty =
            DependencyProperty.Register("BorderPath", typeof(System.Windows.Media.PointCollection), typeof(Door));

        /// <summary>
        /// Defaults to ProjectMode.Full when nothing sets or binds it.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(ProjectMode), typeof(Door), new PropertyMetadata(ProjectMode.Full));

        public static readonly DependencyProperty MeasureSourceProperty =
            DependencyProperty.Register("MeasureSource", typeof(System.Windows.Media.PointCollection), typeof(Door));

        static Door()
        {
            Type typeFromHandle = typeof(Door);

            // Keys the default style on Door itself rather than on Control. Without this, the
            // theme style written for Door is not picked up.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeFromHandle,
                new FrameworkPropertyMetadata(typeFromHandle));
        }

        public System.Windows.Media.PointCollection BorderPath
        {
            get { return (System.Windows.Media.PointCollection)GetValue(BorderPathProperty); }
            set { SetValue(BorderPathProperty, value); }
        }

        public ProjectMode Mode
        {
            get { return (ProjectMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        public System.Windows.Media.PointCollection MeasureSource
        {
            get { return (System.Windows.Media.PointCollection)GetValue(MeasureSourceProperty); }
            set { SetValue(MeasureSourceProperty, value); }
        }
    }
}
