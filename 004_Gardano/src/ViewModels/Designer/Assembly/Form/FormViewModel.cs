/*
 * Builds two point lists from a designer form's outline. Polygon holds the outline after it is
 * passed through Points.Add with the negated lowest X and Y. Measure holds those same points plus
 * any corners of their bounding box that are not already present. Product and Orientation are read
 * from the wrapped form, and the hash code is the form's own.
 */
using System;
using System.Linq;
using Gardano.Collections.Specialized;
using Gardano.Models;
using Gardano.ViewModels.Designer.Form;

namespace Gardano.ViewModels.Designer.Assembly.Form
{
    public class FormViewModel
    {
        #region Поля

        private ViewModels.Designer.Form.FormViewModel _form;

        public FormViewModel(ViewModels.Designer.Form.FormViewModel form)
        {
            if (form == null) {
                throw new ArgumentNullException("form");
            }

            _form = form;
            this.Polygon = new PointCollection();
            this.Measure = new PointCollection();

            // Min and Max on a Int64 sequence throw InvalidOperationException when it is empty, so
            // a form with no points fails here.
            Int64 minX = _form.Points.Min(action => action.X);
            Int64 minY = _form.Points.Min(action => action.Y);
            Int64 maxX = _form.Points.Max(action => action.X);
            Int64 maxY = _form.Points.Max(action => action.Y);

            // Each resulting point goes into both lists in the same order, so Measure begins as an
            // exact copy of Polygon.
            PointCollection points = new Points(_form.Points).Add(new Point(-minX,-minY));
            foreach (Point point in points) {
                this.Polygon.Add(point);
                this.Measure.Add(point);
            }

            // The bounds are read again from the resulting points, not from the form, and they
            // give the four corners of the box around those points.
            minX = points.Min(action => action.X);
            minY = points.Min(action => action.Y);
            maxX = points.Max(action => action.X);
            maxY = points.Max(action => action.Y);
            foreach (Point point in new Point[] { new Point(minX, minY), new Point(minX, maxY), new Point(maxX, maxY), new Point(maxX, minY) }) {
                // A corner is added only if no point already in Measure Equals it. For example, if
                // the points already include all four corners, Measure gains nothing and stays
                // equal to Polygon.
                if (this.Measure.Any(action => point.Equals(action)) == false) {
                    this.Measure.Add(point);
                }
            }
        }

        #endregion Поля

        #region Методы (свойства)

        /// <summary>
        /// Both lists are assigned only in the constructor, and nothing here changes them
        /// afterwards.
        /// </summary>
        public PointCollection Polygon {
            get;
            private set;
        }

        public PointCollection Measure {
            get;
            private set;
        }

        #endregion Методы
        #region Методы (свойства Model)

        /// <summary>
        /// Reads go straight to the wrapped form, so later changes to that form show through here.
        /// </summary>
        public Guid Product {
            get {return _form.Product;}
            private set {_form.Product = (Guid)value;}
        }

        public Orientation Orientation {
            get {return _form.Orientation;}
            private set {_form.Orientation= (Orientation)value;}
        }

        #endregion Методы

        #region Методы

        /// <summary>
        /// The hash comes from the wrapped form, so two wrappers of one form hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return _form.GetHashCode();
        }

        #endregion Методы
    }
}
