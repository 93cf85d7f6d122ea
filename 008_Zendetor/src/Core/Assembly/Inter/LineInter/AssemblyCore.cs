/*
 * Adds an Inter project's parts to its preview: the chosen track, sized to the track width, and a
 * pathway set sized by the stored count. It repeats the Galaxy core's steps without the optional
 * masking element. It reads settings from the _project field and adds elements to the project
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



namespace Zendetor.Core.Assembly.Inter.LineInter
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



            // The casts unbox, so Count must be stored as int, WidthTrack as long and Track as
            // Guid, or they throw InvalidCastException.
            int count = (int)_project.Properties["Count"];
            long widthTrack = (long)_project.Properties["WidthTrack"];
            Guid track = (Guid)_project.Properties["Track"];


            ProductViewModel trackElem = new ProductViewModel()
            {
                Product = track,
                Size = widthTrack
            };


            project.Elements.Add(trackElem);


            // Size holds the count here, not a length.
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
