/*
 * Describes one row of a query that extends the group profile query with join settings. Each group
 * is matched to its group_join row and to every product in it that has a product_profile row, and
 * optionally to its visible size and cut sizes. The class derives from the group profile result,
 * overrides the inherited columns and adds Orientation and Type from group_join. Rows come back
 * ordered by join Priority, highest first.
 */
namespace Zendetor.Core.DataContext.Result.Group
{
              public class                              JoinResult : ProfileResult
    {
        /// <summary>
        /// The new modifier hides the base QUERY, so the text a caller gets depends on whether it
        /// names JoinResult.QUERY or ProfileResult.QUERY. The INNER JOINs drop any group that lacks
        /// a group_join row or a product with a profile, so such groups never appear. Rows with
        /// equal Priority come back in no set order.
        /// </summary>
        internal new const string               QUERY =
            @"
            SELECT
	            [t1].[Group],
	            [t1].[Name],
	            [t3].[Color],
	            [t3].[Length],
	            [t4].[SizeVisible],
	            [t5].[Form],
	            [t5].[SizeCut],
	            [t6].[Orientation],
	            [t6].[Type]
            FROM
		            [group] AS [t1]


	            INNER JOIN [group_join] AS [t6]
		            ON	(
				            [t6].[Group] = [t1].[Group]
			            )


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
                [t6].[Priority] DESC
        ";


        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false)]
        public override System.Guid             Group
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Parent", DbType="uniqueidentifier NULL", CanBeNull=true)]
        public override System.Guid?            Parent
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
        public override byte?                   Color
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Length", DbType="int NOT NULL", CanBeNull=false)]
        public override int                     Length
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SizeVisible", DbType="int NULL", CanBeNull=true)]
        public override int?                    SizeVisible
        {
            get;
            set;
        }


        /// <summary>
        /// Nullable because the LEFT JOIN on group_profile_sizecut leaves Form and SizeCut null for
        /// a group with no cut rows. A group with, say, three cut rows yields three rows per
        /// product profile.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Form", DbType="tinyint NULL", CanBeNull=true)]
        public override byte?                   Form
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SizeCut", DbType="int NULL", CanBeNull=true)]
        public override int?                    SizeCut
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Orientation", DbType="tinyint NOT NULL", CanBeNull=false)]
        public byte                             Orientation
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Type", DbType="tinyint NOT NULL", CanBeNull=false)]
        public byte                             Type
        {
            get;
            set;
        }
    }
}
