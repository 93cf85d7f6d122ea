/*
 * Wraps a required GroupModel for display. It reads and writes the model's Group Guid and Name
 * directly and raises change notifications, and it keeps a separately assigned collection of child
 * group view models.
 */
using Gardano.Models.Dictionary;
using System;

namespace Zendetor.ViewModels.Dictionary.Group
{
    public class GroupViewModel : FocusViewModel
    {
        private GroupModel _group;

        /// <summary>
        /// Rejecting null here lets every getter dereference the model without checks.
        /// </summary>
        public GroupViewModel(GroupModel group)
        {
            if (group == null)
                throw new ArgumentNullException("group");
            _group = group;
		}

		#region Group Property
		/// <summary>
		/// Свойство: Group
		/// Тип значения: System.Guid
		/// </summary>
		public Guid Group
		{
            get
            {
			    return _group.Group;
            }
            // Writes straight through to the wrapped model, so anything sharing that GroupModel
            // sees the change.
            protected set
            {
                if (Group == value)
                    return;
				_group.Group = value;
                OnPropertyChanged("Group");
            }
		}
		#endregion

		#region Name Property
		/// <summary>
		/// Свойство: Name
		/// Тип значения: System.String
		/// </summary>
		public String Name
		{
            get
            {
			    return _group.Name;
            }
            protected set
            {
                if (Name == value)
                    return;
				_group.Name = value;
                OnPropertyChanged("Name");
            }
		}
		#endregion
		
		#region Groups Property
		/// <summary>
		/// Свойство: Groups
		/// Тип значения: Zendetor.ViewModels.Dictionary.Group.GroupViewModelCollection
		/// </summary>
		private GroupViewModelCollection _groups;
		/// <summary>
		/// Null until the catalog loads this group's children on focus, then replaced with a fresh
		/// collection on each focus.
		/// </summary>
		public GroupViewModelCollection Groups
		{
            get
            {
			    return _groups;
            }
            set
            {
                if (Groups == value)
                    return;

				_groups = value;
                OnPropertyChanged("Groups");
            }
		}
		#endregion
	}
}
