/*
 * Adds a Galaxy project's parts to its preview: the chosen track at the track width, an optional
 * masking product at the same width, and a pathway set sized by the stored count. The settings are
 * read from the _project field's Properties, while the new elements are added to the project
 * argument.
 */
using System;
using System.Windows;

using Zendetor.Core.Services;
using Gardano;
using Gardano.Core;
using Gardano.Data;
using Gardano.Business.Color;
using Zendetor.Business.Product;
using Gardano.ViewModels;
using Gardano.ViewModels.Designer.Assembly;
using Gardano.ViewModels.Designer.Assembly.Assembly;
using Zendetor.ViewModels.Designer.Project;
using Gardano.Windows.Input;



namespace Zendetor.Core.Assembly.Galaxy.LineGalaxy
{
    public class AssemblyCore : Zendetor.Core.Services.AssemblyCore
    {
        #region Routines

        #region public

        public AssemblyCore(Zendetor.ViewModels.Designer.Project.ProjectViewModel project)
            : base(project)
        {

        }

        #endregion

        #region protected

        protected override void ProjectPreviewRaise(Gardano.ViewModels.Designer.Assembly.Assembly.ProjectViewModel project)
        {
            base.ProjectPreviewRaise(project);



            // Each cast unboxes, so the stored values must be exactly int, long and Guid. Masking
            // may hold null, which gives a Guid? with no value.
            int count = (int)_project.Properties["Count"];
            long widthTrack = (long)_project.Properties["WidthTrack"];
            Guid track = (Guid)_project.Properties["Track"];
            Guid? masking = (Guid?)_project.Properties["Masking"];


            ProductViewModel trackElem = new ProductViewModel()
            {
                Product = track,
                Size = widthTrack
            };

            project.Elements.Add(trackElem);


            // The masking element is added only when a masking product is set, and it always takes
            // the track width.
            if (masking.HasValue)
            {
                ProductViewModel maskingElem = new ProductViewModel()
                {
                    Product = masking.Value,
                    Size = widthTrack
                };

                project.Elements.Add(maskingElem);
            }



            // Size holds the Count value here, so a count of 3 gives a pathway set of size 3.
            ProductViewModel pathwaySet = new ProductViewModel()
            {
                Product = ProductHelper.Accessory.PathwaySet,
                Size = count
            };

            project.Elements.Add(pathwaySet);

        }

        #endregion

        #endregion


    }
}
