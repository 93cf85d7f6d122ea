using System;

namespace Gardano.Windows.Region
{
    /// <summary>
    /// 区域适配器异常处理类 (例如重复的区域名称)。
    /// </summary>
    public sealed class RegionAdapterException : Exception
    {
        /// <summary>
        /// 构造函数，消息处理。
        /// </summary>
        /// <param name="message">消息字符串。</param>
        public RegionAdapterException(string message)
            : base(message)
        {
        }
    }
}
