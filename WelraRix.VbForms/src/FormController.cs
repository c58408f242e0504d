/*
 * Satisfies IFormController and IDisposable without behaviour: each member, including Dispose,
 * throws NotImplementedException, so any call through this class fails at run time.
 */
using WelraRix.Components.GUI;
using WelraRix.Components.Interfaces;
using System;

namespace WelraRix.VbForms
{
    public class FormController : IFormController, IDisposable
    {
        /// <summary>
        /// Throws rather than doing nothing, so a using block around an instance throws on leaving
        /// it.
        /// </summary>
        public void Dispose()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The IFormController members are implemented explicitly, so they are reachable only
        /// through a reference typed as that interface.
        /// </summary>
        void IFormController.AddListener(FormEx pSender, string pKey)
        {
            throw new NotImplementedException();
        }

        object IFormController.Execute(FormEx pSender, string pTargetForm, string pParamData, object pData)
        {
            throw new NotImplementedException();
        }

        void IFormController.MoveToMonitor(string screenKey, bool moveToOther)
        {
            throw new NotImplementedException();
        }

        void IFormController.NotifyListener(FormEx pSender, string pKey, object pData)
        {
            throw new NotImplementedException();
        }

        string IFormController.ShowForm(FormEx pSender, string pNewForm, bool showAsMDIChild)
        {
            throw new NotImplementedException();
        }

        public Controller PublicInterface()
        {
            throw new NotImplementedException();
        }
    }
}
