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
            // Whitespace-only names are rejected because they would not form a usable registry
            // value name.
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
            // Requires a public parameterless constructor on the model type.
            var instance = Activator.CreateInstance(this.Type);     //戻り値のモデルを作成します。
            
            var current_user = Registry.CurrentUser;
            // Read-only open is enough here; a missing subkey is created so a first load returns
            // the default-constructed model rather than failing.
            using (var subKey = current_user.OpenSubKey(this.name) ?? current_user.CreateSubKey(this.name))
            {
                //プロパティ層をループ処理を開始します。
                foreach (var key in dictionary.Keys)
                {
                    if (dictionary.ContainsKey(key) == true)
                    {
                        // A value absent from the registry leaves the property at its constructor
                        // default.
                        var __value = subKey.GetValue(key);
                        if (__value != null)
                        {
                            // Nullable properties are converted via their underlying type, e.g.
                            // int? uses the Int32 converter, since no converter turns text into a
                            // Nullable directly.
                            var t = Nullable.GetUnderlyingType(dictionary[key].PropertyType);
                            if (t == null) { t = dictionary[key].PropertyType; }
                            dictionary[key].SetValue(instance, TypeDescriptor.GetConverter(t).ConvertFrom(__value));  //値を設定します。
                        }
                    }
                }
            }

            return instance;    //結果を返します。
        }

        public void Serialize(object instance)
        {
            if (instance == null) { throw new ArgumentNullException("instance"); }

            var current_user = Registry.CurrentUser;
            // Opened writable because SetValue on a read-only key throws; CreateSubKey returns a
            // writable key when the subkey is missing.
            using (var subKey = current_user.OpenSubKey(this.name, true) ?? current_user.CreateSubKey(this.name))
            {
                //すべてのプロパティ要素に対して
                foreach (var key in dictionary.Keys)
                {
                    var __value = dictionary[key].GetValue(instance);       //値を取得する。
                    // Null values are skipped, so an existing registry value is kept rather than
                    // cleared.
                    if (__value != null)
                    {
                        var t = Nullable.GetUnderlyingType(dictionary[key].PropertyType);
                        if (t == null) { t = dictionary[key].PropertyType; }
                        // Values are stored as strings, so loading relies on the same converter
                        // reading that text back.
                        __value = TypeDescriptor.GetConverter(t).ConvertTo(__value, typeof(string));
                        subKey.SetValue(key, __value);                      //レジストリに設定します。
                    }
                }
            }
        }

        #endregion //IModelBinder

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion //IDisposable
    }
}
