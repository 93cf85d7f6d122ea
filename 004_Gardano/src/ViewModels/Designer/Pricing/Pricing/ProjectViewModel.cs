/*
 * Wraps one designer project view model, given once at construction and exposed read-only through
 * Project.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.ComponentModel.DataAnnotations;

using Gardano;
using Gardano.Models;

namespace Gardano.ViewModels.Designer.Pricing.Pricing
{
    public class ProjectViewModel
    {
        private Gardano.ViewModels.Designer.Project.ProjectViewModel _project;

        public ProjectViewModel(Gardano.ViewModels.Designer.Project.ProjectViewModel project)
        {
            // Rejecting null here means Project never returns null, so callers can use it without
            // a check.
            if (project == null)
            {
                throw new ArgumentNullException(@"project");
            }
            _project = project;
        }

        public Gardano.ViewModels.Designer.Project.ProjectViewModel Project
        {
            get
            {
                return this._project;
            }
        }
    }
}
