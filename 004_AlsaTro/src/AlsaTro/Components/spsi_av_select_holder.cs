/*
 * Exposes two settable string properties, select_for_insert and select_for_update, for
 * implementers.
 */
namespace AlsaTro.Components {
   public interface spsi_av_select_holder {
      string select_for_insert { get; set; }
      string select_for_update { get; set; }
   }
}
