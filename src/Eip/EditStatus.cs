namespace Torvoza.Eip
{
    /// <summary>
    /// 单据编辑状态
    /// </summary>
    public enum EditStatus
    {
        Browse,
        Modify
    }
}
