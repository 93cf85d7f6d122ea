/*
 * Stores and loads a model's properties as string values under a per-application subkey of the
 * current user's registry hive. The attribute holds a registry value name. The binder walks its
 * name-to-property dictionary. Serialize turns each non-null property value into a string with its
 * type's TypeConverter and writes it under that name. Deserialize builds a fresh instance and
 * converts any stored string back into the property's type.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace Gardano.ComponentModel
{
    public class RegisterColumnBinderAttribute : Attribute, BaseColumnBinderAttribute<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterColumnBinderAttribute"/> class.
        /// </summary>
        /// <param name="index">レジストリの値の名前を指定する。</param>
        public RegisterColumnBinderAttribute(string index)
        {
            // Whitespace-only names are rejected as well, with ArgumentNullException.
            if (string.IsNullOrWhiteSpace(index)) { throw new ArgumentNullException("index"); }
            this.index = index;
        }

        private string index = string.Empty;

        public string Index
        {
            get
            {
                return index;
            }
        }
    }

    /// <summary>
    /// レジストリによるModelのバインダです。
    /// </summary>
    public class RegisterModelBinder : BaseModelBinder<string>, IDisposable
    {
        /// <summary>
        /// Name of the subkey opened directly under HKEY_CURRENT_USER, "Gardano" unless the caller
        /// passes another.
        /// </summary>
        private readonly string name = string.Empty;
        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterModelBinder"/> class.
        /// </summary>
        /// <param name="type">型を指定する。</param>
        /// <param name="name">アプリケーション名を指定する。</param>
        public RegisterModelBinder(Type type, string name = "Gardano")
            : base(type)
        {
            if (string.IsNullOrWhiteSpace(name)) { throw new ArgumentNullException("name"); }

            this.name = name;
        }

        #region IModelBinder

        public object Deserialize()
        {
            // The model type needs a public parameterless constructor, and properties with no
            // stored value keep whatever that constructor set.
            var instance = Activator.CreateInstance(this.Type);     //戻り値のモデルを作成します。
            
            var currentUser = Registry.CurrentUser;
            // The key is opened read-only, but if it is absent it gets created, so even a first
            // read leaves an empty subkey behind.
            using (var subKey = currentUser.OpenSubKey(this.name) ?? currentUser.CreateSubKey(this.name))
            {
                //プロパティ層をループ処理を開始します。
                foreach (var key in dictionary.Keys)
                {
                    if (dictionary.ContainsKey(key) == true)
                    {
                        var value = subKey.GetValue(key);
                        if (value != null)
                        {
                            // A nullable property uses its underlying type's converter, so for an
                            // int? property the stored "42" becomes 42.
                            var type = Nullable.GetUnderlyingType(dictionary[key].PropertyType);
                            if (type == null) { type = dictionary[key].PropertyType; }
                            dictionary[key].SetValue(instance, TypeDescriptor.GetConverter(type).ConvertFrom(value));  //値を設定します。
                        }
                    }
                }
            }

            return instance;    //結果を返します。
        }

        public void Serialize(object instance)
        {
            if (instance == null) { throw new ArgumentNullException("instance"); }

            var currentUser = Registry.CurrentUser;
            // Opened writable because SetValue needs write access to an existing key.
            using (var subKey = currentUser.OpenSubKey(this.name, true) ?? currentUser.CreateSubKey(this.name))
            {
                //すべてのプロパティ要素に対して
                foreach (var key in dictionary.Keys)
                {
                    var value = dictionary[key].GetValue(instance);       //値を取得する。
                    // Null property values are skipped, so any value stored earlier under that
                    // name stays in the registry unchanged.
                    if (value != null)
                    {
                        var type = Nullable.GetUnderlyingType(dictionary[key].PropertyType);
                        if (type == null) { type = dictionary[key].PropertyType; }
                        // Every value is written as a string, e.g. int 42 is stored as "42".
                        value = TypeDescriptor.GetConverter(type).ConvertTo(value, typeof(string));
                        subKey.SetValue(key, value);                      //レジストリに設定します。
                    }
                }
            }
        }

        #endregion //IModelBinder

        #region IDisposable

        /// <summary>
        /// Nothing is held between calls, since each method opens and disposes its own registry
        /// key.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion //IDisposable
    }
}
