/*
 * Maps product_texture, which adds an enable flag and an optional width and height to a product.
 */
using System;

namespace       Zendetor.Core.DataContext.Table.Product
{
    [System.Data.Linq.Mapping.Table             (Name="product_texture")]
				public class				        TextureTable
	{
				public							TextureTable()
		{
		}


        /// <summary>
        /// Product is the key, so a product has at most one texture row. The texture result joins
        /// on this column and skips products without a row.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Product", DbType="uniqueidentifier NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public Guid                             Product
        {
            get;
            set;
        }


        /// <summary>
        /// A NOT NULL bit, so every texture row stores an explicit true or false.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Enable", DbType="bit NOT NULL", CanBeNull=false, IsPrimaryKey=false)]
        public bool                             Enable
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Width", DbType="int NULL", CanBeNull=true, IsPrimaryKey=false)]
        public int?                             Width
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Height", DbType="int NULL", CanBeNull=true, IsPrimaryKey=false)]
        public int?                             Height
        {
            get;
            set;
        }
	}
}
