/*
 * Backs the share picture background panel. OnInit publishes the panel through the static
 * Instance, caches its texture and labels, fixes its local position, and records the screen
 * positions of two corner markers through the share UI camera. OnShow fills the avatar, nickname
 * and grade from the player in view seat 0.
 */
using UnityEngine;

public class SharePicBGView : NotificationBase
{
    public static SharePicBGView Instance;

    GameObject leftBottom;
    GameObject rightTop;

    public Vector3 left;
    public Vector3 top;

    UITexture headTexture;
    UILabel nickNameLabel;
    UILabel gradeLabel;

    public override string NotificationName
    {
        get { return "SharePicBG"; }
    }

    public override void OnEscapeKeyBack() { }

    public override void OnInit()
    {
        base.OnInit();
        Instance = this;
        headTexture = transform.Find("theShare/Info/circle/Panel/head").GetComponent<UITexture>();
        nickNameLabel = transform.Find("theShare/Info/Label").GetComponent<UILabel>();
        gradeLabel = transform.Find("theShare/Info/grade").GetComponent<UILabel>();

        leftBottom = transform.Find("leftBottom").gameObject;
        rightTop = transform.Find("rightTop").gameObject;
        // The position is set before the corner projections, so left and top match the panel at
        // (0, 95, 0).
        transform.localPosition = new Vector3(0, 95, 0);
        // left and top are screen-space points from WorldToScreenPoint, not local positions.
        left = SceneManager.Instance.ShareUICamera.WorldToScreenPoint(leftBottom.transform.position);
        top = SceneManager.Instance.ShareUICamera.WorldToScreenPoint(rightTop.transform.position);
    }

    public override void OnShow()
    {
        base.OnShow();

        PlayerDataVO player = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);
        AsyncImageDownload.CreateSingleton().SetAsyncImage(player.headPicUrl, headTexture);
        nickNameLabel.text = StringHelper.GetNickName(player.nickName, 10);
        gradeLabel.text = UIHelper.GetGradeString(player.nGrade);
    }
}
