/*
 * Pairs a start date setting and an end date setting into one interval.
 */
namespace DataInterfaces.Folders {
	public interface IFolderDateIntervals {
		IFolderDateIntervalItem date_from { get; set; }
		IFolderDateIntervalItem date_to { get; set; }
	}
}
