using System;
using UnityEngine;

/** 该类自动生成，命名希望大家按照驼峰命名法，虽然现在已经不用驼峰命名了，尽量不要修改这个文件，以便于维护
 *  File is automatically generated, hoping that you should use CamelCase. Although it is not CamelCase, please do not modify this file for the sake of maintenance.
 */
public class ScoreHistoryView : MonoBehaviour {
	#region PSD Data
	/// <summary>
	/// Set by InitView so the lookup runs on the first OnEnable only.
	/// </summary>
	private bool isInited = false;

	public System.Action<GameObject> btnBackClicked;

	public UIButton btnBack;

	#endregion

    /// <summary>
    /// Finds the back button by its bare name, searching deep below this object.
    /// </summary>
    public void InitView()
    {
        isInited = true;
        btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "btnBack", true);

        UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
    }
    void OnEnable()
    {
      if (!isInited)
        InitView();
    }

	/// <summary>
	/// Does nothing until the owning window sets btnBackClicked.
	/// </summary>
	private void OnbtnBackButtonClicked(GameObject button){
      if (btnBackClicked!=null){
           btnBackClicked(button);
      }
    }

}
