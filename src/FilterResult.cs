namespace TaskPoolTray
{
	/// <summary>
	/// Representets notification content of one filter.
	/// </summary>
	public struct FilterResult
	{
		/// <summary>
		/// Being a struct, copies taken from a list are independent; setting a property on one
		/// leaves the stored item unchanged.
		/// </summary>
		private string filterId;
		/// <summary>
		/// Filter id
		/// </summary>
		public string FilterId
		{
			get { return filterId; }
			set { filterId = value; }
		}
		private string filterName;
		/// <summary>
		/// Filter name
		/// </summary>
		public string FilterName
		{
			get { return filterName; }
			set { filterName = value; }
		}
		/// <summary>
		/// Both counts start at zero in a default instance.
		/// </summary>
		private int tasksCount;
		/// <summary>
		/// Tasks count that are in the filter
		/// </summary>
		public int TasksCount
		{
			get { return tasksCount; }
			set { tasksCount = value; }
		}
		private int newCommentsCount;
		/// <summary>
		/// New comments in the tasks that are in the filter
		/// </summary>
		public int NewCommentsCount
		{
			get { return newCommentsCount; }
			set { newCommentsCount = value; }
		}
	}
}
