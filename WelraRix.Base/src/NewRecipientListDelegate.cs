/*
 * Void callback with a sender and plain EventArgs for recipient-list notifications.
 */
using System;

namespace WelraRix.Base
{
    public delegate void NewRecipientListDelegate(object sender, EventArgs e);
}
