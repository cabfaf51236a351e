/*
 * Wraps four buttons of a background content panel built from a PSD prefab. On first enable it
 * finds the message, score, rule and setting buttons under MainBGContent.psd and forwards each
 * click to the matching public Action field, doing nothing when that field is null.
 */
using UnityEngine;
using System;

public class MainBGContentView : MonoBehaviour {

	bool isInited = false;

	public Action<GameObject> btnMessageClicked;
	public Action<GameObject> btnScoreClicked;
	public Action<GameObject> btnRuleClicked;
	public Action<GameObject> btnSettingClicked;

	public UIButton btnMessage;
	public UIButton btnScore;
	public UIButton btnRule;
	public UIButton btnSetting;

	/// <summary>
	/// Public, so a caller may run it directly, and because it sets isInited, OnEnable then skips
	/// it. The lookups must come before the onClick lines, which dereference each button.
	/// </summary>
	public void InitView()
	{
		isInited = true;    
		btnMessage = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainBGContent.psd/btnMessage");
		btnScore = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainBGContent.psd/btnScore");
		btnRule = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainBGContent.psd/btnRule");
		btnSetting = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainBGContent.psd/btnSetting");

		UIEventListener.Get(btnMessage.gameObject).onClick = OnbtnMessageButtonClicked;
		UIEventListener.Get(btnScore.gameObject).onClick = OnbtnScoreButtonClicked;
		UIEventListener.Get(btnRule.gameObject).onClick = OnbtnRuleButtonClicked;
		UIEventListener.Get(btnSetting.gameObject).onClick = OnbtnSettingButtonClicked;
	}

	void OnEnable(){
		if(! isInited){
			InitView();
		}
	}

	#region PSD UI Events

	void OnbtnMessageButtonClicked(GameObject button)
	{
		if(btnMessageClicked != null) btnMessageClicked(button);
	}

	void OnbtnScoreButtonClicked(GameObject button)
	{
		if(btnScoreClicked != null) btnScoreClicked(button);
	}

	void OnbtnRuleButtonClicked(GameObject button)
	{
		if(btnRuleClicked != null) btnRuleClicked(button);
	}

	void OnbtnSettingButtonClicked(GameObject button)
	{
		if(btnSettingClicked != null) btnSettingClicked(button);
	}

	#endregion //end of PSD UI Events

}
