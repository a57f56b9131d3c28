namespace ServiceInfoClient
{
    /// <summary>
    /// コードと名称を持つレコードの共通インターフェイス (Common2.FindValue がコンボの項目をこれで照合する)
    /// </summary>
    public interface IKeyValue
    {
        string Keys();
        string Values();
    }
}
