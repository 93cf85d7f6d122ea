using System.Windows;

namespace Gardano.Windows
{
    /// <summary>
    /// 组件化接口定义类。
    /// </summary>
    public static class ResolveComponentModel
    {
        /// <summary>
        /// Resolve组件对外抽象接口类。其它类通过该接口调用。 
        /// </summary>
        public interface IFrameworkElementMapper
        {
            /// <summary>
            /// 应用程序调用Resolve类时的函数接口。
            /// </summary>
            /// <param name="element">界面元素。</param>
            void FrameworkElementMapper(FrameworkElement element);
        }
    }
}
