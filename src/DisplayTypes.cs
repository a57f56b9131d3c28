namespace ServiceInfoClient
{
    /// <summary>
    /// 画面の表示形式 (TopMenu)
    /// </summary>
    public enum DisplayTypes
    {
        List,
        Card,
        Form,
    }
}
