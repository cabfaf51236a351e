/*
 * On awake, points a PrefabCreator child named PSD at the MainBGContent.psd prefab. Once that
 * prefab is created, it attaches MainBGContentView and routes the setting, score, rule and message
 * buttons to open their windows through UICenterMasterManager. It also wires an invite button to
 * the invite share window and shows the app version.
 */
using UnityEngine;
using TinyFrameWork;

namespace TinyFrameWork
{
	public class MainBGContentWindow : UIBaseWindow
	{
		private PrefabCreator psdUI;

	    private MainBGContentView psdView;
		
		#region override from UIBaseWindow

	    protected override void SetWindowId()
	    {
	        ID = WindowID.WindowID_PPocket_MainBGContent;
	    }
	    public override void InitWindowOnAwake()
	    {
	        base.InitWindowOnAwake();

	        InitWindowCoreData();

	        // Everything that needs the created prefab waits in OnPSDUICreated, which runs only
	        // when the PrefabCreator invokes OnPrefabCreated.
	        psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD");
	        psdUI.PrefabPath = "UI/PSD/MainBGContent.psd";
	        psdUI.OnPrefabCreated = OnPSDUICreated;
		}

	    private void OnPSDUICreated()
	    {
            // Added to the PrefabCreator's object, so the view's MainBGContent.psd paths resolve
            // under it; on an active object AddComponent runs the view's OnEnable and InitView
            // immediately.
            psdView = psdUI.gameObject.AddComponent<MainBGContentView>();
            psdView.btnSettingClicked = (obj) =>
            {
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_GameSetting);
            };
            psdView.btnScoreClicked = (obj) => {
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_ScoreHistory);
			};
            psdView.btnRuleClicked = (obj) => {
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_Rule);
			};
            psdView.btnMessageClicked = (obj) => {
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_Message);
			};

			// btnInvit and txtVersion are searched from the window's own object, not from the
			// prefab's object.
			UIButton btnInvit = GameUtility.FindDeepChild<UIButton>(gameObject, "btnInvit");
			UIEventListener.Get(btnInvit.gameObject).onClick = OnbtnInvitButtonClicked;

			//VERSION
			UILabel txtVersion = GameUtility.FindDeepChild<UILabel>(gameObject, "txtVersion");
			// For example, an Application.version of 1.3.0 shows as v1.3.0.
			txtVersion.text = "v" + Application.version;
			

	    }

		void OnbtnInvitButtonClicked(GameObject button)
		{
			UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_InvitShareDailog);
		}

	    public override void ShowWindow(BaseWindowContextData contextData)
	    {
	        base.ShowWindow(contextData);
        }

        #endregion //end of override from UIBaseWindow

       
	}

}
