using System;
using System.Xml.Serialization;

namespace TaskPoolTray
{
	/// <summary>
	/// Filter that is configured by program's user. 
	/// Contains info about the tasks that are matched by the filter
	/// </summary>
	[Serializable]
	public class Filter
	{
		/// <summary>
		/// Filter id. It comes from taskPOOL.
		/// </summary>
		public string id;
		/// <summary>
		/// Filter name, that in taskPOOL UI.
		/// </summary>
		public string name;
		/// <summary>
		/// Last view date of tasks matched by this filter.
		/// </summary>
		public DateTime lastViewDate;
		/// <summary>
		/// Is filter selected by the user to check for new posts
		/// </summary>
		public bool selected;
		/// <summary>
		/// Color that would be used from taskpoolNotifier windows logic
		/// </summary>
		public string poolColor;
		/// <summary>
		/// Color that would be used from taskpoolNotifier Tray Icon
		/// </summary>
		public string iconTextColor;
		/// <summary>
		/// Color that would be used from taskpoolNotifier Tray Icon
		/// </summary>
		public string iconBackgroundColor;

		/// <summary>
		/// Default constructor
		/// </summary>
		public Filter()
		{
			// Empty strings rather than null keep ToString and dictionary keys usable on a filter
			// built by the serializer.
			id = "";
			name = "";
			// Placeholder date until the user views the filter's tasks.
			lastViewDate = Utils.getDefaultDateTime();
			selected = false;
			poolColor = "";
			iconTextColor = "";
			iconBackgroundColor = "";
		}
		
		/// <summary>
		/// Colours start empty and the filter starts unselected; callers set them afterwards.
		/// </summary>
		public Filter(string id, string name, DateTime lastViewDate)
		{
			this.id = id;
			this.name = name;
			this.lastViewDate = lastViewDate;
			this.selected = false;
			this.poolColor = "";
			this.iconTextColor = "";
			this.iconBackgroundColor = "";
		}

		public override string ToString()
		{
			// Throws if name has been set to null.
			return name.ToString();
		}
	}
}
