/*
 * Maps product_profile, which gives a product an optional Color and a required Length.
 */
using System;

namespace       Zendetor.Core.DataContext.Table.Product
{
    [System.Data.Linq.Mapping.Table             (Name="product_profile")]
				public class				        ProfileTable
	{
				public							ProfileTable()
		{
		}


        /// <summary>
        /// Product is the key, so each product has at most one profile row. The queries join this
        /// table on Product to product and, through product.Group, to group.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Product", DbType="uniqueidentifier NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public Guid                             Product
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Color", DbType="tinyint NULL", CanBeNull=true, IsPrimaryKey=false)]
        public byte?                            Color
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Length", DbType="int NOT NULL", CanBeNull=false, IsPrimaryKey=false)]
        public int                              Length
        {
            get;
            set;
        }
	}
}
