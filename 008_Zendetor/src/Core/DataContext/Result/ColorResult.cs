/*
 * Maps each row of the color table, read through QUERY in ascending Color order, onto an object
 * with the color code, its parent code and its name.
 */
namespace       Zendetor.Core.DataContext.Result
{
    public class                                ColorResult
    {
        /// <summary>
        /// Order is by Color only, so rows sharing a Color value (the table key is Color plus
        /// Parent) come back in no set order among themselves.
        /// </summary>
        internal const string                   QUERY =
            @"
            SELECT
	            [t1].[Color],
                [t1].[Parent],
	            [t1].[Name]
            FROM
		        [color] AS [t1]
            ORDER BY
                [t1].[Color]
        ";


        [System.Data.Linq.Mapping.Column            (Name="Color", DbType="tinyint NOT NULL", CanBeNull=false)]
        public byte                             Color
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Parent", DbType="tinyint NOT NULL", CanBeNull=false)]
        public byte                             Parent
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="Name", DbType="nvarchar(512) NOT NULL", CanBeNull=false)]
        public string                           Name
        {
            get;
            set;
        }
    }
}
