/*
 * Maps group_profile_sizecut, which holds one cut size per group and Form.
 */
using System;

namespace Zendetor.Core.DataContext.Table.Group.Profile
{
    [System.Data.Linq.Mapping.Table             (Name="group_profile_sizecut")]
				public class				        SizecutTable
	{
				public							SizecutTable()
		{
		}


        [System.Data.Linq.Mapping.Column            (Name="Group", DbType="uniqueidentifier NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public Guid                             Group
        {
            get;
            set;
        }


        /// <summary>
        /// Group and Form together form the key, so a group can hold several rows, one per Form.
        /// The profile queries join on Group only and repeat each product row once per such row.
        /// </summary>
        [System.Data.Linq.Mapping.Column            (Name="Form", DbType="tinyint NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public byte                             Form
        {
            get;
            set;
        }


        [System.Data.Linq.Mapping.Column            (Name="SizeCut", DbType="int NOT NULL", CanBeNull=false, IsPrimaryKey=false)]
        public int                              SizeCut
        {
            get;
            set;
        }
	}
}
