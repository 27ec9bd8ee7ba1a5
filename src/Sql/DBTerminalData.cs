namespace SupportTool.Sql
{
    /// <summary>
    /// 端末テーブル1行分のデータ (KEYNAME, VALUE)
    /// </summary>
    public class DBTerminalData
    {
        /// <summary>キー名称</summary>
        public string Keyname { get; set; } = string.Empty;

        /// <summary>設定値</summary>
        public string Value { get; set; } = string.Empty;
    }
}
