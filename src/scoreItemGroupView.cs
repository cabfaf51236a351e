/*
 * Holds the labels of one match-history row: the time, the room number, three player names and
 * three points, plus a sprite-font field for the row's index. The first OnEnable looks each one up
 * by child name, and ScoreHistoryWindow then fills them and sets recordNumber.
 */
using UnityEngine;

/** 该类自动生成，命名希望大家按照驼峰命名法，虽然现在已经不用驼峰命名了，尽量不要修改这个文件，以便于维护
 *  File is automatically generated, hoping that you should use CamelCase. Although it is not CamelCase, please do not modify this file for the sake of maintenance.
 */
public class scoreItemGroupView : MonoBehaviour {
	#region PSD Data
	private bool isInited = false;

	
	public UILabel txtPoint2;

	
	public UILabel txtPoint1;

	
	public UILabel txtPoint3;

	
	public UILabel txtTime;

	
	public UILabel txtRoomNumber;

	
	public UILabel txtName3;

	
	public UILabel txtName2;

	
	public UILabel txtName1;

	
	/// <summary>
	/// ScoreHistoryWindow writes the row's index in the latest reply here, not a room number.
	/// </summary>
	public PsdLayerSpriteFont inputRoomNumber;

	#endregion
    /// <summary>
    /// Record ID from the history reply, starting empty; ScoreHistoryWindow compares it to find an
    /// existing row.
    /// </summary>
    public string recordNumber = string.Empty;
    public void InitView()
    {
        isInited = true;
        txtPoint2 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtPoint2", true);
		txtPoint1 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtPoint1", true);
		txtPoint3 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtPoint3", true);
		txtTime = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtTime", true);
		txtRoomNumber = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtRoomNumber", true);
		txtName3 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtName3", true);
		txtName2 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtName2", true);
		txtName1 = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtName1", true);
		inputRoomNumber = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "inputRoomNumber", true);

    }
    void OnEnable()
    {
      if (!isInited)
        InitView();
    }

}
