/*
 * Enumerates the kinds of folder filter items, stored as short values.
 */
using System;

namespace DataInterfaces.Enums {
    public enum FolderFilterItemType : short {
        String,
        Number,
        ListOfValues,
        Date,
		UpperLike,
		SubQuery
    }
}
