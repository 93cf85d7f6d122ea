/*
 * Maps rows of the group table, sorted by name, onto objects holding the group id, its optional
 * parent group and its name. The group profile and join results build on it by overriding these
 * virtual members.
 */
using System;

namespace       Zendetor.Core.DataContext.Result
{
    public class                                GroupResult
    {
        internal const string                   QUERY =
            @"
            SELECT
	            [t1].[Group],
                [t1].[Parent],
	            [t1].[Name]
            FROM
	            [group] AS [t1]
            ORDER BY
                [t1].[Name]
        ";


        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false)]
        public virtual Guid                     Group
        {
            get;
            set;
        }


        /// <summary>
        /// Null for a group with no parent, as the column allows.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Parent", DbType="uniqueidentifier NULL", CanBeNull=true)]
        public virtual Guid?                    Parent
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Name", DbType="nvarchar(2048) NOT NULL", CanBeNull=false)]
        public virtual string                   Name
        {
            get;
            set;
        }
    }
}
