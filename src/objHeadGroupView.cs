using UnityEngine;

public class objHeadGroupView : MonoBehaviour
{
    private bool isInited = false;

    // Auto-generated UI properties begin 
    public HeadIconView headiconinfoInfo;
    public GameObject objCardGroup;
    public CardGroupView cardgroupinfoInfo;

    // Auto-generated UI properties end 

	public void InitView()
    {
		// Set before the lookups, so InitView is not run again even if one of them fails.
		isInited = true;
		
		// Auto-generated UI codes begin 
		headiconinfoInfo = TinyFrameWork.GameUtility.FindDeepChild<HeadIconView>(gameObject, "HeadIconInfo");
		// objCardGroup is dereferenced straight away, so the prefab must have this child.
		objCardGroup = TinyFrameWork.GameUtility.FindDeepChild(gameObject, "objCardGroup").gameObject;
		cardgroupinfoInfo = TinyFrameWork.GameUtility.FindDeepChild<CardGroupView>(gameObject, "objCardGroup/CardGroupInfo");
		
		// Auto-generated UI codes end 

		}
		
    private void OnEnable()
    {
        if (!isInited)
            InitView();
    }

}
