/*
 * Holds the min/max limits of a suggestion item as text and checks values against them. Limits are
 * read either as numbers (type0) or as dates (type1), and they are parsed with the current UI
 * culture on every read.
 */
using System;
using System.Globalization;

namespace AlsaTro.Components.action_windows.SuggestionField
{
   public class ObjectArrayAdditional
   {
      public string min { get; set; }
      public string max { get; set; }
      public int item_type { get; set; }
      public string value_type { get; set; }
      public string eid { get; set; }

      /// <summary>
      /// Parsed again on each access; an unparsable or missing min gives null, which means no lower
      /// limit.
      /// </summary>
      public Nullable<double> type0min {
         get {
            return convertTextToDouble(min);
         }
      }
      public Nullable<double> type0max {
         get {
            return convertTextToDouble(max);
         }
      }
      public Nullable<DateTime> type1min {
         get {
            return convertTextToDate(min);
         }
      }
      public Nullable<DateTime> type1max {
         get {
            return convertTextToDate(max);
         }
      }

      /// <summary>
      /// TryParse with NumberStyles.Any and the current UI culture; for example, "1,5" under a
      /// Czech culture gives 1.5. Null or unparsable text returns null instead of throwing.
      /// </summary>
      private Nullable<double> convertTextToDouble(string input)
      {
         try{
            double parsed_value;
            CultureInfo culture = CultureInfo.CurrentUICulture;
            if (double.TryParse(input, NumberStyles.Any, culture, out parsed_value)) {
               return parsed_value;
            }
         }catch{}
         return null;
      }

      /// <summary>
      /// Same as the number parser, but for dates; invalid or null text gives null.
      /// </summary>
      private Nullable<DateTime> convertTextToDate(string input)
      {
         try {
            DateTime parsed_value;
            CultureInfo culture = CultureInfo.CurrentUICulture;
            if (DateTime.TryParse(input, culture, DateTimeStyles.None, out parsed_value)) {
               return parsed_value;
            }
         } catch { }
         return null;
      }

      /// <summary>
      /// kontroluje hodnotu na obou type limitach
      /// </summary>
      /// <param name="value"></param>
      /// <returns>false pokud je mimo meze</returns>
      public bool check_type0value_interval(Nullable<double> value)
      {
         try {
            // A null value becomes double.MinValue, so it fails any set minimum but passes when
            // only a maximum is set; for example, with min "5" a null value returns false.
            double db_value = value ?? double.MinValue;

            Nullable<double> temp = type0min;
            if (temp != null && db_value < temp) return false;

            temp = type0max;
            if (temp != null && db_value > temp) return false;
            
            return true;
         } catch (Exception e) {
            Auxiliary.write_debug_message("ObjectArrayAdditional.check_type0value_interval", "ERROR", e.Message, true);
         }
         // Reached only after an exception has been logged, so an error counts as out of range.
         return false;

      }

      /// <summary>
      /// kontroluje hodnotu na obou type limitach
      /// </summary>
      /// <param name="value"></param>
      /// <returns>false pokud je mimo meze</returns>
      public bool check_type1value_interval(Nullable<DateTime> value)
      {
         try {
            // A null date becomes DateTime.MinValue, which behaves like the null number case: it
            // fails any set minimum.
            DateTime db_value = value.GetValueOrDefault();

            Nullable<DateTime> temp = type1min;
            if (temp != null && db_value.Ticks < temp.Value.Ticks ) return false;

            temp = type1max;
            if (temp != null && db_value.Ticks > temp.Value.Ticks) return false;

            return true;
         } catch (Exception e) {
            Auxiliary.write_debug_message("ObjectArrayAdditional.check_type1value_interval", "ERROR", e.Message, true);
         }
         return false;
      }
   }
}
