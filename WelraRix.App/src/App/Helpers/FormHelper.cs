/*
 * Finds the focused control on a form by following each container's ActiveControl down to the
 * innermost control, returning null when nothing is active.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace WelraRix.App.Helpers
{
  public class FormHelper
  {
    /// <summary>
    /// Finds the currently focused control on a given form
    /// </summary>
    public static Control FocusedControl(Form form)
    {
      Control returnValue = null;

      var containerControl = (IContainerControl)form;
      while (containerControl != null)
      {
        returnValue = containerControl.ActiveControl;
        containerControl = returnValue as IContainerControl;
      }
      // A DevExpress masked editor reports its inner TextBoxMaskBox as focused, so the editor that
      // owns it is returned instead.
      if (returnValue is TextBoxMaskBox)
      {        
        returnValue = returnValue.Parent;
      }

      return returnValue;

    }

  }
}
