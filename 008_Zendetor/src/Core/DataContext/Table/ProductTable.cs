/*
 * Maps the product table for LINQ to SQL. Each product has a Guid key, the Guid of its group, two
 * optional codes, a name, three optional money prices and two optional int values. The result
 * types read the same columns through their own queries; this class declares the table shape, not
 * any query.
 */
using System;

namespace       Zendetor.Core.DataContext.Table
{
    [System.Data.Linq.Mapping.Table             (Name="product")]
				public class				        ProductTable
	{
				public							ProductTable()
		{
		}


        [System.Data.Linq.Mapping.Column            (Name="Product", DbType="uniqueidentifier NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public Guid                             Product
        {
            get;
            set;
        }


        /// <summary>
        /// A required group Guid, which the group queries use to attach products to their group.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false)]
        public Guid                             Group
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Code", DbType="nvarchar(8) NULL", CanBeNull=true)]
        public string                           Code
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="CodeUser", DbType="nvarchar(16) NULL", CanBeNull=true)]
        public string                           CodeUser
        {
            get;
            set;
        }


        /// <summary>
        /// Name is required and up to 1024 characters long, half the length allowed for a group
        /// name.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Name", DbType="nvarchar(1024) NOT NULL", CanBeNull=false)]
        public string                           Name
        {
            get;
            set;
        }


        /// <summary>
        /// money NULL maps to decimal?, so an unset price is null rather than 0; all three price
        /// columns follow this rule.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="PurchasePrice", DbType="money NULL", CanBeNull=true)]
        public decimal?                         PurchasePrice
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SellingPrice", DbType="money NULL", CanBeNull=true)]
        public decimal?                         SellingPrice
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SuggestedSellingPrice", DbType="money NULL", CanBeNull=true)]
        public decimal?                         SuggestedSellingPrice
        {
            get;
            set;
        }


        /// <summary>
        /// DateVersion and DateUpdate are plain nullable ints, and nothing here turns them into
        /// dates.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="DateVersion", DbType="int NULL", CanBeNull=true)]
        public int?                             DateVersion
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column           (Name="DateUpdate", DbType="int NULL", CanBeNull=true)]
        public int?                             DateUpdate
        {
            get;
            set;
        }
	}
}
