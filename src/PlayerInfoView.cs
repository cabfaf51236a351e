/*
 * Fills one player's seat panel from a PlayerInfo: name, Allpoint, Nowhu, a title marker shown
 * when Isblank is 1, and a head image. The child widgets are looked up by name the first time they
 * are needed, and the update methods call init themselves when they run before Start. SetInfo
 * hides the panel for null and refreshes only after init has run; otherwise Start does the first
 * refresh.
 */
using UnityEngine;
using TinyFrameWork;

public class PlayerInfoView : MonoBehaviour
{
    UILabel txtName;
    UILabel txtTotalHu;
    UILabel txthu;

    [HideInInspector]
    public UISprite spHead;

    GameObject spTitle;

    PlayerInfo info;

    bool isInited;

    HeadTextureLoader texHead;

    void Start()
    {
        if (!isInited)
        {
            init();
        }
        updateInfo();
    }
	
    void init(){
        txtName = GameUtility.FindDeepChild<UILabel>(gameObject, "txtName");
		txtTotalHu = GameUtility.FindDeepChild<UILabel>(gameObject, "txtTotalHu");
        txthu = GameUtility.FindDeepChild<UILabel>(gameObject, "txthu");
        spHead = GameUtility.FindDeepChild<UISprite>(gameObject, "spHead");
        // spTitle starts hidden, and only updateInfo and updateGameInfo turn it on.
        spTitle= GameUtility.FindDeepChild(gameObject, "spTitle").gameObject;
        spTitle.SetActive(false);
        isInited = true;

    }

    /// <summary>
    /// Returns -1 while no PlayerInfo has been set.
    /// </summary>
    public long PlayerID{
        get{
            if (info == null)
            {
                return -1; 
            }
            else
            {
                return info.Playerid;
            }
        }
    }

    void updateInfo()
    {
        if (info != null)
        {
            txtName.text = GameUtil.SubNickName(info.Nickname);
            txtTotalHu.text= "总分：" + info.Allpoint.ToString()+"分";
            txthu.text = info.Nowhu.ToString()+"胡";
            spTitle.SetActive(info.Isblank == 1);
            // The loader component is added once and reused for later refreshes.
            if (texHead == null)
            {
                texHead = spHead.gameObject.AddComponent<HeadTextureLoader>();
            }
            texHead.LoadTexture(info.Head,info.Playerid.ToString(),ImageType.BoardCircle);
        }
    }

    public void updateNowHuInfo(int newHu){
        if (!isInited)
        {
            init();
        }
        txthu.text = newHu.ToString() + "胡";
    }

    public void updateGameInfo(PlayerInfo data){
		if (null == data)
		{
			return;
		}
        if (!isInited)
        {
            init();
        }

        // Unlike updateInfo, this leaves the name and the head image as they are.
        txtTotalHu.text = "总分：" + data.Allpoint.ToString()+"分";
        txthu.text = data.Nowhu.ToString()+"胡";
        spTitle.SetActive(data.Isblank == 1);

    }

    public void SetInfo(PlayerInfo playerInfo)
    {
        if (GameUtil.IsShowLog) GameUtil.LogError(playerInfo);
        if (playerInfo == null)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
        info = playerInfo;
        if (isInited)
        {
            updateInfo();
        }
    }

}
