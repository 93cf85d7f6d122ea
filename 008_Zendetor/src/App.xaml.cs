/*
 * Sets up culture, date conversion and error handling for the WPF application before any window
 * loads. The constructor registers DateTimeConverter as the type converter for DateTime and
 * DateTime?. It then sets the thread culture from ConfigCore.Language(), falling back to "en" when
 * that is null or empty. Last, it hooks a handler that shows unhandled UI-thread exceptions in a
 * message box instead of letting them end the process. OnStartup reads the culture the constructor
 * set, so the constructor must run first.
 */
using System;
using System.Windows;
using Zendetor.Core;
using System.ComponentModel;
using Zendetor.ComponentModel;
using System.Windows.Markup;
using System.Threading;
using System.Globalization;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using Zendetor.Models;

namespace Zendetor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            // TypeDescriptor.AddAttributes makes TypeDescriptor.GetConverter return the yyyy-MM-dd
            // converter for both the plain and the nullable type.
            foreach (var type in new[] { typeof(DateTime), typeof(DateTime?) })
            {
                var convertAttribute = new TypeConverterAttribute(typeof(Zendetor.ComponentModel.DateTimeConverter));
                System.ComponentModel.TypeDescriptor.AddAttributes(type, convertAttribute);
            }
            string language = "en";
            var configLanguage = ConfigCore.Language();
            if (!String.IsNullOrEmpty(configLanguage))
                language = configLanguage;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(language);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            this.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(
                   (sender, args) =>
                   {
                       // Marking the exception handled keeps the dispatcher running, so the
                       // application stays open after the message box closes.
                       args.Handled = true;
                       MessageBox.Show(args.Exception == null ? String.Empty : args.Exception.Message);
                   });
        }

        protected override void OnStartup(StartupEventArgs args)
        {
            base.OnStartup(args);
            // WPF elements default to en-US for formatting in bindings whatever the thread culture
            // is, so overriding the Language metadata makes bindings use the configured culture.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }
    }
}
