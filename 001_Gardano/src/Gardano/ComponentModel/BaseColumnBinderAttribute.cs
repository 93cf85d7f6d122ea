namespace Gardano.ComponentModel {

    /// <summary>
    /// Индицирует на необходимость связать значение с столбцом виджета
    /// </summary>
    public interface BaseColumnBinderAttribute<T> {

        /// <summary>
        /// Index is read-only; the type of the binding key is set by T.
        /// </summary>
        T Index { get; }
    }
}
