/*
 * Resource store tied to a source file that finds resources by name and records its last error.
 */
using System;

namespace DataInterfaces.Resource {
	public interface IResources {
		string sourceFileName { get; }
		DateTime? lastFileWrite { get; }
		Exception error { get; set; }
		IBase GetResource(string name);
	}
}
