/*
 * Binds a settings panel built from a layered prefab: on first enable it looks up two on/off
 * toggles, six toggles under a shared check group and two buttons by fixed child paths, then
 * forwards button clicks to whatever callbacks the owner assigned. Only the two buttons get click
 * handlers here; the toggles are just stored in public fields for the owning code to read or set.
 */
using System;
using UnityEngine;

public class GameSettingView : MonoBehaviour
{
	private bool isInited;
	public Action<GameObject> btnOKClicked;
	public Action<GameObject> btnCloseClicked;
	public UIToggle togSound;
	public UIToggle togMusic;
	public UIToggle togTypeH;
	public UIToggle togTypeP;
	public UIToggle togColorGray;
	public UIToggle togColorR;
	public UIToggle togColorG;
	public UIToggle togColorB;
	public UIButton btnOK;
	public UIButton btnClose;
	
	public void InitView ()
	{
		// Set before the lookups, so OnEnable never calls InitView again, even if a lookup below
		// throws part way through.
		this.isInited = true;
		this.togSound = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(base.gameObject, "GameSetting.psd/content/togSound", true);
		this.togMusic = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(base.gameObject, "GameSetting.psd/content/togMusic", true);
		this.togTypeH = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(base.gameObject, "GameSetting.psd/content/checkGroup/togTypeH", true);
		this.togTypeP = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(base.gameObject, "GameSetting.psd/content/checkGroup/togTypeP", true);
		this.togColorGray = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(base.gameObject, "GameSetting.psd/content/checkGroup/togColorGray", true);
		this.togColorR = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(base.gameObject, "GameSetting.psd/content/checkGroup/togColorR", true);
		this.togColorG = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(base.gameObject, "GameSetting.psd/content/checkGroup/togColorG", true);
		this.togColorB = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(base.gameObject, "GameSetting.psd/content/checkGroup/togColorB", true);
		this.btnOK = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "GameSetting.psd/content/btnOK", true);
		this.btnClose = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "GameSetting.psd/content/btnClose", true);
		// Assigning onClick replaces any earlier handler on that button object rather than adding
		// one, so a repeated InitView still leaves a single handler per button.
		UIEventListener.Get(this.btnOK.gameObject).onClick = this.OnbtnOKButtonClicked;
		UIEventListener.Get(this.btnClose.gameObject).onClick = this.OnbtnCloseButtonClicked;
	}
	
	private void OnEnable ()
	{
		if (!this.isInited) {
			this.InitView ();
		}
	}
	
	private void OnbtnOKButtonClicked (GameObject button)
	{
		// The callback is optional; with none set the click is dropped.
		if (this.btnOKClicked != null) {
			this.btnOKClicked(button);
		}
	}

	private void OnbtnCloseButtonClicked (GameObject button)
	{
		if (this.btnCloseClicked != null) {
			this.btnCloseClicked(button);
		}
	}
}
