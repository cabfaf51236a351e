using System;
using UnityEngine;

/** 该类自动生成，命名希望大家按照驼峰命名法，虽然现在已经不用驼峰命名了，尽量不要修改这个文件，以便于维护
 *  File is automatically generated, hoping that you should use CamelCase. Although it is not CamelCase, please do not modify this file for the sake of maintenance.
 */
public class UILicensePanelView : MonoBehaviour {
	#region PSD Data
	/// <summary>
	/// Set by InitView so the lookup runs on the first OnEnable only.
	/// </summary>
	private bool isInited = false;

	public System.Action<GameObject> btnCloseClicked;

	public UIButton btnClose;

	#endregion

    /// <summary>
    /// Finds the close button under License.psd/content and wires its click.
    /// </summary>
    public void InitView()
    {
        isInited = true;
        btnClose = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "License.psd/content/btnClose", true);

        UIEventListener.Get(btnClose.gameObject).onClick = OnbtnCloseButtonClicked;
    }
    void OnEnable()
    {
      if (!isInited)
        InitView();
    }

	/// <summary>
	/// Ignored until the window sets btnCloseClicked.
	/// </summary>
	private void OnbtnCloseButtonClicked(GameObject button){
        if (btnCloseClicked!=null){
           btnCloseClicked(button);
        }
    }

}
