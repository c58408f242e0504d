partial class AjaxLocationEditTemplateView
{
#pragma warning disable CS0109
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
private void InitializeComponent()
{
    components = new System.ComponentModel.Container();
}

    #endregion
}
