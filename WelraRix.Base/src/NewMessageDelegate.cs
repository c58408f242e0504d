/*
 * Void callback with a sender and plain EventArgs for new-message notifications.
 */
using System;

namespace WelraRix.Base
{
	public delegate void NewMessageDelegate(object sender, EventArgs e);
}
