/*
 * Maps rows that combine each product with its product_texture row: the product columns of the
 * base product result plus Enable, Width and Height from the texture table. The INNER JOIN keeps
 * only products that have a texture row, and because the texture table mapping keys on Product,
 * each such product appears once. Rows are sorted by product name. The type sits beside the
 * product profile result as a sibling over the same base.
 */
using System;

namespace       Zendetor.Core.DataContext.Result.Product
{
    public class                            TextureResult : ProductResult
    {
        /// <summary>
        /// The new modifier hides ProductResult.QUERY; the two QUERY texts are separate, and the
        /// caller picks one by the type it names.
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
	            [t2].[Enable],
	            [t2].[Width],
	            [t2].[Height]
            FROM
		            [product] AS [t1]


	            INNER JOIN [product_texture] AS [t2]
		            ON	(
				            [t2].[Product] = [t1].[Product]
			            )
            ORDER BY
                [t1].[Name]
        ";


        /// <summary>
        /// Each override repeats the base member's column mapping unchanged; only the three texture
        /// columns at the end are new here.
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
        /// Read from a NOT NULL bit column, so every row has a true or false value. Products whose
        /// texture row is disabled still come back, as the query does not filter on this column.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Enable", DbType="bit NOT NULL", CanBeNull=false)]
        public bool                         Enable
        {
            get;
            set;
        }


        /// <summary>
        /// Width and Height may each be null on their own, so a texture row can give one size
        /// without the other.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Width", DbType="int NULL", CanBeNull=true)]
        public int?                         Width
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Height", DbType="int NULL", CanBeNull=true)]
        public int?                         Height
        {
            get;
            set;
        }
    }
}
