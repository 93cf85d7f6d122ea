/*
 * Maps the group_join table, which gives a group its Orientation and Type bytes and a Priority.
 */
using System;

namespace       Zendetor.Core.DataContext.Table.Group
{
    [System.Data.Linq.Mapping.Table             (Name="group_join")]
				public class				        JoinTable
	{
				public							JoinTable()
		{
		}


        /// <summary>
        /// Group alone is the key, so a group has at most one join row. The join result query
        /// requires that row and drops groups without one.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public Guid                             Group
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Orientation", DbType="tinyint NOT NULL", CanBeNull=false, IsPrimaryKey=false)]
        public byte                             Orientation
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Type", DbType="tinyint NOT NULL", CanBeNull=false, IsPrimaryKey=false)]
        public byte                             Type
        {
            get;
            set;
        }


        /// <summary>
        /// The join result query sorts on Priority, highest first, though it does not select the
        /// column.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Priority", DbType="int NOT NULL", CanBeNull=false, IsPrimaryKey=false)]
        public int                              Priority
        {
            get;
            set;
        }
	}
}
