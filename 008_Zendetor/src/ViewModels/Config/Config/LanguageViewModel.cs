using System;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.ServiceModel.Configuration;
using System.Threading;
using Zendetor.Core;

namespace Zendetor.ViewModels.Config.Config
{
    /// <summary>
    /// The UI language: one of those the program is configured for (a dictionary connection string
    /// and a service endpoint named after the language). The choice is saved and used from the
    /// next start on.
    /// </summary>
    public class LanguageViewModel : INotifyPropertyChanged
    {
        private readonly string[] _languages;
        private string _language;

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public LanguageViewModel()
        {
            var client = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;
            var endpoints = client == null
                ? new string[0]
                : client.Endpoints.Cast<ChannelEndpointElement>().Select(action => action.Name).ToArray();
            _languages = ConfigurationManager.ConnectionStrings.Cast<ConnectionStringSettings>()
                .Select(action => action.Name)
                .Where(action => endpoints.Contains(action))
                .ToArray();
            _language = ConfigCore.Language() ?? Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public string[] Languages
        {
            get { return _languages; }
        }

        public string Language
        {
            get { return _language; }
            set
            {
                if (string.Equals(_language, value) || !_languages.Contains(value))
                    return;
                ConfigCore.Language(value);
                _language = value;
                PropertyChanged(this, new PropertyChangedEventArgs("Language"));
            }
        }
    }
}
