/*
 * Binds the full-match result screen. On first enable it finds the back and OK buttons, the
 * success and failure markers, a role texture and a player-row template. It then routes each
 * button's click through UIEventListener to a public Action that the owning window sets.
 */
using UnityEngine;
using System;

public class CountAllView : MonoBehaviour
{
    private bool isInited = false;

    // Auto-generated UI properties begin 
    public Action<GameObject> btnBackClicked;
    public Action<GameObject> btnOkClicked;
    public UIButton btnBack;
    public UIButton btnOk;
    public GameObject objFaild;
    public GameObject objSucc;
    public UITexture texRole;
    public CountAllPlayerView countallplayerinfoInfo;

    // Auto-generated UI properties end 

	public void InitView()
    {
		isInited = true;
		
		// Auto-generated UI codes begin 
		btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "CountAll.psd/content/btnBack");
		btnOk = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "CountAll.psd/content/btnOk");
		objFaild = TinyFrameWork.GameUtility.FindDeepChild(gameObject, "CountAll.psd/content/objFaild").gameObject;
		objSucc = TinyFrameWork.GameUtility.FindDeepChild(gameObject, "CountAll.psd/content/objSucc").gameObject;
		texRole = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(gameObject, "CountAll.psd/content/texRole");
		countallplayerinfoInfo = TinyFrameWork.GameUtility.FindDeepChild<CountAllPlayerView>(gameObject, "CountAll.psd/content/CountAllPlayerInfo");
		
		// Auto-generated UI codes end 

		UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
		UIEventListener.Get(btnOk.gameObject).onClick = OnbtnOkButtonClicked;
		}
		
    private void OnEnable()
    {
        if (!isInited)
            InitView();
    }

	private void OnbtnBackButtonClicked(GameObject button)
    {
		// A click that arrives before a handler is assigned does nothing instead of throwing.
		if (btnBackClicked != null)
			btnBackClicked(button);
    }

	private void OnbtnOkButtonClicked(GameObject button)
    {
		if (btnOkClicked != null)
			btnOkClicked(button);
    }

}
