/*
 * Gathers helpers, all static except Get_Para_Count: building the application-data work folder
 * path and creating it and its subfolders, mapping command codes to parameter counts and indexes
 * to colors, splitting delimited text, loading images, sending bytes to a device and testing
 * whether text parses as a number. The folder creators all start from Base_Folder_Name, whose
 * trailing backslash lets callers append subfolder names directly.
 */
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Collections.Generic;

namespace SF17
{
    class MyFunction
    {
        /// <summary>
        /// 一次保存フォルダの取得
        /// </summary>
        /// <returns>フルパスの文字列</returns>
        public static string Base_Folder_Name()
        {
            string Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // Appends the separator only when the path lacks one, so the result always ends in a
            // single backslash; C:\Data\Roaming becomes C:\Data\Roaming\SF-17Temp\.
            string StrEnd = Path.Substring(Path.Length - 1, 1);
            string Out;
            if (StrEnd == "\\")
            {
                Out = Path + "SF-17Temp\\";
            }
            else
            {
                Out = Path + @"\" + "SF-17Temp\\";
            }
            return Out;
        }

        /// <summary>
        /// ｺﾏﾝﾄﾞに必要なﾊﾟﾗﾒｰﾀ数の取得
        /// </summary>
        /// <param name="ComNo">コマンド番号</param>
        /// <param name="ComboIndex">コマンド内項目番号</param>
        /// <returns>ｺﾏﾝﾄﾞの内容によって必要なﾊﾟﾗﾒｰﾀの個数を返す</returns>
        public int Get_Para_Count(int ComNo, int ComboIndex)
        {//四則演算
            // Unlike the other helpers this is an instance method, so callers need a MyFunction
            // object. Literals such as 02 are plain decimal in C#, and any code not listed yields
            // 0. ComNo 6 gives 2 for ComboIndex 4 and 1 for index 2; ComNo 13 gives 2 for index 1
            // and 1 for index 5.
            if (ComNo == 02)
            {
                return 4;
            }//条件分岐
            else if (ComNo == 03)
            {
                if (ComboIndex == 0) { return 1; }
                else return 0;
            }//条件分岐ｺﾏﾝﾄﾞ
            else if (ComNo == 04)
            {
                if (ComboIndex == 0) { return 2; }
                else return 0;
            }//比較演算子ｺﾏﾝﾄﾞ
            else if (ComNo == 06)
            {
                if (ComboIndex >= 3) { return 2; }
                else return 1;
            }//論理演算子ｺﾏﾝﾄﾞ
            else if (ComNo == 07)
            {
                if (ComboIndex == 2 || ComboIndex == 3) { return 1; }
                else if (ComboIndex == 5) { return 2; }
                else return 0;
            }//ビット演算子ｺﾏﾝﾄﾞ
            else if (ComNo == 08)
            {
                if (2 <= ComboIndex && ComboIndex <= 6) { return 1; }
                else return 0;
            }//インクリメント演算子ｺﾏﾝﾄﾞ
            else if (ComNo == 09)
            {
                if (ComboIndex == 0) { return 1; }
                else return 0;
            }//時間比較・判断ｺﾏﾝﾄﾞ
            else if (ComNo == 10)
            {
                return 1;
            }//時刻設定ｺﾏﾝﾄﾞ
            else if (ComNo == 11)
            {
                return 5;
            }//待機時間設定ｺﾏﾝﾄﾞ（！！！ｽﾃｯﾌﾟｺﾏﾝﾄﾞ！！！）
            else if (ComNo == 12)
            {
                if (ComboIndex == 1 || ComboIndex == 4) { return 1; }
                else return 0;
            }//開始ｺﾏﾝﾄﾞ（！！！ｽﾃｯﾌﾟｺﾏﾝﾄﾞ！！！）
            else if (ComNo == 13)
            {
                if (ComboIndex == 0 || ComboIndex == 1) { return 2; }
                else if (ComboIndex == 4 || ComboIndex == 5 || ComboIndex == 6) { return 1; }
                else return 0;
            }
            else if (ComNo == 62)
            {
                return 0;//成功トリガ
            }
            else if (ComNo == 65)//★memory　比較ｺﾏﾝﾄﾞ１つ減らす
            {
                if (ComboIndex == 1) { return 0; }
                else return 1;
            }
            else if (ComNo == 77)
            {
                if (ComboIndex == 0) { return 1; }
                else return 0;
            }
            else if (ComNo == 83)
            {
                if (ComboIndex < 4) { return 1; }
                else return 0;
            }
            else if (ComNo == 84 || ComNo == 64)//★memory　解除・スキップも追加
            {
                // Codes 84 and 64 share one rule: indexes 0 to 4, and any negative index, need one
                // parameter.
                if (ComboIndex <= 4) { return 1; }
                else return 0;
            }
            else if (ComNo == 72)
            {
                if (ComboIndex == 0) { return 1; }
                else return 0;
            }
            else return 0;
        }

        /// <summary>
        /// Comboindexに対応した色を返す
        /// </summary>
        /// <param name="No">Comboindex</param>
        /// <returns>色</returns>
        public static Color Get_ColorName(string No)
        {
            // Compares text, not numbers, so " 1", "01" and null all fall through to White.
            if (No == "0")
            {
                return Color.Red;
            }
            else if (No == "1")
            {
                return Color.Lime;
            }
            else if (No == "2")
            {
                return Color.Blue;
            }
            else if (No == "3")
            {
                return Color.Yellow;
            }
            else if (No == "4")
            {
                return Color.Fuchsia;
            }
            else if (No == "5")
            {
                return Color.Aqua;
            }
            else
            {
                return Color.White;
            }
        }


        /// <summary>
        /// 予備フォルダの作成
        /// </summary>
        public static void SF09_Folder_Create()
        {
            Temp_Folder_Create();
            if (Directory.Exists(Base_Folder_Name() + "SF-09Temp") == false)
            {
                Directory.CreateDirectory(Base_Folder_Name() + "SF-09Temp");
            }
        }


        /// <summary>
        /// 引数で指定したデータを切り出して返す
        /// </summary>
        /// <param name="St">データを含む文字列</param>
        /// <param name="No">文字列の中の何個目のデータを取り出すかを指定する</param>
        /// <param name="Kugiri">文字列内のデータ区切り文字を指定する</param>
        /// <returns>引数で指定した文字列を返す。データが無い場合は空文字を返す。</returns>
        public static string CutData(string St, int No, char Kugiri)
        {
            // No is 1-based: CutData("a,b,c", 2, ',') gives b and No 4 returns an empty result; No
            // 0 or below passes the length check and the indexing throws.
            string[] SPLSTR = St.Split(Kugiri);
            if (SPLSTR.Length < No) return "";
            else return SPLSTR[No - 1];
        }


        /// <summary>
        /// 報告書フォルダの作成
        /// </summary>
        public static void Report_Folder_Create()
        {
            Temp_Folder_Create();
            if (Directory.Exists(Base_Folder_Name() + "Report") == false)
            {
                Directory.CreateDirectory(Base_Folder_Name() + "Report");
            }

            if (Directory.Exists(Base_Folder_Name() + "Report\\Img") == false)
            {
                Directory.CreateDirectory(Base_Folder_Name() + "Report\\Img");
            }
        }


        /// <summary>
        /// 画像ファイルの読み込み（GDI+にパスを渡さずに読むので、ファイルもロックしない）
        /// </summary>
        /// <param name="FileName">画像ファイルのフルパス</param>
        /// <returns>画像</returns>
        public static Image Image_Read(string FileName)
        {
            // Reading the file fully into memory leaves the file on disk unlocked; the
            // MemoryStream stays open because GDI+ needs the stream for the image's lifetime.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(FileName)));
        }

        /// <summary>
        /// ウェーブクロックへデータを1バイトずつ送る（プログラム転送と同じ間隔）
        /// </summary>
        /// <param name="device">ウェーブクロック</param>
        /// <param name="Data">送るデータ（先頭の種類～250）</param>
        /// <returns>接続されておらず送れなかったときは false</returns>
        public static bool Send_Data(AuroraDevice device, IList<byte> Data)
        {
            if (!device.IsPresent())
            {
                // With no device present the user is told, and nothing is connected or sent.
                MessageBox.Show("ウェーブクロックが接続されておりません。", "エラー", MessageBoxButtons.OK);
                return false;
            }

            device.Connect();
            var buf = new byte[1];
            foreach (byte b in Data)
            {
                // Each byte waits 50 ms before it is sent, so n bytes block the calling thread for
                // at least n × 50 ms; 20 bytes take a second or more. An empty list connects,
                // sends nothing and returns true.
                Thread.Sleep(50);
                // One buffer is reused, so Transfer always receives a one-byte array.
                buf[0] = b;
                device.Transfer(buf);
            }
            return true;
        }

        public static void Temp_Folder_Create()
        {
            // Creates only the base folder; SF09_Folder_Create and Report_Folder_Create call this
            // first.
            if (Directory.Exists(Base_Folder_Name()) == false)
            {
                Directory.CreateDirectory(Base_Folder_Name());
            }
        }

        public static bool IsNumeric(object oTarget)
        {
            // A null argument throws here before any parsing.
            return IsNumeric(oTarget.ToString());
        }

        // 数値判定
        public static bool IsNumeric(string stTarget)
        {
            double dNullable;
            // NumberStyles.Any accepts signs, currency symbols, group separators, parentheses,
            // exponents and surrounding spaces in the current culture, since the provider is null;
            // "(1,000)" passes where commas group digits. The parsed value is discarded, and null
            // input returns false.
            return double.TryParse(stTarget,
                      System.Globalization.NumberStyles.Any,
                     null, out dNullable);
        }
    }
}
