namespace Zendetor.Models.Shortcut
{
    using System;
    using Gardano.ComponentModel;

    /// <summary>
    /// The product lines shown on the home screen: one type name per line, kept in the registry.
    /// </summary>
    public class ShortcutModel
    {
        public ShortcutModel()
        {
        }
        [RegisterColumnBinder(@"Shortcut")]
        public String Shortcut { get; set; }
    }
}
