/*
 * Implements a cascading menu control that shows a tree of MenuItem objects across four template
 * lists plus a presenter for item descriptions. OnApplyTemplate finds the template parts and hooks
 * each list's selection to SelectionChanged and each list's TemporarySelectedChanged to the
 * description presenter. SelectionChanged walks from the chosen item up to the top level with the
 * recursive GetParent search, then fills the lists from the root level down and runs the item's
 * command. The handled flag is the shared state that stops list updates made inside
 * SelectionChanged from re-entering it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Zendetor.Windows.Controls
{
#region Base

	/// <summary>
	/// Represents a menu shown as cascading lists.
	/// </summary>
	[ContentProperty("Items")]
	[TemplatePart(Name = "PART_List_A", Type = typeof(ListBox))]
	[TemplatePart(Name = "PART_List_B", Type = typeof(ListBox))]
	[TemplatePart(Name = "PART_List_C", Type = typeof(ListBox))]
	[TemplatePart(Name = "PART_List_D", Type = typeof(ListBox))]
	[TemplatePart(Name = "PART_Presenter", Type = typeof(ContentPresenter))]
	public class Menu : Control
    {
        #region Static Properties

        /// <summary>
        /// Item dependency property.
        /// </summary>
        public static DependencyProperty ItemProperty = DependencyProperty.Register("Item", typeof(MenuItem), typeof(Menu));
		
        /// <summary>
        /// Items dependency property.
        /// </summary>
        public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(MenuItemCollection), typeof(Menu));

        /// <summary>
        /// Static constructor.
        /// </summary>
        static Menu()
        {
            Type ownerType = typeof(Menu);
            // Overriding the default style key makes WPF look up the theme style keyed by this
            // type, and that style's template supplies the PART_ elements.
            FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata(ownerType);
            DefaultStyleKeyProperty.OverrideMetadata(ownerType, metadata);
        }

        #endregion
		#region Constructor

		public Menu()
		{
			this.Items = new MenuItemCollection();
			// Only items in Items when the change fires receive the new DataContext; items added
			// later keep whatever they inherit themselves.
			this.DataContextChanged += new DependencyPropertyChangedEventHandler((sender, args) =>
			{
				foreach (var item in this.Items)
				{
					item.DataContext = this.DataContext;
				}
			});
		}

		#endregion
		#region Public Properties

		public MenuItem Item
		{
			get { return (MenuItem)GetValue(ItemProperty); }
			set { SetValue(ItemProperty, value); }
		}

		public MenuItemCollection Items
		{
			get { return (MenuItemCollection)GetValue(ItemsProperty); }
			set { SetValue(ItemsProperty, value); }
		}

		#endregion
		#region Overrides

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			listA = this.GetTemplateChild("PART_List_A") as MenuList;
			listB = this.GetTemplateChild("PART_List_B") as MenuList;
			listC = this.GetTemplateChild("PART_List_C") as MenuList;
			listD = this.GetTemplateChild("PART_List_D") as MenuList;

			// The control needs all four lists, so a template that lacks one, or supplies one that
			// is not a MenuList, fails here.
			if (listA == null || listB == null || listC == null || listD == null)
			{
				throw new ApplicationException();
			}

			listA.SelectionChanged += (sender, args) => this.SelectionChanged(listA.SelectedItem as MenuItem);
			listB.SelectionChanged += (sender, args) => this.SelectionChanged(listB.SelectedItem as MenuItem);
			listC.SelectionChanged += (sender, args) => this.SelectionChanged(listC.SelectedItem as MenuItem);
			listD.SelectionChanged += (sender, args) => this.SelectionChanged(listD.SelectedItem as MenuItem);

			// A null selection fills listA with the top-level items, giving the menu its first
			// column before anything is chosen.
			this.SelectionChanged(null);

			presenter = this.GetTemplateChild("PART_Presenter") as ContentPresenter;

			if (presenter == null)
			{
				throw new ApplicationException();
			}

			listA.TemporarySelectedChanged += (sender, args) => this.TemporarySelectedChanged(listA);
			listB.TemporarySelectedChanged += (sender, args) => this.TemporarySelectedChanged(listB);
			listC.TemporarySelectedChanged += (sender, args) => this.TemporarySelectedChanged(listC);
			listD.TemporarySelectedChanged += (sender, args) => this.TemporarySelectedChanged(listD);
		}

		private void TemporarySelectedChanged(MenuList list)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}

			MenuItem item = list.TemporarySelected as MenuItem;

			if (item == null)
			{
				presenter.Content = null;

				return;
			}

			// The description object becomes the presenter's content as is, so it may be text or
			// any element.
			presenter.Content = item.Description;
		}
		private void SelectionChanged(MenuItem menu)
		{
			// Setting SelectedItem and ItemsSource below raises the lists' SelectionChanged again,
			// and this guard drops those nested calls.
			if (handled == true)
			{
				return;
			}

			Item = menu;

			MenuItem item;
			var selectedlist = new List<MenuItem>();

			if (menu == null)
			{
				listA.ItemsSource = this.Items;
				
				return;
			}
			else
			{
				selectedlist.Add(menu);
				item = menu;

				while (true)
				{
					// GetParent returns null both for top-level items and for items not in the
					// tree, so the chain stops at the top-level ancestor.
					if ((item = GetParent(null, item)) != null)
					{
						selectedlist.Add(item);
						continue;
					}

					break;
				}
			}

			var lists = new List<MenuItemCollection>();
			var first = selectedlist.First();
			// A leaf item adds no column of its own, so the deepest column shown is the one
			// holding the leaf.
			if (first.Items != null && first.Items.Count != 0)
			{
				lists.Add(first.Items);
			}

			// Each pass moves first to the next ancestor in selectedlist; the duplicate check
			// keeps a collection from becoming two columns.
			for (int i = 0; i <= selectedlist.Count; i++)
			{
				first = selectedlist.Where((match, index) => index > selectedlist.IndexOf(first)).FirstOrDefault();

				if (first == null)
				{
					break;
				}

				if (lists.Exists(match => match == first.Items) == false)
				{
					lists.Add(first.Items);
				}
			}

			// The root collection goes last, so lists runs from deepest level to top level.
			// Example: choosing leaf L under M under top item T gives [M.Items, T.Items, Items].
			lists.Add(this.Items);

			try
			{
				this.handled = true;

				var selection = new ListBox[]
				{
					this.listA,
					this.listB,
					this.listC,
					this.listD,
				};
				int offset = 0;

				// Only the four deepest levels fit. With six collections the offset is 2, so
				// lists[2] down to lists[0] are skipped... rather listA gets lists[3] and listD
				// gets lists[0], dropping the two top levels.
				if (lists.Count > 4)
				{
					offset = lists.Count - selection.Length;
				}

				for (int i = 0; i < selection.Length; i++)
				{
					// Indexing from the end puts the root level in listA. For the three-collection
					// example, listA gets Items, listB T.Items, listC M.Items, and listD gets null
					// from ElementAtOrDefault, which empties it.
					var collection = lists.ElementAtOrDefault(lists.Count - offset - 1 - i);
					selection[i].ItemsSource = collection;
					if (collection != null)
					{
						// This highlights the path item in each column. SingleOrDefault throws if
						// one collection holds the same item instance twice.
						selection[i].SelectedItem = collection.SingleOrDefault(source => selectedlist.Exists(reference => source == reference));
						var match = collection.SingleOrDefault(source => source == menu);

						if (match != null)
						{
							selection[i].Focus();

							if (match.Command != null)
							{
								// An item that carries a command is unselected in its own column
								// after it is chosen, while the path above it stays highlighted.
								selection[i].SelectedItem = null;
							}
						}
					}
				}
			}
			finally
			{
				this.handled = false;
			}

			// The command runs only after the lists are rebuilt and the guard is reset, and only
			// when CanExecute allows it for the item's parameter.
			if (menu.Command != null)
			{
				var parameter = menu.CommandParameter;

				if (menu.Command.CanExecute(parameter))
				{
					menu.Command.Execute(parameter);
				}
			}
		}
		private MenuItem GetParent(MenuItem root, MenuItem match)
		{
			// A null root means the search starts at the menu's own top-level Items.
			MenuItemCollection items = null;

			if (root == null)
			{
				items = this.Items;
			}
			else
			{
				items = root.Items;
			}

			if (items != null)
			{
				foreach (var item in items)
				{
					if (item == match)
					{
						// Returns the owner of the collection in which match was found, which is
						// null when match is a top-level item.
						return root;
					}

					// Depth-first search: each child's subtree is searched before moving on to the
					// next sibling, and the first hit wins.
					var parent = GetParent(item, match);

					if (parent != null)
					{
						return parent;
					}
				}
			}

			return null;
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// True only while SelectionChanged is rewriting the lists; reset in a finally block so an
		/// exception cannot leave selection handling switched off.
		/// </summary>
		private bool handled;
		private ContentPresenter presenter;
		private MenuList listA;
		private MenuList listB;
		private MenuList listC;
		private MenuList listD;
		
		#endregion
	}

#endregion
#region MenuItem

	/// <summary>
	/// The Items content property lets child MenuItem elements be nested directly inside a MenuItem
	/// in XAML to form the tree.
	/// </summary>
	[ContentProperty("Items")]
	public class MenuItem : Control
    {
        #region Static Properties

        /// <summary>
        /// Header dependency property.
        /// </summary>
        public static DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(MenuItem));

		public static DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(System.Windows.Input.ICommand), typeof(MenuItem), new PropertyMetadata(null, new PropertyChangedCallback(OnCommandChanged)));

		public static DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(MenuItem));

		public static DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(object), typeof(MenuItem));

		public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(MenuItemCollection), typeof(MenuItem));

        /// <summary>
        /// Static constructor.
        /// </summary>
        static MenuItem()
        {
            Type ownerType = typeof(MenuItem);
            FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata(ownerType);
            DefaultStyleKeyProperty.OverrideMetadata(ownerType, metadata);
        }

		private static void OnCommandChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{

		}

		#endregion
        #region Constructor

		public MenuItem()
		{
			this.Items = new MenuItemCollection();
			// As in Menu, a DataContext change is pushed down one level, and each child's own
			// handler carries it further down.
			this.DataContextChanged += new DependencyPropertyChangedEventHandler((sender, args) =>
			{
				foreach (var item in this.Items)
				{
					item.DataContext = this.DataContext;
				}
			});
		}

		#endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the Header property. This dependency property 
        /// indicates the header.
        /// </summary>
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

		public System.Windows.Input.ICommand Command
		{
			get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
			set
			{
				SetValue(CommandProperty, value);
			}
		}

		public object CommandParameter
		{
			get { return GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}

		public object Description
		{
			get { return GetValue(DescriptionProperty); }
			set { SetValue(DescriptionProperty, value); }
		}

		public MenuItemCollection Items
		{
			get { return (MenuItemCollection)GetValue(ItemsProperty); }
			set { SetValue(ItemsProperty, value); }
		}

		#endregion
	}

	public class MenuItemCollection : System.Collections.ObjectModel.ObservableCollection<MenuItem>
	{

	}

#endregion
}
