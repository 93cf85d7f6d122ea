/*
 * A ListBoxItem subclass that adds a mode, an orientation and a point collection for its template.
 * Because it stays a ListBoxItem, it keeps the usual ListBox selection behaviour.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Gardano.Windows.Controls.Business.Primitives
{
    public class Form : System.Windows.Controls.ListBoxItem
    {
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(ProjectMode), typeof(Form), new PropertyMetadata(ProjectMode.Full));

        /// <summary>
        /// Without metadata, Orientation defaults to the enum's zero value, Orientation.Horizontal.
        /// </summary>
        public static DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(System.Windows.Controls.Orientation), typeof(Form));

        /// <summary>
        /// Points has no default, so it is null until it is set or bound.
        /// </summary>
        public static DependencyProperty PointsProperty =
            DependencyProperty.Register("Points", typeof(System.Windows.Media.PointCollection), typeof(Form));

        static Form()
        {
            Type typeFromHandle = typeof(Form);

            // Keys the default style on Form instead of ListBoxItem, so the theme's Form style
            // replaces the standard item look.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeFromHandle,
                new FrameworkPropertyMetadata(typeFromHandle));
        }

        public ProjectMode Mode
        {
            get { return (ProjectMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }
        public System.Windows.Controls.Orientation Orientation
        {
            get { return (System.Windows.Controls.Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public System.Windows.Media.PointCollection Points
        {
            get { return (System.Windows.Media.PointCollection)GetValue(PointsProperty); }
            set { SetValue(PointsProperty, value); }
        }
    }
}
