using System;
using System.Configuration;
using System.Linq;
using System.Windows;
using Gardano.Configuration;
using Gardano.Windows.Region;

namespace Gardano.Windows
{
    /// <summary>
    ///     ビューモデル解決を管理するコンテナを示します。
    /// </summary>
    public static class ResolveContainer
    {
        /// <summary>
        ///     静的コンストラクタです。
        /// </summary>
        static ResolveContainer()
        {
            // The map must exist before Initialize runs, because Initialize writes into it through
            // Dictionary.
            dictionary = new ResolveDictionary();
            Initialize();
        }

        /// <summary>
        ///     インスタンスを解決します。
        /// </summary>
        public static ResolveDictionary Dictionary
        {
            get { return dictionary; }
        }

        /// <summary>
        ///     指定したフレームワーク要素、指定した型に対応するインスタンスを返却します。
        /// </summary>
        /// <param name="type">
        ///     指定した型。
        /// </param>
        /// <param name="parameters">
        ///     フレームワーク要素。
        /// </param>
        /// <returns>
        ///     ビューモデルを返却します。
        /// </returns>
        public static ResolveInvoke Resolve(Type type, params object[] parameters)
        {
            return new ResolveInvoke(type, parameters);
        }

        /// <summary>
        ///     ビューモデルのインスタンスを使い解決します。
        /// </summary>
        /// <param name="instance">
        ///     ビューモデルのインスタンス。
        /// </param>
        /// <returns>
        ///     使用するビューを返却します。
        /// </returns>
        public static ResolveInstance ResolveFromInstance(object instance)
        {
            return new ResolveInstance(instance);
        }

        /// <summary>
        ///     ビューモデルから指定したインスタンスを解決するインスタンスを表します。
        /// </summary>
        public class ResolveInstance
        {
            /// <summary>
            ///     ビューモデルです。
            /// </summary>
            private readonly object instance;

            /// <summary>
            ///     コンストラクタです。
            /// </summary>
            /// <param name="instance">
            ///     インスタンスです。
            /// </param>
            /// <exception cref="ArgumentNullException">
            ///     <paramref name="instance" /> cannot be null.
            /// </exception>
            public ResolveInstance(object instance)
            {
                if (instance == null)
                    throw new ArgumentNullException("instance");
                this.instance = instance;
            }

            /// <summary>
            ///     指定した関数を呼び出して解決を行います。
            /// </summary>
            /// <param name="function">
            ///     呼び出される関数。
            /// </param>
            /// <exception cref="ArgumentNullException">
            ///     <paramref name="function" /> cannot be null.
            /// </exception>
            public void Resolve(Action<FrameworkElement> function)
            {
                if (function == null)
                    throw new ArgumentNullException("function");

                // The view type is looked up by the exact runtime type of the instance, so a
                // subclass needs its own entry. The view needs a public parameterless constructor.
                var element = (FrameworkElement) Activator.CreateInstance(Dictionary[instance.GetType()]);
                element.DataContext = instance;

                // In this path the mapper runs before the callback, so the callback receives an
                // element that is already mapped.
                var mapper = instance as ResolveComponentModel.IFrameworkElementMapper;

                if (mapper != null)
                    mapper.FrameworkElementMapper(element);

                function(element);
            }
        }

        /// <summary>
        ///     ビューモデルを管理するインスタンスを表します。
        /// </summary>
        public class ResolveInvoke
        {
            /// <summary>
            ///     型です。
            /// </summary>
            private readonly Type type;

            /// <summary>
            ///     オブジェクトのパラメータです。
            /// </summary>
            private readonly object[] parameters;

            /// <summary>
            ///     コンストラクタです。
            /// </summary>
            /// <param name="type">
            ///     型です。
            /// </param>
            /// <param name="parameters">
            ///     パラメータです。
            /// </param>
            /// <exception cref="ArgumentNullException">
            ///     <paramref name="type" /> cannot be null.
            /// </exception>
            public ResolveInvoke(Type type, params object[] parameters)
            {
                if (type == null)
                    throw new ArgumentNullException("type");
                this.type = type;
                // The parameters array is kept as given and passed to Activator.CreateInstance,
                // which selects the constructor whose signature matches these arguments.
                this.parameters = parameters;
            }

            /// <summary>
            ///     指定した関数を呼び出して解決を行います。
            /// </summary>
            /// <param name="function">
            ///     呼び出される関数。
            /// </param>
            /// <returns>
            ///     インスタンスを返却します。
            /// </returns>
            /// <exception cref="ArgumentNullException">
            ///     <paramref name="function" /> cannot be null.
            /// </exception>
            public object Invoke(Action<FrameworkElement> function)
            {
                if (function == null)
                    throw new ArgumentNullException("function");

                var value = Activator.CreateInstance(type, parameters);
                // The lookup uses the requested type, not the runtime type of the created object.
                var element = (FrameworkElement) Activator.CreateInstance(Dictionary[type]);
                element.DataContext = value;

                // Unlike ResolveInstance.Resolve, the callback runs before the mapper here, so it
                // sees the element before mapping.
                function(element);

                var mapper = value as ResolveComponentModel.IFrameworkElementMapper;

                if (mapper != null)
                    mapper.FrameworkElementMapper(element);

                return value;
            }
        }

        /// <summary>
        ///     Dictionary です。
        /// </summary>
        private static readonly ResolveDictionary dictionary;

        /// <summary>
        ///     リソースセクションを初期化します。
        /// </summary>
        private static void Initialize()
        {
            const string sectionName = "resolveSection";
            var section = ConfigurationManager.GetSection(sectionName) as ResolveSection;

            // If the section is missing or of another type, the map stays empty and every later
            // lookup depends on entries added through Dictionary at run time.
            if (section == null)
                return;
            if (section.ResolveElementCollection == null)
                return;

            foreach (var element in section.ResolveElementCollection.Cast<ResolveElement>())
            {
                // Type.GetType needs an assembly-qualified name for types outside the calling
                // assembly and mscorlib. It returns null for names it cannot resolve, and such
                // entries are skipped without error.
                var key = Type.GetType(element.Key);
                var value = Type.GetType(element.Value);

                if (key != null && value != null)
                    Dictionary[key] = value;
            }
        }
    }
}
