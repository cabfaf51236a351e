/*
 * Binds the invite-code entry dialog from a layered prefab: on first enable it finds the cancel,
 * confirm, paste and clear buttons, ten digit buttons, six digit labels and a frame texture by
 * fixed child paths, and routes each button's click to its own public callback. The view keeps no
 * input state; the owning window fills and clears the labels and decides what each click does.
 * Every handler passes the clicked button's GameObject through unchanged, which lets one window
 * method serve all ten digit buttons by reading that object's name.
 */
using System;
using UnityEngine;

public class InvitCodeDailogView : MonoBehaviour
{
	private bool isInited;
	/// <summary>
	/// Each callback is optional and replaced by plain assignment; a null callback silently drops
	/// its click.
	/// </summary>
	public Action<GameObject> btnCancelClicked;
	public Action<GameObject> btnConfirmClicked;
	public Action<GameObject> btnPasteClicked;
	public Action<GameObject> btnClearClicked;
	public Action<GameObject> btnNumber0Clicked;
	public Action<GameObject> btnNumber9Clicked;
	public Action<GameObject> btnNumber8Clicked;
	public Action<GameObject> btnNumber7Clicked;
	public Action<GameObject> btnNumber6Clicked;
	public Action<GameObject> btnNumber5Clicked;
	public Action<GameObject> btnNumber4Clicked;
	public Action<GameObject> btnNumber3Clicked;
	public Action<GameObject> btnNumber2Clicked;
	public Action<GameObject> btnNumber1Clicked;
	public UIButton btnCancel;
	public UIButton btnConfirm;
	/// <summary>
	/// Filled once by InitView; the window reads input1 through input6 in that order as the six
	/// positions of the code.
	/// </summary>
	public PsdLayerSpriteFont input6;
	public PsdLayerSpriteFont input5;
	public PsdLayerSpriteFont input4;
	public PsdLayerSpriteFont input3;
	public PsdLayerSpriteFont input2;
	public PsdLayerSpriteFont input1;
	public UIButton btnPaste;
	public UIButton btnClear;
	public UIButton btnNumber0;
	public UIButton btnNumber9;
	public UIButton btnNumber8;
	public UIButton btnNumber7;
	public UIButton btnNumber6;
	public UIButton btnNumber5;
	public UIButton btnNumber4;
	public UIButton btnNumber3;
	public UIButton btnNumber2;
	public UIButton btnNumber1;
	/// <summary>
	/// Looked up with the other parts; nothing in this class changes it.
	/// </summary>
	public UITexture textFrame;
	
	public void InitView ()
	{
		// Flagged first so OnEnable will not rerun the lookups; if a lookup throws, the flag stays
		// set and later enables do not retry.
		this.isInited = true;
		this.btnCancel = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/btnCancel", true);
		this.btnConfirm = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/btnConfirm", true);
		// Lookups use fixed paths under InvitCodeDailog.psd/content, so renaming or moving a layer
		// in the prefab means changing the matching path here.
		this.input6 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(base.gameObject, "InvitCodeDailog.psd/content/input6", true);
		this.input5 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(base.gameObject, "InvitCodeDailog.psd/content/input5", true);
		this.input4 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(base.gameObject, "InvitCodeDailog.psd/content/input4", true);
		this.input3 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(base.gameObject, "InvitCodeDailog.psd/content/input3", true);
		this.input2 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(base.gameObject, "InvitCodeDailog.psd/content/input2", true);
		this.input1 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(base.gameObject, "InvitCodeDailog.psd/content/input1", true);
		this.btnPaste = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnPaste", true);
		this.btnClear = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnClear", true);
		// Digit buttons sit under numberGroup; their object names end in the digit, which the
		// window later cuts out of the name at index 9.
		this.btnNumber0 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber0", true);
		this.btnNumber9 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber9", true);
		this.btnNumber8 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber8", true);
		this.btnNumber7 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber7", true);
		this.btnNumber6 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber6", true);
		this.btnNumber5 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber5", true);
		this.btnNumber4 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber4", true);
		this.btnNumber3 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber3", true);
		this.btnNumber2 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber2", true);
		this.btnNumber1 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(base.gameObject, "InvitCodeDailog.psd/content/numberGroup/btnNumber1", true);
		this.textFrame = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(base.gameObject, "InvitCodeDailog.psd/content/textFrame", true);
		// onClick is assigned, not added, so each button carries exactly this one handler from the
		// view, replacing any earlier one.
		UIEventListener.Get(this.btnCancel.gameObject).onClick = this.OnbtnCancelButtonClicked;
		UIEventListener.Get(this.btnConfirm.gameObject).onClick = this.OnbtnConfirmButtonClicked;
		UIEventListener.Get(this.btnPaste.gameObject).onClick = this.OnbtnPasteButtonClicked;
		UIEventListener.Get(this.btnClear.gameObject).onClick = this.OnbtnClearButtonClicked;
		// Every digit button gets its own forwarding method even though the window hands all ten
		// the same callback; the clicked object, not the method, identifies the digit.
		UIEventListener.Get(this.btnNumber0.gameObject).onClick = this.OnbtnNumber0ButtonClicked;
		UIEventListener.Get(this.btnNumber9.gameObject).onClick = this.OnbtnNumber9ButtonClicked;
		UIEventListener.Get(this.btnNumber8.gameObject).onClick = this.OnbtnNumber8ButtonClicked;
		UIEventListener.Get(this.btnNumber7.gameObject).onClick = this.OnbtnNumber7ButtonClicked;
		UIEventListener.Get(this.btnNumber6.gameObject).onClick = this.OnbtnNumber6ButtonClicked;
		UIEventListener.Get(this.btnNumber5.gameObject).onClick = this.OnbtnNumber5ButtonClicked;
		UIEventListener.Get(this.btnNumber4.gameObject).onClick = this.OnbtnNumber4ButtonClicked;
		UIEventListener.Get(this.btnNumber3.gameObject).onClick = this.OnbtnNumber3ButtonClicked;
		UIEventListener.Get(this.btnNumber2.gameObject).onClick = this.OnbtnNumber2ButtonClicked;
		UIEventListener.Get(this.btnNumber1.gameObject).onClick = this.OnbtnNumber1ButtonClicked;
	}
	
	/// <summary>
	/// Unity calls OnEnable during AddComponent when the GameObject is active, so the fields are
	/// populated by the time AddComponent returns; on an inactive object they stay null until it is
	/// first enabled.
	/// </summary>
	private void OnEnable ()
	{
		if (!this.isInited) {
			this.InitView ();
		}
	}
	
	/// <summary>
	/// Forwards the clicked button object only when a callback has been assigned.
	/// </summary>
	private void OnbtnCancelButtonClicked (GameObject button)
	{
		if (this.btnCancelClicked != null) {
			this.btnCancelClicked(button);
		}
	}

	/// <summary>
	/// Confirm carries no input; the window gathers the digits from the labels itself.
	/// </summary>
	private void OnbtnConfirmButtonClicked (GameObject button)
	{
		if (this.btnConfirmClicked != null) {
			this.btnConfirmClicked(button);
		}
	}

	private void OnbtnPasteButtonClicked (GameObject button)
	{
		if (this.btnPasteClicked != null) {
			this.btnPasteClicked(button);
		}
	}

	private void OnbtnClearButtonClicked (GameObject button)
	{
		if (this.btnClearClicked != null) {
			this.btnClearClicked(button);
		}
	}

	/// <summary>
	/// The digit handlers all follow this pattern, each tied to one button; keep the callback field
	/// and its binding in InitView in step when adding or renaming a key.
	/// </summary>
	private void OnbtnNumber0ButtonClicked (GameObject button)
	{
		if (this.btnNumber0Clicked != null) {
			this.btnNumber0Clicked(button);
		}
	}

	private void OnbtnNumber9ButtonClicked (GameObject button)
	{
		if (this.btnNumber9Clicked != null) {
			this.btnNumber9Clicked(button);
		}
	}

	private void OnbtnNumber8ButtonClicked (GameObject button)
	{
		if (this.btnNumber8Clicked != null) {
			this.btnNumber8Clicked(button);
		}
	}

	private void OnbtnNumber7ButtonClicked (GameObject button)
	{
		if (this.btnNumber7Clicked != null) {
			this.btnNumber7Clicked(button);
		}
	}

	private void OnbtnNumber6ButtonClicked (GameObject button)
	{
		if (this.btnNumber6Clicked != null) {
			this.btnNumber6Clicked(button);
		}
	}

	private void OnbtnNumber5ButtonClicked (GameObject button)
	{
		if (this.btnNumber5Clicked != null) {
			this.btnNumber5Clicked(button);
		}
	}

	private void OnbtnNumber4ButtonClicked (GameObject button)
	{
		if (this.btnNumber4Clicked != null) {
			this.btnNumber4Clicked(button);
		}
	}

	private void OnbtnNumber3ButtonClicked (GameObject button)
	{
		if (this.btnNumber3Clicked != null) {
			this.btnNumber3Clicked(button);
		}
	}

	private void OnbtnNumber2ButtonClicked (GameObject button)
	{
		if (this.btnNumber2Clicked != null) {
			this.btnNumber2Clicked(button);
		}
	}

	private void OnbtnNumber1ButtonClicked (GameObject button)
	{
		if (this.btnNumber1Clicked != null) {
			this.btnNumber1Clicked(button);
		}
	}
}
