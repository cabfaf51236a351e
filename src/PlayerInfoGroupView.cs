/*
 * On first enable, resolves the text label and head texture under PlayerInfoGroup.psd/content.
 * PlayerInfoGroupWindow fills the label and loads the head image into the texture.
 */
using UnityEngine;

public class PlayerInfoGroupView : MonoBehaviour
{
	private bool isInited = false;

	public UILabel txtContent;
	public UITexture texHead;

	public void InitView()
	{
		isInited = true;


		txtContent = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(this.gameObject, "PlayerInfoGroup.psd/content/txtContent");
		texHead = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(this.gameObject, "PlayerInfoGroup.psd/content/texHead");
	}

	private void OnEnable()
	{
		if (!isInited)
		{
			InitView();
		}
	}
}
