using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Gardano.Resources;

namespace Gardano.Windows.Region
{
    /// <summary>
    ///     リージョンを提供します。
    /// </summary>
    public class RegionAdapter : DependencyObject
    {
        /// <summary>
        ///     依存プロパティの Name を識別します。
        /// </summary>
        public static DependencyProperty NameProperty;

        /// <summary>
        ///     静的コンストラクタです。
        /// </summary>
        static RegionAdapter()
        {
            // This is registered as an attached property, so any ContentPresenter can carry a
            // region name set from XAML.
            NameProperty = DependencyProperty.RegisterAttached("Name", typeof(string), typeof(RegionAdapter),
                                                               new PropertyMetadata(OnNameChanged));

            // A single static map serves the whole application, so region names must be unique
            // across all presenters, not per window.
            dictionary = new Dictionary<string, ContentPresenter>();
        }

        /// <summary>
        ///     リージョンに割り当てられている名前を取得します。
        /// </summary>
        /// <param name="control">
        ///     対象のコンテンツプレゼンター。
        /// </param>
        public static string GetName(ContentPresenter control)
        {
            if (control == null)
                throw new ArgumentNullException("control");

            return (string) control.GetValue(NameProperty);
        }

        /// <summary>
        ///     リージョンに名前を割り当てます。
        /// </summary>
        /// <param name="control">
        ///     対象のコンテンツプレゼンター。
        /// </param>
        /// <param name="value">
        ///     割り当てる名前。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="control" /> or <paramref name="value" /> cannot be null.
        /// </exception>
        public static void SetName(ContentPresenter control, string value)
        {
            if (control == null)
                throw new ArgumentNullException("control");

            // Blank or whitespace names are rejected here. OnNameChanged also ignores them, so
            // such a name could never be registered.
            if (string.IsNullOrWhiteSpace(value))
                throw new ArgumentNullException("value");

            control.SetValue(NameProperty, value);
        }

        /// <summary>
        ///     名前が変更されたときに発生するイベントです。
        /// </summary>
        /// <param name="sender">
        ///     対象のオブジェクト。
        /// </param>
        /// <param name="args">
        ///     変更後のオブジェクト。
        /// </param>
        private static void OnNameChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var presenter = sender as ContentPresenter;

                // The property can be attached to other objects, but only ContentPresenters are
                // registered as regions.
                if (presenter == null)
                    return;

                var oldName = args.OldValue as string;

                // The old name is released first, if this presenter holds it. A presenter can then
                // be renamed without its previous entry blocking or lingering.
                ContentPresenter holder;
                if (!string.IsNullOrWhiteSpace(oldName) && dictionary.TryGetValue(oldName, out holder) && holder == presenter)
                    dictionary.Remove(oldName);

                var newName = args.NewValue as string;

                if (!string.IsNullOrWhiteSpace(newName))
                {
                    // If a second presenter uses a name that is already registered, this throws
                    // instead of replacing the first presenter, unless that one has been unloaded
                    // (its window was closed): then the new presenter takes the name.
                    if (dictionary.ContainsKey(newName) && dictionary[newName].IsLoaded)
                        throw new RegionAdapterException(Text.DuplicateNameException);

                    dictionary[newName] = presenter;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        ///     Dictionary です。
        /// </summary>
        private static readonly Dictionary<string, ContentPresenter> dictionary;

        /// <summary>
        ///     オブジェクトをリージョンにアタッチします。
        /// </summary>
        /// <param name="name">
        ///     リージョンに割り当てられている名前。
        /// </param>
        /// <param name="instance">
        ///     アタッチするオブジェクト。
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="instance" /> or <paramref name="name" /> cannot be null.
        /// </exception>
        public void ObjectAttach(string name, object instance)
        {
            try
            {
                if (instance == null)
                    throw new ArgumentNullException("instance");
                if (string.IsNullOrWhiteSpace(name))
                    throw new ArgumentNullException("name");

                // The indexer throws KeyNotFoundException if no presenter has registered this
                // name, for example before its XAML has loaded.
                var presenter = dictionary[name];

                if (presenter != null)
                    presenter.Content = instance;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
