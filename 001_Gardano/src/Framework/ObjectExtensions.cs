using System;

namespace Framework
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// The value the selector reads from the object, or null when the object is null, so that
		/// reads can be chained: <c>thread.With(x => x.CurrentCulture).With(x => x.Name)</c>.
		/// </summary>
		public static TResult With<TInput, TResult>(this TInput input, Func<TInput, TResult> selector)
			where TInput : class
			where TResult : class
		{
			return input == null ? null : selector(input);
		}
	}
}
