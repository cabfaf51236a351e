/*
 * Binds the invite-share dialog: on first enable it finds three buttons by fixed child paths under
 * InvitShareDailog.psd/content and forwards each click, with the clicked object, to an optional
 * public callback that the owning window assigns.
 */
using System;
using UnityEngine;

public class InvitShareDailogView : MonoBehaviour
{
	private bool isInited;
	public Action<GameObject> btnPyqClicked;
	public Action<GameObject> btnWechatClicked;
	public Action<GameObject> btnConfirmClicked;
	public UIButton btnPyq;
	public UIButton btnWechat;
	public UIButton btnConfirm;
	
	public void InitView ()
	{
		// Set before the lookups so later enables skip them, including when a lookup throws.
		this.isInited = true;
		this.btnPyq = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitShareDailog.psd/content/btnPyq", true);
		this.btnWechat = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitShareDailog.psd/content/btnWechat", true);
		this.btnConfirm = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitShareDailog.psd/content/btnConfirm", true);
		// Assigning onClick replaces any handler already on the button.
		UIEventListener.Get(this.btnPyq.gameObject).onClick = this.OnbtnPyqButtonClicked;
		UIEventListener.Get(this.btnWechat.gameObject).onClick = this.OnbtnWechatButtonClicked;
		UIEventListener.Get(this.btnConfirm.gameObject).onClick = this.OnbtnConfirmButtonClicked;
	}
	
	private void OnEnable ()
	{
		if (!this.isInited) {
			this.InitView ();
		}
	}
	
	private void OnbtnPyqButtonClicked (GameObject button)
	{
		// Without a callback the click is ignored.
		if (this.btnPyqClicked != null) {
			this.btnPyqClicked(button);
		}
	}

	private void OnbtnWechatButtonClicked (GameObject button)
	{
		if (this.btnWechatClicked != null) {
			this.btnWechatClicked(button);
		}
	}

	private void OnbtnConfirmButtonClicked (GameObject button)
	{
		if (this.btnConfirmClicked != null) {
			this.btnConfirmClicked(button);
		}
	}
}
