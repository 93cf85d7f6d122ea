/*
 * Adds a picture as a new texture for three forms: Glass, Plate and Glass45. The image is scaled
 * once to fit 800 pixels. Then for each form a fresh product id is registered in the dictionary,
 * and the picture is saved as a JPEG at that id's texture path.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Resources;
using Gardano.Core;
using Gardano.Models.Dictionary;
using Zendetor.Business.Product;
using Gardano.Models;

namespace Zendetor.Core
{
    using System;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Resources;
    using Gardano.Business.Product;
    using Gardano.Core;
    using Gardano.Resources;
    using Zendetor.Business.Product;

    public static class TextureCore
    {
        static TextureCore()
        { 
        }
        /// <summary>
        /// Dodaj teksturę
        /// </summary>
        public static void Add(string file)
        {
            using (System.Drawing.Image image = ImageCore.Resize(System.Drawing.Image.FromFile(file), ImageCore.SVGA))
            {
                foreach (Gardano.Models.Form model in new[] { Gardano.Models.Form.Glass, Gardano.Models.Form.Plate, Gardano.Models.Form.Glass45 })
                {
                    DataCore core = (DataCore)DataCore.Current;

                    try
                    {
                        //NOTE: nowy identyfikator tekstury
                        Guid texture = Guid.Empty;

                        // Draws ids from TextureNew until one matches no product in the cached
                        // dictionary.
                        while (core.ProductGet(texture = Zendetor.Business.Product.TextureHelper.TextureNew(model)) != null) { }

                        //NOTE: dodaj nową teksturę
                        core.ProductTextureAdd(texture, Gardano.Business.Product.TextureHelper.TextureGroup(model), TextureResource.NamePrint);

                        //NOTE: zapisz obraz
                        Image copy = image.Clone() as Image;

                        if (copy == null)
                            continue;

                        // Each form saves its own clone of the scaled image and disposes it
                        // straight after.
                        copy.Save(Gardano.Business.Product.TextureHelper.ParsePathTexture(texture), System.Drawing.Imaging.ImageFormat.Jpeg);
                        copy.Dispose();
                    }
                    finally
                    {
                        if (core != null)
                            core.Dispose();
                    }
                }
            }
        }
    }
}
