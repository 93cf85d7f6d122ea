/*
 * A group identified by a Guid, with a name and an optional parent; equality and hash code both
 * rest on the Group Guid alone.
 */
using System;
using System.Collections.ObjectModel;

namespace Gardano.Models.Dictionary
{
    public class GroupModel
    {
        public GroupModel() { }

        public Guid Group { get; set; }

        public String Name { get; set; }

        public GroupModel Parent { get; set; }

        public override Boolean Equals(Object instance)
        {
            GroupModel group = instance as GroupModel;

            if (group != null)
                return group.Group.Equals(this.Group);

            // Anything that is not a GroupModel, null included, compares false here.
            return base.Equals(instance);
        }

        public override Int32 GetHashCode()
        {
            return this.Group.GetHashCode();
        }
    }

    public class GroupModelCollection : Collection<GroupModel>
    {
        public GroupModelCollection() { }

        /// <summary>
        /// base(list) wraps the given list rather than copying it, so later changes to either one
        /// show in both.
        /// </summary>
        public GroupModelCollection(System.Collections.Generic.IList<GroupModel> list)
            : base(list) { }
    }
}
