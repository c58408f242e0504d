/*
 * Tracks timed usage entries for the running app and routes messages between the forms hosted by
 * one main form. App_Forms keeps that main form and a list of AppUsageItem records, and each
 * record samples the process's memory when it is built. PokeForm and PokeFormAsync look up a
 * target form by its eNxForms value, optionally open it through the main form and search again,
 * then hand it data through Poke or PokeAsync. DistributeFormDataChanged broadcasts a change to
 * every FormEx the main form lists. Dispose disposes the main form and clears the reference, so
 * the form methods need to be called before it.
 */
using WelraRix.App.Exceptions;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.GUI;
using WelraRix.DTO.Public;
using WelraRix.VB.Comms;
using DevExpress.Utils.Gesture;
using WelraRix.App.Helpers;
using WelraRix.Definitions;
using WelraRix.Eftpos;
using Newtonsoft.Json;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.SymbolStore;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms
{
    /// <summary>
    /// One timing record. MemoryUsed is read from GetMemoryUsedByApp in the constructor, which runs
    /// before an object initializer sets Area, Component and Seconds.
    /// </summary>
    public class AppUsageItem
    {
        public AppUsageItem() {
          MemoryUsed = EnvironmentHelper.GetMemoryUsedByApp();    
        }

        public String Area { get; set; }
        public String Component { get; set; }
        public decimal Seconds { get; set; }
        public int MemoryUsed { get; set; }
    }

    /// <summary>
    /// ActionResults starts as an empty list, so readers need not check it for null.
    /// </summary>
    public class FormDataChange
    {
        public FormDataChange()
        {
            ActionResults = new List<FormEx>();
        }

        public object Data { get; set; }
        public List<FormEx> ActionResults { get; set; }
    }

    class GenericTreeNode
    {
        public string ID { get; set; }
        public string ParentID{ get; set; }
        public string Caption{ get; set; }
        public Object Tag{ get; set; }
    }


    public class App_Forms
    {
        public App_Forms(Shell.MainForm form) 
        {
            MdiParent = form;
            ResetAppUsage();
        }
        public Shell.MainForm MdiParent
        {
            get;
            private set;
        }
        /// <summary>
        /// ResetAppUsage replaces this list rather than clearing it, so a reference taken earlier
        /// keeps the old entries.
        /// </summary>
        public List<AppUsageItem> AppUsage
        {
            get;
            private set;
        }


        public void RecordAppUsage(string area, string component, Stopwatch stopWatch)
        {


            // decimal.Divide keeps the fraction, so 1250 elapsed milliseconds give 1.25 seconds.
            // The stopwatch is only read, so a running one yields its current elapsed time.
            var seconds = decimal.Divide(stopWatch.ElapsedMilliseconds, 1000);

            RecordAppUsage(area, component, seconds);


        }

        public void RecordAppUsage(string area, string component, decimal seconds)
        {
            AppUsage.Add(new AppUsageItem()
            {
                Area = area,
                Component = component,
                Seconds = seconds
            });
        }

        public void ResetAppUsage()
        {
            AppUsage = new List<AppUsageItem>();
        }

        /// <summary>
        /// After this runs, MdiParent is null, and PokeForm, PokeFormAsync and
        /// DistributeFormDataChanged dereference it.
        /// </summary>
        public void Dispose()
        {
            if (MdiParent != null)
            {
                MdiParent.Dispose();
            }
            MdiParent = null;

            
            Program.LogAppState("App_Forms - Dispose");
        }

        public void ShowWarningForm(string caption, string warning)
        {
            using (var form = new CommunicationWarningForm())
            {
                form.ShowWarning(caption, warning);
            }
        }

        /// <summary>
        /// Returns true when a form for targetFormE is found or opened, whether or not it was
        /// poked. It searches FormExList by the enum's integer value first, then NxFormList by the
        /// enum itself.
        /// </summary>
        public bool PokeForm(Form sender, eNxForms targetFormE, object pokeData, object result, bool openIfRequired, bool toForeGround = false) {
          //Lets see if the form is already open
            Form openForm = MdiParent.FormExList().Where(p => p.NxFormEnum == (int)targetFormE).FirstOrDefault();

            //Not found so lets look for it among the other open forms
            if (openForm == null)
            {
              openForm = MdiParent.NxFormList().Where(p => p.NxFormEnum == targetFormE).FirstOrDefault();
            }

            //Still not found so we need to open it.
            if (openForm == null && openIfRequired)
            {
                //Lets open the form. TargetForm will be in the format xxx.yyy
                var targetform = String.Format("{0}.{1}", "welrarix", targetFormE.ToString());
                // The name is "welrarix." followed by the enum member's name. ShowForm's result is
                // not used, so the form is located by searching the lists again.
                MdiParent.ShowForm(sender, targetform, true);

                //it may been added and it needs to be found again and not added again.
                openForm = MdiParent.FormExList().Where(p => p.NxFormEnum == (int)targetFormE).FirstOrDefault();

                if (openForm == null)
                {
                    var allForms = MdiParent.NxFormList();
                    openForm = allForms.Where(p => p.NxFormEnum == targetFormE).FirstOrDefault();
                  if (openForm == null)
                  {
                    // This is the last fallback: a member named A_B gives the screen key
                    // "WelraRix.A:B", which is compared through _Same with true as its second
                    // argument.
                    var screenKey = string.Format("WelraRix.{0}", targetFormE).Replace("_", ":");
                    openForm = allForms.Where(p => p.ScreenKey._Same(screenKey, true)).FirstOrDefault();
                  }
                }
            }

            // FormEx is tested before Shell.NxForm. A form matching neither is not poked but still
            // counts as found.
            if (openForm is FormEx)
            {
                ((FormEx)openForm).Poke(sender, pokeData, result);
            }
            else if (openForm is Shell.NxForm)
            {
                ((Shell.NxForm)openForm).Poke(sender, pokeData, result);
            }

            // The form is activated only when the caller asked to open it or to bring it forward.
            // With two bools, | gives the same result as ||.
            if (openForm != null && (openIfRequired | toForeGround))
            {
                openForm.Activate();
            }

            return (openForm != null);
        }

        /// <summary>
        /// Unlike PokeForm, this searches only NxFormList and has no screen-key fallback. It awaits
        /// PokeAsync before using BringToFront instead of Activate.
        /// </summary>
        public async Task<bool> PokeFormAsync(Form sender, eNxForms targetFormE, object pokeData, object result, bool openIfRequired, bool toForeGround = false) {
          //Lets see if the form is already open
            var openForm = MdiParent.NxFormList().Where(p => p.NxFormEnum == targetFormE).FirstOrDefault();

          //Not found so we need to open it.
          if (openForm == null && openIfRequired)
          {
            //Lets open the form. TargetForm will be in the format xxx.yyy
            var targetform = String.Format("{0}.{1}", "welrarix", targetFormE.ToString());
            MdiParent.ShowForm(sender, targetform, true);

            //it may been added and it needs to be found again and not added again.
              openForm = MdiParent.NxFormList().Where(p => p.NxFormEnum == targetFormE).FirstOrDefault();
          }

          if (openForm != null)
          {
            await openForm.PokeAsync(sender, pokeData, result);

            if (openIfRequired | toForeGround)
            {
              openForm.BringToFront();
            }

            return true;
          }

          return false;
        }

        public void DistributeFormDataChanged(Form sender, object data, List<FormEx.ChangeResult> actionResults)
        {
            // The sender is notified too if it appears in FormExList, and it is passed through to
            // every call.
            foreach (var form in MdiParent.FormExList())
            {
                form.FormDataChanged(sender, data, actionResults);
            }
        }

        public void DistributeFormDataChanged(FormEx sender, object data)
        {
            DistributeFormDataChanged(sender, data, new List<FormEx.ChangeResult>());
        }
    }
}
