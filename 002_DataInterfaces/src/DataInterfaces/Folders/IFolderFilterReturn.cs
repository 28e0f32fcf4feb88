/*
 * Result of building a folder filter: the where text, its parameters and an optional date range,
 * plus steps that fold a prior selection and a marushka condition into it.
 */
using System;
using DataInterfaces.Data;

namespace DataInterfaces.Folders {
	public interface IFolderFilterReturn {
		DateTime? datum_do { get; set; }
		DateTime? datum_od { get; set; }
		string where { get; set; }
		string prior_choice { get; }
		IDatabaseParameters parameters { get; set; }
		void process_prior_selection(IChoosenIds prior, IRoleFolder parent);
		string getCondition();
		void check_marushka_condition(string marushka, IRoleFolder folder);
	}
}
