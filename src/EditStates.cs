namespace ServiceInfoClient
{
    /// <summary>
    /// 画面の編集状態 (TopMenu / BottomMenu)
    /// </summary>
    public enum EditStates
    {
        Refference,
        New,
        Edit,
    }
}
