using UnityEngine;
using UnityEngine.UI;

public class ErrMessage : MonoBehaviour
{
    public string message = string.Empty;
    public Text txtErr;
    private bool badSetup;
    private void Awake()
    {
        Application.RegisterLogCallback(new Application.LogCallback(this.OnLog));
    }
    private void OnLog(string message, string stacktrace, LogType type)
    {
        if (type == LogType.Error)
        {
            Text text = this.txtErr;
            text.text = text.text + "ERROR:" + message + "\r\n\r\n";
        }
    }
}
