/*
 * Looks up the start page's login button, loading sprite, state label, license button and license
 * toggle by path under this object, and wires both buttons' clicks. InitView runs from the first
 * OnEnable and is also public, so it can be called directly. Each click handler passes the clicked
 * object to its public Action field only when that field has been assigned. The response to a
 * click is left to whoever owns the view.
 */
using System;
using UnityEngine;

/** 该类自动生成，命名希望大家按照驼峰命名法，虽然现在已经不用驼峰命名了，尽量不要修改这个文件，以便于维护
 *  File is automatically generated, hoping that you should use CamelCase. Although it is not CamelCase, please do not modify this file for the sake of maintenance.
 */
public class StartPageView : MonoBehaviour {
	#region PSD Data
	/// <summary>
	/// Guards OnEnable; a direct InitView call also sets it, so OnEnable then skips the lookups.
	/// </summary>
	private bool isInited = false;

	public System.Action<GameObject> btnWeChatLoginClicked;

	public System.Action<GameObject> btnShowLicenseClicked;

	public UIButton btnWeChatLogin;

	public UISprite spNetLoading;

	public UILabel txtState;

	public UIButton btnShowLicense;

	public UIToggle togLicense;

	#endregion

    public void InitView()
    {
        isInited = true;
        btnWeChatLogin = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "StartPage.psd/btnWeChatLogin", true);
		spNetLoading = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "StartPage.psd/spNetLoading", true);
		txtState = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "StartPage.psd/txtState", true);
		btnShowLicense = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "StartPage.psd/btnShowLicense", true);
		togLicense = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "StartPage.psd/togLicense", true);

        UIEventListener.Get(btnWeChatLogin.gameObject).onClick = OnbtnWeChatLoginButtonClicked;
        UIEventListener.Get(btnShowLicense.gameObject).onClick = OnbtnShowLicenseButtonClicked;
    }
    void OnEnable()
    {
      if (!isInited)
        InitView();
    }

	private void OnbtnWeChatLoginButtonClicked(GameObject button){
        if (btnWeChatLoginClicked!=null){
           btnWeChatLoginClicked(button);
        }
    }

	private void OnbtnShowLicenseButtonClicked(GameObject button){
        if (btnShowLicenseClicked!=null){
           btnShowLicenseClicked(button);
        }
    }

}
