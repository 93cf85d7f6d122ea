/*
 * Maps the color table for LINQ to SQL, with one object per row holding a color code, its parent
 * code and a name.
 */
namespace       Zendetor.Core.DataContext.Table
{
    [System.Data.Linq.Mapping.Table             (Name="color")]
				public class				        ColorTable
	{
				public							ColorTable()
		{
		}


        [System.Data.Linq.Mapping.Column            (Name="Color", DbType="tinyint NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public byte                             Color
        {
            get;
            set;
        }


        /// <summary>
        /// Both Color and Parent are marked as key, so the key is the pair, and the same Color may
        /// recur under another Parent.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Parent", DbType="tinyint NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public byte                             Parent
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Name", DbType="nvarchar(512) NOT NULL", CanBeNull=false, IsPrimaryKey=false)]
        public string                           Name
        {
            get;
            set;
        }
	}
}
