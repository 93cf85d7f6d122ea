/*
 * Maps group_profile, which gives a group one SizeVisible value.
 */
using System;

namespace       Zendetor.Core.DataContext.Table.Group
{
    [System.Data.Linq.Mapping.Table             (Name="group_profile")]
				public class				        ProfileTable
	{
				public							ProfileTable()
		{
		}


        /// <summary>
        /// Group is the only key, so a group has at most one row. Groups without one read
        /// SizeVisible as null in the profile queries through the LEFT JOIN.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public Guid                             Group
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SizeVisible", DbType="int NOT NULL", CanBeNull=false)]
        public int                              SizeVisible
        {
            get;
            set;
        }
	}
}
