/*
 * Declares the handler signature used to validate InputBox input through InputBoxValidatingArgs.
 */
using System.Windows.Forms;

namespace WelraRix.Components.GUI
{
	public delegate void InputBoxValidatingHandler(object sender,InputBoxValidatingArgs e);
}
