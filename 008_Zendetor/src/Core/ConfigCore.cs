/*
 * Reads and writes the stored language and distributor settings through one model binder per
 * settings type. Each getter deserializes a fresh model on every call, and each setter serializes
 * the value it is given.
 */
using System;
using Gardano.ComponentModel;
using Zendetor.Models.Configuration.Distributor;
using Zendetor.Models.Configuration.Language;

namespace Zendetor.Core
{
    public static class ConfigCore
    {
        private static readonly RegisterModelBinder  _language = new Zendetor.ComponentModel.RegisterModelBinder(typeof(LanguageModel));
        private static readonly RegisterModelBinder  _distributor = new Zendetor.ComponentModel.RegisterModelBinder(typeof(DistributorModel));

        public static string Language()
        {
            var value = (LanguageModel)_language.Deserialize();

            return value.Language;
        }

        public static DistributorModel Distributor()
        {
            return (DistributorModel)_distributor.Deserialize();
        }

        public static void Language(string value)
        {
            // Empty text is rejected with ArgumentNullException as well as null; the string is
            // wrapped in a new LanguageModel before it is stored.
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException("value");
            }

            var config = new LanguageModel()
            {
                Language = value
            };

            _language.Serialize(config);
        }

        public static void Distributor(DistributorModel value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            _distributor.Serialize(value);
        }
    }
}
