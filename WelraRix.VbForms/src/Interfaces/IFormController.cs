using WelraRix.Components.GUI;

namespace WelraRix.Components.Interfaces
{
    /// <summary>
    /// Opens and joins the client's screens for the VB forms bridge (FormController). It lives with
    /// 014 rather than with the other interfaces in 010, because its members take FormEx, a type of
    /// the client.
    /// </summary>
    public interface IFormController
    {
        string ShowForm(FormEx pSender, string pNewForm, bool showAsMDIChild);

        object Execute(FormEx pSender, string pTargetForm, string pParamData, object pData);

        void AddListener(FormEx pSender, string pKey);

        void NotifyListener(FormEx pSender, string pKey, object pData);

        void MoveToMonitor(string screenKey, bool moveToOther);
    }
}
