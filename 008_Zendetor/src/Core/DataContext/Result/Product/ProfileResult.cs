/*
 * Maps rows that combine each product with its product_profile row: all product columns from the
 * base product result plus the profile's Color and Length. The INNER JOIN keeps only products that
 * have a profile row, and because product_profile is keyed by Product in its table mapping, each
 * such product appears once. Rows are sorted by product name.
 */
using System;

namespace       Zendetor.Core.DataContext.Result.Product
{
    public class                            ProfileResult : ProductResult
    {
        /// <summary>
        /// Hides ProductResult.QUERY through new, so code that names ProductResult.QUERY still gets
        /// the plain product query, not this joined one.
        /// </summary>
        internal new const string           QUERY =
            @"
            SELECT
	            [t1].[Product],
	            [t1].[Group],
	            [t1].[Code],
	            [t1].[CodeUser],
	            [t1].[Name],
	            [t1].[PurchasePrice],
	            [t1].[SellingPrice],
	            [t1].[SuggestedSellingPrice],
	            [t1].[DateVersion],
	            [t1].[DateUpdate],
	            [t2].[Color],
	            [t2].[Length]
            FROM
		            [product] AS [t1]


	            INNER JOIN [product_profile] AS [t2]
		            ON	(
				            [t2].[Product] = [t1].[Product]
			            )
            ORDER BY
                [t1].[Name]
        ";


        /// <summary>
        /// The overrides carry the same column mapping as the base members; only Color and Length
        /// below are new to this type.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Product", DbType="uniqueidentifier NOT NULL", CanBeNull=false)]
        public override Guid                Product
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false)]
        public override Guid                Group
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Code", DbType="nvarchar(8) NULL", CanBeNull=true)]
        public override string              Code
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="CodeUser", DbType="nvarchar(16) NULL", CanBeNull=true)]
        public override string              CodeUser
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Name", DbType="nvarchar(1024) NOT NULL", CanBeNull=false)]
        public override string              Name
        {
            get;
            set;
        }


        /// <summary>
        /// Prices use the SQL money type and map to nullable decimal, so a product with no price
        /// set reads as null, not 0.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="PurchasePrice", DbType="money NULL", CanBeNull=true)]
        public override decimal?            PurchasePrice
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SellingPrice", DbType="money NULL", CanBeNull=true)]
        public override decimal?            SellingPrice
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SuggestedSellingPrice", DbType="money NULL", CanBeNull=true)]
        public override decimal?            SuggestedSellingPrice
        {
            get;
            set;
        }


        /// <summary>
        /// DateVersion and DateUpdate are stored as int, not as a date type, and the code here does
        /// not convert them.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="DateVersion", DbType="int NULL", CanBeNull=true)]
        public override int?                DateVersion
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="DateUpdate", DbType="int NULL", CanBeNull=true)]
        public override int?                DateUpdate
        {
            get;
            set;
        }


        /// <summary>
        /// Nullable because product_profile allows a null Color. No LEFT JOIN is involved here, so
        /// Length is always present.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Color", DbType="tinyint NULL", CanBeNull=true)]
        public byte?                        Color
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Length", DbType="int NOT NULL", CanBeNull=false)]
        public int                          Length
        {
            get;
            set;
        }
    }
}
