/*
 * Shows the license panel. On awake it points its PrefabCreator at the license prefab, and once
 * that prefab is created it attaches a UILicensePanelView whose close button hides this window by
 * its ID.
 */
using UnityEngine;


namespace TinyFrameWork
{
    public class UILicensePanelWindow : UIBaseWindow
    {

        private PrefabCreator psdUI;
        private UILicensePanelView psdView;
        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_UILicensePanel;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD", true);

            // Unlike the other windows here, this prefab path has no .psd suffix.
            psdUI.PrefabPath = "UI/PSD/UILicensePanel";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<UILicensePanelView>();
            psdView.btnCloseClicked = (GameObject obj) =>
            {
                UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_UILicensePanel);
            };

        }
    }
}
