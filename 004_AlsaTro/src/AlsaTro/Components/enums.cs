/*
 * Defines comparison operators for condition expressions and a table sort direction, which
 * includes a none value.
 */
using DataInterfaces.Data;

namespace AlsaTro.Components {
   // pro třídu tordalor_a_condition_expresion členění na operace
   public enum spse_a_condition_operations {
      equal,
      equal_or_greater,
      equal_or_lower,
      is_in,
      not_in,
      different,
      lower,
      greater
   }

   public enum spse_table_direction {
      none,
      ascending,
      descending
   }

}
