/*
 * Exposes the insert and update select keys a window carries.
 */
using System;

    public interface ISqlHolder
    {
        String select_for_insert { get; set; }
        String select_for_update { get; set; }
    }
