using System;

namespace Gardano.ComponentModel.ModelBinder
{
	/// <summary>
	/// Marks a model property with its column position in a CSV row, so int is the binder's key
	/// type. Without a constructor argument, Index stays 0.
	/// </summary>
	public class CsvColumnBinderAttribute : Attribute, BaseColumnBinderAttribute<int>
	{
		#region フィールド
		/// <summary>
		/// インデックスのフィールド。
		/// </summary>
		private int index;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// <see cref="Gardano.ComponentModel.ModelBinder.CsvColumnBinderAttribute" /> クラスの新しいインスタンスを作成します。
		/// </summary>
		public CsvColumnBinderAttribute() { }

		/// <summary>
		/// <see cref="Gardano.ComponentModel.ModelBinder.CsvColumnBinderAttribute" /> クラスの新しいインスタンスを作成します。
		/// </summary>
		/// <param name="index">
		/// <see cref="Gardano.ComponentModel.ModelBinder.CsvColumnBinderAttribute.Index" /> プロパティの初期値。
		/// </param>
		public CsvColumnBinderAttribute(int index) { Index = index; }
		#endregion

		#region プロパティ
		/// <summary>
		/// CSVファイルのインデックスを取得または設定します。
		/// </summary>
		public int Index
		{
			get { return index; }
			// Any int, negative included, is stored as given.
			set { index = value; }
		}
		#endregion
	}
}
