/*
 * Maps interface types to FrameworkElement-derived types in a private dictionary. The indexer
 * forwards to Getter and Setter, which reject null arguments. Setter accepts only subclasses of
 * FrameworkElement and overwrites an existing key, while Getter throws ResolveException for an
 * unregistered key.
 */
using System;
using System.Collections.Generic;
using Gardano.Resources;
using System.Windows;

namespace Gardano.Windows
{
    /// <summary>
    /// 解决解析组件之间对应关系List.
    /// </summary>
    public sealed class ResolveDictionary
    {
        /// <summary>
        /// 接口类型——界面元素类型，用于识别应用程序与解析程序之间的关系。
        /// <![CDATA[Dictionary<接口类型, System.Windows.FrameworkElement派生类型>]]>
        /// </summary>
        private Dictionary<Type, Type> dictionary = new Dictionary<Type, Type>();

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ResolveDictionary() { }

        /// <summary>
        /// 通过索引设置/获取对应值。
        /// </summary>
        /// <param name="key">接口类型。</param>
        /// <returns>System.Windows.FrameworkElement派生类型。</returns>
        public Type this[Type key]
        {
            get { return this.Getter(key); }
            set { this.Setter(key, value); }
        }
        /// <summary>
        /// 获取解析值。
        /// </summary>
        /// <param name="key">参数。</param>
        /// <returns>参数对应的解析值。</returns>
        public Type Getter(Type key)
        {
            // Checked first so a null key raises ArgumentNullException before ContainsKey is
            // reached.
            if (key == null)
                throw new ArgumentNullException("key");

            if (dictionary.ContainsKey(key) == true)
                return dictionary[key];

            // An unregistered key raises ResolveException instead of returning null.
            throw new ResolveException(Text.ResolveUndefinedException);
        }
        /// <summary>
        /// 设置解析值。
        /// </summary>
        /// <param name="key">接口类型。</param>
        /// <param name="value">解析值类型。</param>
        public void Setter(Type key, Type value)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            if (value == null)
                throw new ArgumentNullException("value");

            // IsSubclassOf is strict, so typeof(FrameworkElement) itself is rejected, as is an
            // interface type.
            if (value.IsSubclassOf(typeof(FrameworkElement)) == false)
                throw new ResolveException(Text.ResolveCastException);

            // Registering a key again replaces its type, so the last Setter call wins.
            if (dictionary.ContainsKey(key) == true)
                dictionary[key] = value;
            else
                dictionary.Add(key, value);
        }
    }
}
