/*
 * A catalog product that is a profile, adding an integer length and an optional colour byte that
 * stays null until set.
 */
using System;
using System.Collections.ObjectModel;

namespace Gardano.Models.Dictionary.Product
{
    public class ProfileModel : ProductModel
    {
        public ProfileModel() { }

        public Int32 Length { get; set; }

        public Byte? Color { get; set; }
    }

    public class ProfileModelCollection : Collection<ProfileModel>
    {
        public ProfileModelCollection() { }

        public ProfileModelCollection(System.Collections.Generic.IList<ProfileModel> list)
            : base(list) { }
    }
}
