/*
 * On first enable, resolves the single label PaoMa.psd/txtContent, which PaoMaWindow fills with
 * each queued message.
 */
using UnityEngine;

public class PaoMaView : MonoBehaviour
{
	private bool isInited = false;

	public UILabel txtContent;

	public void InitView()
	{
		isInited = true;


		txtContent = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(this.gameObject, "PaoMa.psd/txtContent");
	}

	private void OnEnable()
	{
		if (!isInited)
		{
			InitView();
		}
	}
}
