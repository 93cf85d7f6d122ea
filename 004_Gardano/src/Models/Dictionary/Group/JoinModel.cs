/*
 * Profile groups extend GroupModel with colour bytes, lengths, an optional visible size and a cut
 * size for each form. JoinModel adds an orientation and a Join kind. Equality still rests on the
 * Group Guid alone.
 */
using System;
using System.Collections.ObjectModel;

namespace Gardano.Models.Dictionary.Group
{
    public class ProfileModel : GroupModel
    {
        public ProfileModel() { }

        public Byte[] Colors { get; set; }

        public Int32[] Length { get; set; }

        public Int32? SizeVisible { get; set; }

        public FormWeight SizeCut { get; set; }

        public override Boolean Equals(Object instance)
        {
            ProfileModel group = instance as ProfileModel;

            if (group != null)
                return group.Group == this.Group;

            // Against a plain GroupModel this falls to GroupModel.Equals, so a profile and a group
            // with the same Guid compare equal.
            return base.Equals(instance);
        }

        public override Int32 GetHashCode()
        {
            return this.Group.GetHashCode();
        }
    }

    public class JoinModel : ProfileModel
    {
        public JoinModel() { }

        public Orientation Orientation { get; set; }

        public Join Type { get; set; }
    }

    public class JoinModelCollection : Collection<JoinModel>
    {
        public JoinModelCollection() { }

        /// <summary>
        /// Wraps the given list without copying it.
        /// </summary>
        public JoinModelCollection(System.Collections.Generic.IList<JoinModel> list)
            : base(list) { }
    }

    public class ProfileModelCollection : Collection<ProfileModel>
    {
        public ProfileModelCollection() { }

        public ProfileModelCollection(System.Collections.Generic.IList<ProfileModel> list)
            : base(list) { }
    }
}
