/*
 * On awake it registers a log callback that appends each error-level message to txtErr, separated
 * by blank lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class ErrMessage : MonoBehaviour
{
    public string message = string.Empty;
    public Text txtErr;
    private bool badSetup;
    private void Awake()
    {
        Application.RegisterLogCallback(this.OnLog);
    }
    private void OnLog(string message, string stacktrace, LogType type)
    {
        if (type == LogType.Error)
        {
            this.txtErr.text += "ERROR:" + message + "\r\n\r\n";
        }
    }
}
