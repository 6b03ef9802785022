/*
 * Declares a private struct nested in the Fro form that groups one command's numeric id, name, x
 * and y integers, string links to the following and preceding commands, and a parameter string.
 */
using System.Windows.Forms;

namespace SF17
{
    public partial class Fro : Form
    {

        //SF17で共有して使用する構造体を定義 
        private struct Command_Info
        {
            public int No; //コマンド分岐時の判別用数値
            public string Command_Name; // コマンド名
            public int x;
            public int y;
            public string Next_No; //コマンド終了後どのコマンドに遷移するか
            public string Before_No; //コマンド開始前直前どのコマンドを行っていたか
            public string Next_No2; //コマンド終了後どのコマンドに遷移するか、追加遷移ケース（Common_Commandのみ使用）
            public string Para;
        }

    }
}
