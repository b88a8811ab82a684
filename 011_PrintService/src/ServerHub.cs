/*
 * SignalR hub method that relays a dictionary: a ReloadTableStatus of 30 sends it to every client,
 * a non-empty TDONHANGID sends it to all clients but the caller, and one message can do both.
 */
using Microsoft.AspNet.SignalR;
using System.Collections.Generic;

namespace PrintService
{
	public class ServerHub : Hub
	{
		public void loadStatus(Dictionary<string, object> dic)
		{
			int t = dic.ContainsKey("ReloadTableStatus") ? ElleTix.Utils.ConvertTo.Int(dic["ReloadTableStatus"]) : 0;

			if (t == 30)
			{
				Clients.All.loadStatus(dic);
			}

			var id = dic.ContainsKey("TDONHANGID") ? dic["TDONHANGID"].ToString() : string.Empty;

			if (id != null && id.Length > 0)
			{
				Clients.AllExcept(Context.ConnectionId).loadOrder(dic);
			}
		}
	}
}
