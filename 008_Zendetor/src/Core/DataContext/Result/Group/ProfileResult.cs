/*
 * Maps rows that pair each group with the profile data of its products: one row per product that
 * has a product_profile row, widened by the group's visible size and cut sizes where present. It
 * extends the plain group result, keeping Group, Parent and Name and adding Color and Length from
 * the product profile, SizeVisible from group_profile, and Form with SizeCut from
 * group_profile_sizecut. The join result derives from this class and overrides the added members,
 * which is why they are virtual.
 */
using System;

namespace       Zendetor.Core.DataContext.Result.Group
{
              public class                              ProfileResult : GroupResult
    {
        /// <summary>
        /// Row count traced: a group with 2 profiled products and 3 cut rows gives 2 × 3 = 6 rows,
        /// all with the same Group and Name, while a group with no profiled product gives none.
        /// Rows are sorted by group name.
        /// </summary>
        internal new const string               QUERY =
            @"
            SELECT
	            [t1].[Group],
                [t1].[Parent],
	            [t1].[Name],
	            [t3].[Color],
	            [t3].[Length],
	            [t4].[SizeVisible],
	            [t5].[Form],
	            [t5].[SizeCut]
            FROM
		            [group] AS [t1]


	            INNER JOIN [product] AS [t2]
		            ON	(
				            [t2].[Group] = [t1].[Group]
			            )


	            INNER JOIN [product_profile] AS [t3]
		            ON	(
				            [t3].[Product] = [t2].[Product]
			            )


	            LEFT JOIN [group_profile] AS [t4]
		            ON	(
				            [t4].[Group] = [t1].[Group]
			            )


	            LEFT JOIN [group_profile_sizecut] AS [t5]
		            ON	(
				            [t5].[Group] = [t1].[Group]
			            )
            ORDER BY
                [t1].[Name]
        ";


        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false)]
        public override Guid                    Group
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Parent", DbType="uniqueidentifier NULL", CanBeNull=true)]
        public override Guid?                   Parent
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Name", DbType="nvarchar(2048) NOT NULL", CanBeNull=false)]
        public override string                  Name
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Color", DbType="tinyint NULL", CanBeNull=true)]
        public virtual byte?                    Color
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Length", DbType="int NOT NULL", CanBeNull=false)]
        public virtual int                      Length
        {
            get;
            set;
        }


        /// <summary>
        /// Null when the group has no group_profile row, since that join is a LEFT JOIN.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="SizeVisible", DbType="int NULL", CanBeNull=true)]
        public virtual int?                     SizeVisible
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Form", DbType="tinyint NOT NULL", CanBeNull=false)]
        public virtual byte?                    Form
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SizeCut", DbType="int NOT NULL", CanBeNull=false)]
        public virtual int?                     SizeCut
        {
            get;
            set;
        }
    }
}
