/*
 * Holds fixed device limits plus static fields that every form shares for the whole run of the
 * program.
 */
namespace SF17
{
    public static class MyConst
    {
        //機器の定数
        public const int MAX_Total_Byte_Count = 120;  //プログラムの最大バイト数
        public const int Kousin_Time = 4;  //200ms
        /// <summary>
        /// Mutable despite the class name; any form can change it and every reader sees the new
        /// value.
        /// </summary>
        public static bool Change_Step = false;       //ステップ変更
        /// <summary>
        /// These report text fields stay null until some form assigns them.
        /// </summary>
        public static string reponen;             //年
        public static string repokumi;                //組
        public static string repoban;
        public static string reponame;            //氏名
        public static string repotitle;            //タイトル
        public static string repokoso;            //構想
        public static string reposiyou;           //仕様
        public static string repokuhu;            //工夫した点
        public static string repokanso;           //感想
        //サブタイトルリスト
        public static string[] SubTitle = new string[4] {""
                                                 ,""
                                                 ,""
                                                 ,""};
    }
}
