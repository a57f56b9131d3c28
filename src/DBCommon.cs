namespace ServiceInfoClient
{
    public class DBCommon
    {
        /// <summary>
        /// 削除フラグの抽出条件 (NotUsed: 条件なし)
        /// </summary>
        public enum Selector
        {
            NotUsed = -1,
        }
    }
}
