using UnityEngine;

public class HeadIconView : MonoBehaviour
{
    /// <summary>
    /// Looks up its labels and texture on the first enable only.
    /// </summary>
    private bool isInited = false;

    // Auto-generated UI properties begin 
    public UILabel txtName;
    public UILabel txtID;
    public UITexture texHead;

    // Auto-generated UI properties end 

	public void InitView()
    {
		isInited = true;
		
		// Auto-generated UI codes begin 
		txtName = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtName");
		txtID = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtID");
		texHead = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(gameObject, "texHead");
		
		// Auto-generated UI codes end 

		}
		
    private void OnEnable()
    {
        if (!isInited)
            InitView();
    }

}
