namespace WelraRix.GateController.GUI
{
    /// <summary> The screens that SetDisplay shows, each with its picture and caption colour. </summary>
    public enum eDisplayImage
    {
        Scan,
        Proceed,
        TimeError,
        AppError,
        SeeOffice
    }
}
