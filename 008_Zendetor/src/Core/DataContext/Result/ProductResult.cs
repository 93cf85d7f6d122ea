/*
 * Maps every row of the product table, sorted by name, onto an object with the product id, its
 * group, two optional codes, a name, three optional prices and two optional int values. All
 * members are virtual so the product profile and product texture results can override them while
 * adding their own joined columns. No join is made, so products show up here whether or not they
 * have a profile or texture row.
 */
using System;

namespace       Zendetor.Core.DataContext.Result
{
    public class                            ProductResult
    {
        /// <summary>
        /// Sorted by Name only, so products sharing a name come back in no set order relative to
        /// each other.
        /// </summary>
        internal const string               QUERY =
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
	            [t1].[DateUpdate]
            FROM
	            [product] AS [t1]
            ORDER BY
                [t1].[Name]
        ";


        [System.Data.Linq.Mapping.Column            (Name="Product", DbType="uniqueidentifier NOT NULL", CanBeNull=false)]
        public virtual Guid                 Product
        {
            get;
            set;
        }


        /// <summary>
        /// Group is NOT NULL, so each product row names a group; this is the column the group
        /// profile and join queries match products on.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false)]
        public virtual Guid                 Group
        {
            get;
            set;
        }


        /// <summary>
        /// Code holds at most 8 characters and CodeUser at most 16, as the column types declare,
        /// and both may be null.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Code", DbType="nvarchar(8) NULL", CanBeNull=true)]
        public virtual string               Code
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="CodeUser", DbType="nvarchar(16) NULL", CanBeNull=true)]
        public virtual string               CodeUser
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Name", DbType="nvarchar(1024) NOT NULL", CanBeNull=false)]
        public virtual string               Name
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="PurchasePrice", DbType="money NULL", CanBeNull=true)]
        public virtual decimal?             PurchasePrice
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SellingPrice", DbType="money NULL", CanBeNull=true)]
        public virtual decimal?             SellingPrice
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SuggestedSellingPrice", DbType="money NULL", CanBeNull=true)]
        public virtual decimal?             SuggestedSellingPrice
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="DateVersion", DbType="int NULL", CanBeNull=true)]
        public virtual int?                 DateVersion
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="DateUpdate", DbType="int NULL", CanBeNull=true)]
        public virtual int?                 DateUpdate
        {
            get;
            set;
        }
    }
}
