#nullable disable

namespace WelraRix.Server.Database.BusinessObjects;

/// <summary>
/// Returned typed lists ('prefixed categories' ie air/accom/generic)
/// </summary>
public partial class ActivityBO
{
}
