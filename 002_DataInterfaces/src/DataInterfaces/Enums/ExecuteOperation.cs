namespace DataInterfaces.Enums {
	/// <summary>
	/// Each member carries an explicit number in short storage, so adding a value in the middle
	/// renumbers every later member.
	/// </summary>
	public enum ExecuteOperation : short {
		equal,				// rovno
		equal_or_greater,	// rovno alebo viac
		equal_or_lower,		// rovno alebo menej
		is_in,				// obsahuje
		not_in,				// neobsahuje
		different,			// rozdielne od
		lower,				// menej ako
		greater				// viac ako
	}
}
