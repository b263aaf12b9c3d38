/*
 * Binding converter that turns header text into a small icon, decoded at a size scaled for the
 * screen DPI, showing a drive image or a folder image. It is one-way; ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows;
using SmartRecovery;

namespace TimeRepair
{
    [ValueConversion(typeof(string), typeof(bool))]
    public class HeaderToImageConverter : IValueConverter
    {
        public static HeaderToImageConverter Instance = new HeaderToImageConverter();

        public object Convert(object value, Type targetType,
        object parameter, System.Globalization.CultureInfo culture)
        {
            BitmapImage biImg = new BitmapImage();   
            CDPI dpi = new CDPI(); 
            
            biImg.BeginInit();
            biImg.CacheOption = BitmapCacheOption.Default;
            biImg.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
            // At 96 dpi the image decodes at 16x16; at 120 dpi ScaleX gives 12.8, which the cast
            // truncates to 12.
            biImg.DecodePixelHeight = (int)dpi.ScaleX(16.0);
            biImg.DecodePixelWidth = (int)dpi.ScaleX(16.0);
     
            // Expects a non-null string; a header containing ')', such as "Data (D:)", gets the
            // drive icon, and any other gets the folder icon.
            if ((value as string).Contains(")"))
            {
                biImg.UriSource = new Uri("pack://application:,,,/Images/diskdrive.png");
            }
            else
            {
                biImg.UriSource = new Uri("pack://application:,,,/Images/folder.png");
            }
                biImg.EndInit();                    
            return biImg;
        }

        public object ConvertBack(object value, Type targetType,
        object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException("Cannot convert back");
        }
    }
}
