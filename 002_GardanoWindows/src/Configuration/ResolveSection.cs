/*
 * Maps a configuration section to typed objects. ResolveSection exposes its default collection,
 * whose elements are created by CreateNewElement and told apart by their key attribute. Each
 * element holds the key and value type names as plain strings.
 */
using System.Configuration;

namespace Gardano.Configuration
{
    /// <summary>
    ///     構成ファイルの resolveSection です。ビューモデルの型とビューの型の対応を保持します。
    /// </summary>
    public class ResolveSection : ConfigurationSection
    {
        /// <summary>
        /// The empty name with IsDefaultCollection lets the entries sit directly inside the section
        /// element instead of under a named child element.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public ResolveElementCollection ResolveElementCollection
        {
            get { return (ResolveElementCollection)base[""]; }
        }
    }

    /// <summary>
    ///     resolveSection の要素の集合です。
    /// </summary>
    public class ResolveElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ResolveElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The key attribute is each entry's identity in the collection, which matches its
            // IsKey marking on ResolveElement.
            return ((ResolveElement)element).Key;
        }
    }

    /// <summary>
    ///     Key (ビューモデル) と Value (ビュー) のアセンブリ修飾型名です。
    /// </summary>
    public class ResolveElement : ConfigurationElement
    {
        [ConfigurationProperty("key", IsRequired = true, IsKey = true)]
        public string Key
        {
            get { return (string)base["key"]; }
            set { base["key"] = value; }
        }

        [ConfigurationProperty("value", IsRequired = true)]
        public string Value
        {
            get { return (string)base["value"]; }
            set { base["value"] = value; }
        }
    }
}
