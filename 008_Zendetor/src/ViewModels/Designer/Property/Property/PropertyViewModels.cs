/*
 * Wraps the designer's property models in view-models that bindings can watch. Each view-model
 * keeps the one model given at construction, and a null model is refused there. Its properties
 * read and write that model directly, so the model always holds the current value. A setter does
 * nothing when the value is unchanged; otherwise it writes the model first and then raises
 * PropertyChanged with the property's name.
 */
using System;
using System.ComponentModel;
using Zendetor.Models.Designer.Property;

namespace Zendetor.ViewModels.Designer.Property.Property
{
    /// <summary>
    /// Vue-modèle de la propriété <see cref="TopMiniModel"/>.
    /// </summary>
    public class TopMiniViewModel : INotifyPropertyChanged
    {
        private readonly TopMiniModel _model;

        /// <summary>
        /// The event starts with an empty handler, so it can be raised with no null check even when
        /// nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        public TopMiniViewModel(TopMiniModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            this._model = model;
        }
    }

    /// <summary>
    /// Vue-modèle de la propriété <see cref="TrackGalaxyModel"/>.
    /// </summary>
    public class TrackGalaxyViewModel : INotifyPropertyChanged
    {
        private readonly TrackGalaxyModel _model;

        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        public TrackGalaxyViewModel(TrackGalaxyModel model)
        {
            // Refusing null here means the getter and setter below can use the model without a
            // check.
            if (model == null)
                throw new ArgumentNullException("model");
            this._model = model;
        }

        public Guid Track
        {
            get { return this._model.Track; }
            set
            {
                // The check goes through the getter, so setting the same track again writes
                // nothing and raises no notification.
                if (this.Track == value)
                    return;
                this._model.Track = value;
                // Raised after the write, so a handler that reads Track back gets the new value.
                this.PropertyChanged(this, new PropertyChangedEventArgs("Track"));
            }
        }
    }

    /// <summary>
    /// Vue-modèle de la propriété <see cref="TrackInterModel"/>.
    /// </summary>
    public class TrackInterViewModel : INotifyPropertyChanged
    {
        private readonly TrackInterModel _model;

        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        public TrackInterViewModel(TrackInterModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            this._model = model;
        }

        public Guid Track
        {
            get { return this._model.Track; }
            set
            {
                if (this.Track == value)
                    return;
                this._model.Track = value;
                this.PropertyChanged(this, new PropertyChangedEventArgs("Track"));
            }
        }
    }

    /// <summary>
    /// Vue-modèle de la propriété <see cref="MaskingGalaxyModel"/>.
    /// </summary>
    public class MaskingGalaxyViewModel : INotifyPropertyChanged
    {
        private readonly MaskingGalaxyModel _model;

        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        public MaskingGalaxyViewModel(MaskingGalaxyModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            this._model = model;
        }

        public Guid? Masking
        {
            get { return this._model.Masking; }
            set
            {
                // This compares Guid? values: null to null counts as unchanged, while null to a
                // value, or a value to null, counts as a change and is written.
                if (this.Masking == value)
                    return;
                this._model.Masking = value;
                this.PropertyChanged(this, new PropertyChangedEventArgs("Masking"));
            }
        }
    }
}
