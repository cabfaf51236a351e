/*
 * Binds one player's summary row. On first enable it finds a type font layer, name, ID,
 * description and point labels and a head texture by child path, and stores them in public fields.
 */
using UnityEngine;

public class CountAllPlayerInfoView : MonoBehaviour
{
    private bool isInited = false;

    // Auto-generated UI properties begin 
    public PsdLayerSpriteFont inputCountType;
    public UILabel txtName;
    public UILabel txtID;
    public UILabel txtDesc;
    public UILabel txtPoint;
    public UITexture texHead;

    // Auto-generated UI properties end 

	public void InitView()
    {
		isInited = true;
		
		// Auto-generated UI codes begin 
		inputCountType = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "CountAllPlayerInfo/inputCountType");
		txtName = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "CountAllPlayerInfo/txtName");
		txtID = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "CountAllPlayerInfo/txtID");
		txtDesc = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "CountAllPlayerInfo/txtDesc");
		txtPoint = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "CountAllPlayerInfo/txtPoint");
		texHead = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(gameObject, "CountAllPlayerInfo/texHead");
		
		// Auto-generated UI codes end 

		}
		
    private void OnEnable()
    {
        if (!isInited)
            InitView();
    }

}
