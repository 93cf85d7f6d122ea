/*
 * Maps the group table: each group has an id, an optional parent id and a name of up to 2048
 * characters.
 */
using System;

namespace       Zendetor.Core.DataContext.Table
{
    [System.Data.Linq.Mapping.Table             (Name="group")]
				public class				        GroupTable
	{
				public							GroupTable()
		{
		}


        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public Guid                             Group
        {
            get;
            set;
        }


        /// <summary>
        /// Parent is a nullable uniqueidentifier; the mapping declares no link, so nothing here
        /// checks that it names an existing group.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Parent", DbType="uniqueidentifier NULL", CanBeNull=true, IsPrimaryKey=false)]
        public Guid?                            Parent
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Name", DbType="nvarchar(2048) NOT NULL", CanBeNull=false, IsPrimaryKey=false)]
        public string                           Name
        {
            get;
            set;
        }
	}
}
