/*
 * Binds a numeric keypad screen built from a layered PSD prefab. On its first enable it finds six
 * digit display slots, ten digit buttons, clear, paste, back and OK buttons and a text frame under
 * this object. It then routes each button's click to a public Action field of the same name. An
 * owner assigns those Action fields to react, since the view stores no entered digits and writes
 * nothing to the display slots. Any Action field left null makes its button do nothing.
 */
using UnityEngine;
using System;

public class JoinGameView : MonoBehaviour {

	/// <summary>
	/// Set at the start of InitView, so OnEnable runs the lookups and click wiring only on the
	/// first enable; later disable and enable cycles reuse the fields already found.
	/// </summary>
	bool isInited = false;

	/// <summary>
	/// Callbacks an owner assigns, one per button, each receiving the clicked button's GameObject
	/// from the matching OnbtnXButtonClicked handler below.
	/// </summary>
	public Action<GameObject> btnNumber1Clicked;
	public Action<GameObject> btnNumber2Clicked;
	public Action<GameObject> btnNumber3Clicked;
	public Action<GameObject> btnNumber4Clicked;
	public Action<GameObject> btnNumber5Clicked;
	public Action<GameObject> btnNumber6Clicked;
	public Action<GameObject> btnNumber7Clicked;
	public Action<GameObject> btnNumber8Clicked;
	public Action<GameObject> btnNumber9Clicked;
	public Action<GameObject> btnClearClicked;
	public Action<GameObject> btnNumber0Clicked;
	public Action<GameObject> btnPasteClicked;
	public Action<GameObject> btnBackClicked;
	public Action<GameObject> btnOkClicked;

	/// <summary>
	/// Public, so these can be set in the Inspector, but InitView overwrites every one of them with
	/// what FindDeepChild returns on the first enable.
	/// </summary>
	public PsdLayerSpriteFont input6;
	public PsdLayerSpriteFont input5;
	public PsdLayerSpriteFont input4;
	public PsdLayerSpriteFont input3;
	public PsdLayerSpriteFont input2;
	public PsdLayerSpriteFont input1;
	public UIButton btnNumber1;
	public UIButton btnNumber2;
	public UIButton btnNumber3;
	public UIButton btnNumber4;
	public UIButton btnNumber5;
	public UIButton btnNumber6;
	public UIButton btnNumber7;
	public UIButton btnNumber8;
	public UIButton btnNumber9;
	public UIButton btnClear;
	public UIButton btnNumber0;
	public UIButton btnPaste;
	public UITexture textFrame;
	public UIButton btnBack;
	public UIButton btnOk;

	/// <summary>
	/// Lookups run before the click wiring because each onClick line dereferences a found button.
	/// Every path is relative to this object and starts at JoinGame.psd/content, with the keypad
	/// buttons under its numberGroup child.
	/// </summary>
	void InitView()
	{
		isInited = true;    
		input6 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject,"JoinGame.psd/content/input6");
		input5 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject,"JoinGame.psd/content/input5");
		input4 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject,"JoinGame.psd/content/input4");
		input3 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject,"JoinGame.psd/content/input3");
		input2 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject,"JoinGame.psd/content/input2");
		input1 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject,"JoinGame.psd/content/input1");
		btnNumber1 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber1");
		btnNumber2 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber2");
		btnNumber3 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber3");
		btnNumber4 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber4");
		btnNumber5 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber5");
		btnNumber6 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber6");
		btnNumber7 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber7");
		btnNumber8 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber8");
		btnNumber9 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber9");
		btnClear = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnClear");
		btnNumber0 = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnNumber0");
		btnPaste = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/numberGroup/btnPaste");
		textFrame = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(this.gameObject,"JoinGame.psd/content/textFrame");
		btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/btnBack");
		btnOk = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject,"JoinGame.psd/content/btnOk");

		// Assigning onClick with = replaces any handler already on that object's listener instead
		// of adding one. Each handler reads its Action field at click time, so an owner may assign
		// or swap callbacks any time after this runs.
		UIEventListener.Get(btnNumber1.gameObject).onClick = OnbtnNumber1ButtonClicked;
		UIEventListener.Get(btnNumber2.gameObject).onClick = OnbtnNumber2ButtonClicked;
		UIEventListener.Get(btnNumber3.gameObject).onClick = OnbtnNumber3ButtonClicked;
		UIEventListener.Get(btnNumber4.gameObject).onClick = OnbtnNumber4ButtonClicked;
		UIEventListener.Get(btnNumber5.gameObject).onClick = OnbtnNumber5ButtonClicked;
		UIEventListener.Get(btnNumber6.gameObject).onClick = OnbtnNumber6ButtonClicked;
		UIEventListener.Get(btnNumber7.gameObject).onClick = OnbtnNumber7ButtonClicked;
		UIEventListener.Get(btnNumber8.gameObject).onClick = OnbtnNumber8ButtonClicked;
		UIEventListener.Get(btnNumber9.gameObject).onClick = OnbtnNumber9ButtonClicked;
		UIEventListener.Get(btnClear.gameObject).onClick = OnbtnClearButtonClicked;
		UIEventListener.Get(btnNumber0.gameObject).onClick = OnbtnNumber0ButtonClicked;
		UIEventListener.Get(btnPaste.gameObject).onClick = OnbtnPasteButtonClicked;
		UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
		UIEventListener.Get(btnOk.gameObject).onClick = OnbtnOkButtonClicked;
	}

	/// <summary>
	/// Unity calls OnEnable each time the component becomes enabled and active, including right
	/// after AddComponent on an active object; the isInited check limits setup to the first of
	/// those calls.
	/// </summary>
	void OnEnable(){
		if(! isInited){
			InitView();
		}
	}

	#region PSD UI Events

	/// <summary>
	/// Null-checked forward: with no callback assigned, pressing digit 1 does nothing. Every
	/// handler below follows the same pattern for its own button.
	/// </summary>
	void OnbtnNumber1ButtonClicked(GameObject button)
	{
		if(btnNumber1Clicked != null) btnNumber1Clicked(button);
	}

	void OnbtnNumber2ButtonClicked(GameObject button)
	{
		if(btnNumber2Clicked != null) btnNumber2Clicked(button);
	}

	void OnbtnNumber3ButtonClicked(GameObject button)
	{
		if(btnNumber3Clicked != null) btnNumber3Clicked(button);
	}

	void OnbtnNumber4ButtonClicked(GameObject button)
	{
		if(btnNumber4Clicked != null) btnNumber4Clicked(button);
	}

	void OnbtnNumber5ButtonClicked(GameObject button)
	{
		if(btnNumber5Clicked != null) btnNumber5Clicked(button);
	}

	void OnbtnNumber6ButtonClicked(GameObject button)
	{
		if(btnNumber6Clicked != null) btnNumber6Clicked(button);
	}

	void OnbtnNumber7ButtonClicked(GameObject button)
	{
		if(btnNumber7Clicked != null) btnNumber7Clicked(button);
	}

	void OnbtnNumber8ButtonClicked(GameObject button)
	{
		if(btnNumber8Clicked != null) btnNumber8Clicked(button);
	}

	void OnbtnNumber9ButtonClicked(GameObject button)
	{
		if(btnNumber9Clicked != null) btnNumber9Clicked(button);
	}

	/// <summary>
	/// Clear, paste, back and OK are forwarded exactly like the digits; the view gives them no
	/// behaviour of its own.
	/// </summary>
	void OnbtnClearButtonClicked(GameObject button)
	{
		if(btnClearClicked != null) btnClearClicked(button);
	}

	void OnbtnNumber0ButtonClicked(GameObject button)
	{
		if(btnNumber0Clicked != null) btnNumber0Clicked(button);
	}

	void OnbtnPasteButtonClicked(GameObject button)
	{
		if(btnPasteClicked != null) btnPasteClicked(button);
	}

	void OnbtnBackButtonClicked(GameObject button)
	{
		if(btnBackClicked != null) btnBackClicked(button);
	}

	void OnbtnOkButtonClicked(GameObject button)
	{
		if(btnOkClicked != null) btnOkClicked(button);
	}

	#endregion //end of PSD UI Events

}
