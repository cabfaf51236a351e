/*
 * Shows the game rules. Once the Rule.psd layout prefab is created, it hides the view's message
 * sprites, makes the back button hide the window, and fills the txtRuleContent label with the text
 * of the rules TextAsset loaded from Resources.
 */
using Core.Src.Manager;
using UnityEngine;

namespace TinyFrameWork
{
    public class RuleWindow : UIBaseWindow
    {
        private PrefabCreator psdUI = null;
        private RuleView psdView = null;

        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_Rule;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            psdUI.PrefabPath = "UI/PSD/Rule.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        protected override void InitWindowCoreData()
        {
            base.InitWindowCoreData();
            windowData.showMode = UIWindowShowMode.DoNothing;
            windowData.colliderMode = UIWindowColliderMode.WithBg;
        }

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<RuleView>();

            psdView.btnBackClicked = ((GameObject obj) =>
                                          {
                                              UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_Rule);
                                          });

            psdView.spMSG.gameObject.SetActive(false);
            psdView.spMsgTitle.gameObject.SetActive(false);

            UILabel ruleText = GameUtility.FindDeepChild<UILabel>(this.gameObject, "txtRuleContent");
            // The label is filled once, at prefab creation, not on each show; the rules asset has
            // to exist in a Resources folder.
            ruleText.text = (Resources.Load("rules") as TextAsset).text;
        }
    }
}
