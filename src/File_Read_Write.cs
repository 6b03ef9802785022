using System.Text;

namespace File_Read_Write
{
    /// <summary>
    /// ファイルの書き込み（読み込み側と同じ Encoding.Default を使用）
    /// </summary>
    public class File
    {
        /// <summary>
        /// 文字列の配列を1行ずつファイルへ書き込む
        /// </summary>
        /// <param name="Data">書き込む行</param>
        /// <param name="FileName">保存先のフルパス</param>
        public void File_Save(string[] Data, string FileName)
        {
            System.IO.File.WriteAllLines(FileName, Data, Encoding.Default);
        }
    }
}
