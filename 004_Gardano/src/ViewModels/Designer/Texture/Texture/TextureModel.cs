/*
 * A path holds a point list, and PathCollection gathers paths in an ordered, index-accessible
 * list.
 */
using System.ComponentModel;
using Gardano.Collections.Specialized;

using System.Windows;

namespace Gardano.ViewModels.Designer.Texture.Texture
{
    public class Path
    {
        public Path()
            : base()
        {

        }

        /// <summary>
        /// Not initialized, so it stays null until assigned.
        /// </summary>
        public PointCollection Points { get; set; }
    }

    public class PathCollection : System.Collections.ObjectModel.Collection<Path>
    {
        public PathCollection()
            : base()
        {
        }
    }
}
