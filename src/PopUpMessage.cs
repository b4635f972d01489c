/*
 * Carries one notification for display: its type, its text and a list of per-filter results. The
 * header text is looked up in the application's resource manager under the application's current
 * culture, with the key chosen by the message type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TaskPoolTray
{
	public class PopUpMessage
	{
		private PopUpMessageType type;
		private string message;
		private List<FilterResult> filterResults;

		public PopUpMessageType Type
		{
			get { return type; }
			set { type = value; }
		}
		
		public string Message
		{
			get { return message; }
			set { message = value; }
		}
		
		public List<FilterResult> FilterResults
		{
			get { return filterResults; }
		}
		
		public PopUpMessage(PopUpMessageType type, string message,List<FilterResult> filterResults)
		{
			this.type = type;
			this.message = message;
			this.filterResults = filterResults;
		}
		/// <summary>
		/// Passes a new empty list, so FilterResults is never null for messages built with this
		/// constructor.
		/// </summary>
		public PopUpMessage(PopUpMessageType type, string message) : this(type,message,new List<FilterResult>())
		{
		}
		
		public static string GetMessageHeader(PopUpMessageType mType)
		{
			string strMessageHeader = "";
			System.Resources.ResourceManager rManager = TaskpoolApplicationContext.ResourceManger;
			System.Globalization.CultureInfo cInfo = TaskpoolApplicationContext.CurrentCulture;
			// Any type other than INFO, WARNING or ERROR matches no case, so the header stays an
			// empty string.
			switch (mType)
			{
				case PopUpMessageType.INFO:
					strMessageHeader = rManager.GetString("popup.newComments", cInfo);
					break;
				case PopUpMessageType.WARNING:
					strMessageHeader = rManager.GetString("popup.warning", cInfo);
					break;
				case PopUpMessageType.ERROR:
					strMessageHeader = rManager.GetString("popup.error", cInfo);
					break;
			}
			return strMessageHeader;
		}
		
		public override bool Equals(object obj)
		{
			// Two messages count as equal when their text and type match; their filter results are
			// not compared.
			if(obj != null
			   && (((PopUpMessage)obj).Message.Equals(this.message) && ((PopUpMessage)obj).Type == this.Type )
			   )
			{
				return true;
			}
			return false;
		}
	}
}
