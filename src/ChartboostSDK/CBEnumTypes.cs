namespace ChartboostSDK {
	/// <summary>
	/// A limited set of level types that are provided for convenience.
	/// </summary>
	public enum CBLevelType {
	  /// <summary>
	  /// Values are explicit and start at 1, so no member is zero.
	  /// </summary>
	  HIGHEST_LEVEL_REACHED = 1,
	  CURRENT_AREA = 2,
	  CHARACTER_LEVEL = 3,
	  OTHER_SEQUENTIAL = 4,
	  OTHER_NONSEQUENTIAL = 5
	}
	
	/// <summary>
	/// <para>
	/// Describes how Unity's status bar is handled when CBPlugin shows a view on iOS.
	/// </para>
	/// </summary>
	public enum CBStatusBarBehavior {
		/// <summary>
		/// Ignore is zero, the default.
		/// </summary>
		Ignore, 
		RespectButtons,
		Respect
	};
}
