/*
 * Wraps an entry screen built from a PSD prefab. On first enable it finds a head texture, ID,
 * name, bean-count and vip labels and seven buttons under MainEnter.psd/content. It forwards each
 * button click to a same-named public Action field. The labels and texture are only located here
 * and are filled in by an owning window, and a null Action field leaves its button inert.
 */
using UnityEngine;
using System;

public class MainEnterView : MonoBehaviour {

	/// <summary>
	/// Guards InitView, so the lookups and wiring happen once on the first enable, or not at all
	/// from OnEnable if a caller already ran the public InitView.
	/// </summary>
	bool isInited = false;

	public Action<GameObject> btnIconFrameClicked;
	public Action<GameObject> btnBeanClicked;
	public Action<GameObject> btnvipClicked;
	public Action<GameObject> btnMoreClicked;
	public Action<GameObject> btnQuickPlayClicked;
	public Action<GameObject> btnJoinGameClicked;
	public Action<GameObject> btnCreatGameClicked;

	public UIButton btnIconFrame;
	public UITexture texHead;
	public UILabel txtID;
	public UILabel txtName;
	public UILabel txtBeanCount;
	public UILabel txtVip;
	public UIButton btnBean;
	public UIButton btnvip;
	public UIButton btnMore;
	public UIButton btnQuickPlay;
	public UIButton btnJoinGame;
	public UIButton btnCreatGame;

	/// <summary>
	/// Lookups precede the wiring because each onClick line dereferences a found button. Labels sit
	/// under LeftGroup, with ID and name under HeadGroup, and the three game buttons sit under
	/// GameGroup.
	/// </summary>
	public void InitView()
	{
		isInited = true;    
		btnIconFrame = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainEnter.psd/content/LeftGroup/HeadGroup/btnIconFrame");
		texHead = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(this.gameObject,"MainEnter.psd/content/LeftGroup/HeadGroup/texHead");
		txtID = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(this.gameObject,"MainEnter.psd/content/LeftGroup/HeadGroup/txtID");
		txtName = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(this.gameObject,"MainEnter.psd/content/LeftGroup/HeadGroup/txtName");
		txtBeanCount = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(this.gameObject,"MainEnter.psd/content/LeftGroup/txtBeanCount");
		txtVip = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(this.gameObject,"MainEnter.psd/content/LeftGroup/txtVip");
		btnBean = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainEnter.psd/content/LeftGroup/btnBean");
		btnvip = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainEnter.psd/content/LeftGroup/btnvip");
		btnMore = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainEnter.psd/content/LeftGroup/btnMore");
		btnQuickPlay = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainEnter.psd/content/GameGroup/btnQuickPlay");
		btnJoinGame = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainEnter.psd/content/GameGroup/btnJoinGame");
		btnCreatGame = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"MainEnter.psd/content/GameGroup/btnCreatGame");

		// Only the seven buttons get click handlers; assigning with = replaces any earlier handler
		// on each object's listener.
		UIEventListener.Get(btnIconFrame.gameObject).onClick = OnbtnIconFrameButtonClicked;
		UIEventListener.Get(btnBean.gameObject).onClick = OnbtnBeanButtonClicked;
		UIEventListener.Get(btnvip.gameObject).onClick = OnbtnvipButtonClicked;
		UIEventListener.Get(btnMore.gameObject).onClick = OnbtnMoreButtonClicked;
		UIEventListener.Get(btnQuickPlay.gameObject).onClick = OnbtnQuickPlayButtonClicked;
		UIEventListener.Get(btnJoinGame.gameObject).onClick = OnbtnJoinGameButtonClicked;
		UIEventListener.Get(btnCreatGame.gameObject).onClick = OnbtnCreatGameButtonClicked;
	}

	void OnEnable(){
		if(! isInited){
			InitView();
		}
	}

	#region PSD UI Events

	/// <summary>
	/// Reads btnIconFrameClicked at click time, so a callback assigned after InitView still takes
	/// effect; the handlers below work the same way.
	/// </summary>
	void OnbtnIconFrameButtonClicked(GameObject button)
	{
		if(btnIconFrameClicked != null) btnIconFrameClicked(button);
	}

	void OnbtnBeanButtonClicked(GameObject button)
	{
		if(btnBeanClicked != null) btnBeanClicked(button);
	}

	void OnbtnvipButtonClicked(GameObject button)
	{
		if(btnvipClicked != null) btnvipClicked(button);
	}

	void OnbtnMoreButtonClicked(GameObject button)
	{
		if(btnMoreClicked != null) btnMoreClicked(button);
	}

	void OnbtnQuickPlayButtonClicked(GameObject button)
	{
		if(btnQuickPlayClicked != null) btnQuickPlayClicked(button);
	}

	void OnbtnJoinGameButtonClicked(GameObject button)
	{
		if(btnJoinGameClicked != null) btnJoinGameClicked(button);
	}

	void OnbtnCreatGameButtonClicked(GameObject button)
	{
		if(btnCreatGameClicked != null) btnCreatGameClicked(button);
	}

	#endregion //end of PSD UI Events

}
