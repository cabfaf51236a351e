using System;
using UnityEngine;

/** 该类自动生成，命名希望大家按照驼峰命名法，虽然现在已经不用驼峰命名了，尽量不要修改这个文件，以便于维护
 *  File is automatically generated, hoping that you should use CamelCase. Although it is not CamelCase, please do not modify this file for the sake of maintenance.
 */
public class RuleView : MonoBehaviour {
	#region PSD Data
	/// <summary>
	/// Set by InitView, so OnEnable finds the widgets only on the first activation.
	/// </summary>
	private bool isInited = false;

	public System.Action<GameObject> btnBackClicked;

	public UIButton btnBack;

	public UISprite spMsgTitle;

	public UISprite spMSG;

	public UISprite spRule;

	public UISprite spRuleTitle;

	#endregion

    /// <summary>
    /// Looks up the widgets by their full path under this object and wires the back button; a
    /// renamed layer in the Rule layout breaks these lookups.
    /// </summary>
    public void InitView()
    {
        isInited = true;
        btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "Rule.psd/content/btnBack", true);
		spMsgTitle = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "Rule.psd/content/spMsgTitle", true);
		spMSG = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "Rule.psd/content/spMSG", true);
		spRule = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "Rule.psd/content/spRule", true);
		spRuleTitle = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "Rule.psd/content/spRuleTitle", true);

        // Assigning onClick replaces any earlier handler on that button rather than adding one.
        UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
    }
    void OnEnable()
    {
      if (!isInited)
        InitView();
    }

	/// <summary>
	/// Forwards the click only when a handler has been set, so an unwired view ignores the button.
	/// </summary>
	private void OnbtnBackButtonClicked(GameObject button){
        if (btnBackClicked!=null){
           btnBackClicked(button);
        }
    }

}
