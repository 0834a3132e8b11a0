namespace Host
{
    public static partial class Scenes
    {
        // The screens of the misc jobs: the Jueyi task panel, whose widgets JueyiPanel finds by name
        // (UIBase.Find) among those the editor put in the prefab; the task list holds its first row with its button, which it copies for the others.
        static readonly string[][] MiscPrefabs =
        {
            new[] { "UIPrefabs/JueyiRenwuPanel", "invite/yaoqingren=UILabel", "invite/Sprite=UISprite", "tianxieyaoqing=UISprite", "yaoqing=UISprite",
                "Fillinviter=UIWidget", "Fillinviter/SerchId=UIInput", "Fillinviter/SerchBtn=UISprite", "Fillinviter/Sure=UISprite", "Fillinviter/Sure/Sprite=UISprite",
                "Fillinviter/FillClose=UISprite", "Fillinviter/serchPlayer=UIWidget", "Fillinviter/serchPlayer/PlyerName=UILabel",
                "Fillinviter/serchPlayer/PlyerGrade=UILabel", "Fillinviter/serchPlayer/plyerIcon=UITexture", "Fillinviter/NoP=UIWidget",
                "xiangqing=UIWidget", "xiangqing/fupanNum=UILabel", "xiangqing/Btn0=UISprite", "xiangqing/Btn1=UISprite", "xiangqing/Btn2=UISprite",
                "xiangqing/close=UISprite", "xiangqing/xiangqingsv=UIScrollView", "xiangqing/xiangqingsv/xiangqingwrap=FriendWrapContent",
                "xiangqing/xqItem/Label=UILabel", "jueyinum=UILabel", "integral/num=UILabel", "exchangeScore=UILabel", "exchange/exchange=UISprite",
                "Label1=UILabel", "Label2=UILabel", "Back=UISprite", "wen=UISprite", "details=UISprite", "record=UISprite", "start=UISprite",
                "tasks=UIScrollView", "tasks/Grid=FriendWrapContent", "tasks/Grid/0=TaskItem", "tasks/Grid/0/Btn=UISprite", "tasks/Grid/0/Btn/state=UISprite",
                "JueyiPanel" },
            // The rules' help that the panel's "wen" opens: a section's title holds its first line,
            // which it copies for the others.
            new[] { "UIPrefabs/ExplainTipPanel", "titlelable=UILabel", "Close=UISprite", "Item/title=UILabel", "Item/title/0=UILabel", "ExplainTipPanel" },
            // The share chooser that the panel's share task opens, with its picture (hidden for a link).
            new[] { "UIPrefabs/SharePanel", "shareTexture=UITexture", "SharePanel" },
        };
    }
}
