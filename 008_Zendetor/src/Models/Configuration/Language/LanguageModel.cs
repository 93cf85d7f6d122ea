namespace Zendetor.Models.Configuration.Language
{
    using System;
    using Gardano.ComponentModel;

    /// <summary>
    /// The two-letter UI language chosen in the settings, kept in the registry.
    /// </summary>
    public class LanguageModel
    {
        public LanguageModel()
        {
        }
        [RegisterColumnBinder(@"Language")]
        public String Language { get; set; }
    }
}
