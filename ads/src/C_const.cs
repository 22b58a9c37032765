/*
 * Holds shared constants for the ads program: six run-state flags (1–3 for the normal ad phases,
 * 4–6 for the mail phases), guidance strings for a graph text box, and link and mall counts. The
 * string members are instance fields, so reading them needs a C_const instance.
 */
namespace ads
{
    class C_const
    {
        // 実行フラグ
        internal const int DURING_NORMAL = 1; //ノーマル広告実行中
        internal const int BEFORE_NORMAL = 2; //ノーマル広告実行前
        internal const int END_NORMAL = 3; //ノーマル広告完了
        internal const int DURING_MAIL = 4; //メール実行中
        internal const int BEFORE_MAIL = 5; //メール実行前
        internal const int END_MAIL = 6; //メール完了

        internal const int intCT = 33;

        internal string[] part = { "1", "2" };

        //テキストボックス用文字列ここから
        internal string MS_Start = "右のボタンからグラフを表示してください。";
        internal string MS_Max = "詳しくはグラフをダブルクリック！　グラフ領域も変更できます。";
        internal string MS_Mini = "▼戻す時→グラフをダブルクリック　▼印刷/コピー→グラフを右クリック";
        internal string MS_Change = "変更を反映するには再度右のボタンを押してください。グラフ領域も変更できます。";
        //テキストボックス用文字列ここまで

        internal const int Item = 4; //表示項目 共通 リンク数
        internal const int MALL_COUNT = 2; // モール数
    }
}
