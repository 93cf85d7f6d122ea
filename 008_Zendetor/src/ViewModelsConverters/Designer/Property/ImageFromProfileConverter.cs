/*
 * Picks the product picture for a profile item. The Profil value of a bound ItemViewModel is
 * matched against group constants and mapped to a pack URI of an image resource in the Zendetor
 * assembly, which is then loaded as a BitmapImage. A value that is not an ItemViewModel, including
 * null, gives null, so the bound image stays empty. ConvertBack throws NotSupportedException,
 * making the converter one-way.
 */
using Zendetor.Business.Product;
using Gardano.ViewModels.Designer.Dictionary.Profil;
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Zendetor.ViewModelsConverters.Designer.Property
{
    public class ImageFromProfileConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            ItemViewModel item = value as ItemViewModel;
            if (item == null) { return null; }

            // The first match wins. The two H08 profiles share one JPEG and the two H25 profiles
            // share another, so a new profile needs its own branch before the final empty string.
            string uri = item.Profil == ProductHelper.Group.ProfileH04per18 ? "/Zendetor;component/Statics/Products/ProfileH04.jpg" :
                           item.Profil == ProductHelper.Group.ProfileH08per16 ? "/Zendetor;component/Statics/Products/ProfileH08.jpg" :
                             item.Profil == ProductHelper.Group.ProfileH08per18 ? "/Zendetor;component/Statics/Products/ProfileH08.jpg" :
                               item.Profil == ProductHelper.Group.ProfileH25per16Simple ? "/Zendetor;component/Statics/Products/ProfileH25.jpg" :
                                 item.Profil == ProductHelper.Group.ProfileH25per18Simple ? "/Zendetor;component/Statics/Products/ProfileH25.jpg" :
                                   item.Profil == ProductHelper.Group.ProfileH31per18Simple ? "/Zendetor;component/Statics/Products/ProfileH31.jpg" :
                                     item.Profil == ProductHelper.Group.ProfileSimple10 ? "/Zendetor;component/Statics/Products/UpperHorizontalProfileSimple10.png" : string.Empty;

            // The URI is relative pack syntax, so RelativeOrAbsolute is required; an unmatched
            // profile, with an empty path, yields no image.
            if (uri.Length == 0) { return null; }
            return new BitmapImage(new Uri(uri, UriKind.RelativeOrAbsolute));
        }
        object IValueConverter.ConvertBack(object value, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
