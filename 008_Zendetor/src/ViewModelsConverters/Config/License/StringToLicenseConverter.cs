/*
 * Splits a nullable LicenseNumber into six five-character blocks for separate text boxes, with the
 * converter parameter (BlockA to BlockF) naming the block each binding edits. Convert shows one
 * block as text and renders an all-zero block as empty. ConvertBack builds a whole new
 * LicenseNumber from one block's text and sets the other five blocks to 00000.
 */
using Zendetor.License;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace Zendetor.ViewModelsConverters.Config.License
{    
    public class StringToLicenseConverter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type target, object parameter, CultureInfo culture)
        {
            LicenseNumber? license = (LicenseNumber?)value;
            if (!license.HasValue) { return string.Empty; }

            // An unrecognized parameter leaves this array empty, so the result is an empty string.
            char[] charcollection = new char[0];
            switch ((string)parameter)
            {
                case "BlockA": charcollection = license.Value.BlockA; break;
                case "BlockB": charcollection = license.Value.BlockB; break;
                case "BlockC": charcollection = license.Value.BlockC; break;
                case "BlockD": charcollection = license.Value.BlockD; break;
                case "BlockE": charcollection = license.Value.BlockE; break;
                case "BlockF": charcollection = license.Value.BlockF; break;
            }

            string result = new string(charcollection);
            return ("00000".Equals(result)) ? string.Empty : result;
        }

        object IValueConverter.ConvertBack(object value, Type target, object parameter, CultureInfo culture)
        {
            string str = (string)value;
            // Left-pads short input to five characters, so 42 becomes 00042; longer input is not
            // cut. An emptied box becomes 00000, which Convert displays as empty again.
            str = str.PadLeft(5, '0');

            string ba = "00000", bb = "00000", bc = "00000", bd = "00000", be = "00000", bf = "00000";

            switch ((string)parameter)
            {
                case "BlockA": ba = str; break;
                case "BlockB": bb = str; break;
                case "BlockC": bc = str; break;
                case "BlockD": bd = str; break;
                case "BlockE": be = str; break;
                case "BlockF": bf = str; break;
            }

            return new LicenseNumber(ba, bb, bc, bd, be, bf);
        }
    }
}
