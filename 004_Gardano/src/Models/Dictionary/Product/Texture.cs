/*
 * A catalog product that is a texture, with an Enable flag and an optional Size.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardano.Models.Dictionary.Product
{
    public class TextureModel : ProductModel
    {
        public TextureModel() { }

        public Boolean Enable { get; set; }

        public Gardano.Size? Size { get; set; }
    }

    public class TextureModelCollection : Collection<TextureModel>
    {
        public TextureModelCollection() { }

        public TextureModelCollection(IEnumerable<TextureModel> list)
        {
            // Items are copied in order into the collection's own list, so the source list stays
            // separate.
            foreach (TextureModel action in list)
                this.Add(action);
        }
    }
}
