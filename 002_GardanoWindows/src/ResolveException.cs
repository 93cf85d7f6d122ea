using System;
using Gardano.Resources;

namespace Gardano.Windows
{
    /// <summary>
    /// 解析程序异常处理类，继承于Exception，
    /// 用于解析界面抽象程序异常信息等操作。
    /// </summary>
    public sealed class ResolveException : Exception
    {
        /// <summary>
        /// An empty static constructor only stops the type being marked beforefieldinit; it runs no
        /// code.
        /// </summary>
        static ResolveException() { }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ResolveException()
            : base(Text.ResolveException)
        {
        }

        /// <summary>
        /// 构造函数，消息处理。
        /// </summary>
        /// <param name="message">消息字符串。</param>
        public ResolveException(string message)
            : base(message)
        {
        }
    }
}
