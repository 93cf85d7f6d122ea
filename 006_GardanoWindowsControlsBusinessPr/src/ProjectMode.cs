namespace Gardano.Windows.Controls.Business.Primitives
{
    /// <summary>
    /// 表示モード
    /// </summary>
    public enum ProjectMode
    {
        Full
    }
}
