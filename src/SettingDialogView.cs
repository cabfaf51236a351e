/*
 * Binds the settings dialog's OK and back buttons and six toggles to fields by looking each one up
 * by path under this object. The first OnEnable runs InitView, and the isInited flag stops it from
 * running again. Clicks on the two buttons go to private handlers that pass the clicked object on
 * to the public Action fields, so the owner assigns btnOkClicked or btnBackClicked to respond. The
 * toggle fields are exposed for the owner to read and configure.
 */
using System;
using UnityEngine;

/** 该类自动生成，命名希望大家按照驼峰命名法，虽然现在已经不用驼峰命名了，尽量不要修改这个文件，以便于维护
 *  File is automatically generated, hoping that you should use CamelCase. Although it is not CamelCase, please do not modify this file for the sake of maintenance.
 */
public class SettingDialogView : MonoBehaviour {
	#region PSD Data
	/// <summary>
	/// Set by InitView; OnEnable checks it so later re-enables keep the existing lookups and click
	/// bindings.
	/// </summary>
	private bool isInited = false;

	public System.Action<GameObject> btnOkClicked;

	public System.Action<GameObject> btnBackClicked;

	public UIButton btnOk;

	public UIButton btnBack;

	public UIToggle togLangH;

	public UIToggle togLangP;

	public UIToggle togSoundBgOn;

	public UIToggle togSoundBgOf;

	public UIToggle togSoundEfOn;

	public UIToggle togSoundEfOf;

	#endregion

    /// <summary>
    /// Private, so only OnEnable reaches it; the fields are refreshed from the hierarchy only when
    /// the object is first enabled.
    /// </summary>
    void InitView()
    {
        isInited = true;
        btnOk = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "SettingDialog.psd/content/btnOk", true);
		btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "SettingDialog.psd/content/btnBack", true);
		togLangH = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "SettingDialog.psd/content/togLangH", true);
		togLangP = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "SettingDialog.psd/content/togLangP", true);
		togSoundBgOn = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "SettingDialog.psd/content/togSoundBgOn", true);
		togSoundBgOf = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "SettingDialog.psd/content/togSoundBgOf", true);
		togSoundEfOn = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "SettingDialog.psd/content/togSoundEfOn", true);
		togSoundEfOf = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "SettingDialog.psd/content/togSoundEfOf", true);

        UIEventListener.Get(btnOk.gameObject).onClick = OnbtnOkButtonClicked;
        UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
    }
    void OnEnable()
    {
      if (!isInited)
        InitView();
    }

	/// <summary>
	/// Does nothing when no callback has been assigned.
	/// </summary>
	private void OnbtnOkButtonClicked(GameObject button){
        if (btnOkClicked!=null){
           btnOkClicked(button);
        }
    }

	private void OnbtnBackButtonClicked(GameObject button){
        if (btnBackClicked!=null){
           btnBackClicked(button);
        }
    }

}
