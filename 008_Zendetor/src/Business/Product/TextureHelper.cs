using Gardano.Models;
using System;

namespace Zendetor.Business.Product
{
    public static class TextureHelper
    {
        /// <summary>
        /// One generator for every call: a new Random is seeded from the clock, so calls close
        /// together in time would yield the same bytes.
        /// </summary>
        private static readonly Random Generator = new Random();

        /// <summary>
        /// Builds a texture identifier shaped like those in ProductHelper.Texture: first field 2,
        /// then the form and paint values, then eight random bytes.
        /// </summary>
        public static Guid TextureNew(Form form, Glass paint)
        {
            Byte[] b = new Byte[8];
            for (int i = 0; i < 8; i++)
            {
                // Next(0, 255) excludes 255, so each byte ranges from 0 to 254.
                b[i] = Convert.ToByte(Generator.Next(0, 255));
            }
            return new Guid((int)Gardano.Models.Product.Texture, (short)form, (short)paint, b);
        }
        public static Guid TextureNew(Form form)
        {
            return TextureNew(form, Glass.Print);
        }
    }
}
