namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm
    {
        /// <summary>
        /// Hides or shows the till, as FormEx.HideMe does for the other screens. The customer
        /// screen calls HideMe(false) to bring the till back when it passes a membership to it:
        /// the till is made the active screen, as a poke makes it (AppForms.PokeForm), which under
        /// Mono keeps it at its size in front of the customer screen.
        /// </summary>
        public void HideMe(bool hide)
        {
            this.Visible = !hide;
            if (!hide) Activate();
        }
    }
}
