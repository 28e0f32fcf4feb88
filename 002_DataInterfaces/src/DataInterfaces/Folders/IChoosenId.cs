/*
 * A named key with alternative alias names and its chosen string values, cloneable.
 */
using System;
using System.Collections.Generic;

namespace DataInterfaces.Folders {
	public interface IChoosenId : ICloneable {
		string name { get; set; }
		List<string> alias_list { get; set; }
		string[] values { get; set; }
	}
}
