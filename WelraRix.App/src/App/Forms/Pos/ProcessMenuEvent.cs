/*
 * Declares the callback a SaleButtonPanel raises with the chosen PosMenu item.
 */
#region

using WelraRix.Server.Database;

#endregion

namespace WelraRix.App.Forms.Pos
{
    public delegate void ProcessMenuEvent( SaleButtonPanel sender, PosMenu item );
}
