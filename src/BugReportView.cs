/*
 * Wires a bug-report button. A click asks TestConsole for a screenshot, then after 0.2 seconds
 * hides this view and opens the message panel. Submitting closes the panel, shows the view again
 * and uploads the typed text under the tag "Hand".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Consolation;

public class BugReportView : MonoBehaviour
{
    public UILabel txtVersion;
    public GameObject msgPanel;
    public UIInput inputMsg;

    public void ButtonClicked()
    {
        TestConsole.Instance.TakeBugReportScreenShot();

        StartCoroutine(WaitShowPanel());
    }

    IEnumerator WaitShowPanel()
    {
        yield return new WaitForSeconds(0.2f);
        this.gameObject.SetActive(false);
        msgPanel.SetActive(true);
    }

    public void UploadMsg()
    {
        msgPanel.SetActive(false);
        this.gameObject.SetActive(true);

        TestConsole.Instance.UploadLogMsg("Hand", inputMsg.value);
    }

    void Start()
    {
        txtVersion.text = "V" + Application.version;
    }
}
