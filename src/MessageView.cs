/*
 * Binds the message panel layout. On first enable it resolves the back button and four title and
 * body sprites under Message.psd/content, then forwards back clicks to the optional btnBackClicked
 * callback.
 */
using System;
using UnityEngine;

public class MessageView : MonoBehaviour
{
	private bool isInited = false;

	public System.Action<GameObject> btnBackClicked;
	public UIButton btnBack;
	public UISprite spMsgTitle;
	public UISprite spMSG;
	public UISprite spRule;
	public UISprite spRuleTitle;

	/// <summary>
	/// Both the message and the rule sprites are resolved here; MessageWindow hides the rule pair
	/// after adding this component.
	/// </summary>
	public void InitView()
	{
		isInited = true;


		btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject, "Message.psd/content/btnBack");
		spMsgTitle = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "Message.psd/content/spMsgTitle");
		spMSG = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "Message.psd/content/spMSG");
		spRule = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "Message.psd/content/spRule");
		spRuleTitle = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "Message.psd/content/spRuleTitle");


        UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
    }

	private void OnEnable()
	{
		if (!isInited)
		{
			InitView();
		}
	}

	private void OnbtnBackButtonClicked(GameObject button)
	{
		if (btnBackClicked != null)
		{
			btnBackClicked(button);
		}
	}
}
