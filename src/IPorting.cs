/*
 * Screens offering data export and import implement these two methods.
 */
namespace ServiceInfoClient
{
    /// <summary>
    /// インポート・エクスポートを持つ画面のインターフェイス
    /// </summary>
    public interface IPorting
    {
        void Export();
        void Import();
    }
}
