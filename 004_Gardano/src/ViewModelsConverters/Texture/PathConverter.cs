/*
 * Turns a texture view model into one PathGeometry for drawing. Each Path in the texture's Forms
 * becomes a closed figure that starts at its first point and runs straight lines through the later
 * points. All figures share one geometry with the Nonzero fill rule. ConvertBack throws, so
 * bindings must be one-way.
 */
#region using
using System;
using System.Globalization;

using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

using Gardano.ViewModels.Designer.Texture;
using Gardano.ViewModels.Designer.Texture.Texture;
#endregion

namespace Gardano.ViewModelsConverters.Texture
{
    public class PathConverter : IValueConverter
    {
        #region Члены IValueConverter
        public object Convert(object value, Type type,
            object parameter, CultureInfo culture)
        {
            TextureViewModel texture = value as TextureViewModel;
            // Null, or any value that is not a TextureViewModel, gives null.
            if (texture == null)
            {
                return (null);
            }

            // Under Nonzero, an overlap of figures drawn in the same direction stays filled; only
            // figures drawn in opposite directions leave holes.
            PathGeometry result = new PathGeometry()
            {
                Figures = new PathFigureCollection(),
                FillRule = global::System.Windows.Media.FillRule.Nonzero
            };

            foreach (Path path in texture.Forms)
            {
                // IsClosed adds the line from the last point back to the first, so a path need not
                // repeat its starting point.
                PathFigure figure = new PathFigure()
                {
                    Segments = new PathSegmentCollection(),
                    IsClosed = true
                };

                // Points[0] is read without a check, so each path must hold at least one point.
                figure.StartPoint = new System.Windows.Point(
                    (double)path.Points[0].X, (double)path.Points[0].Y);

                // For example, points A, B and C give start A and line segments to B and C;
                // closing the figure draws C back to A.
                for (int i = 1; i < path.Points.Count; ++i)
                {
                    System.Windows.Point point = new System.Windows.Point(
                        (double)path.Points[i].X, (double)path.Points[i].Y);
                    figure.Segments.Add(new LineSegment() { Point = point });
                }

                result.Figures.Add(figure);
            }

            return (result);
        }

        public object ConvertBack(object value, Type type,
            object parameter, CultureInfo culture)
        {
            throw (new NotSupportedException());
        }
        #endregion
    }
}
