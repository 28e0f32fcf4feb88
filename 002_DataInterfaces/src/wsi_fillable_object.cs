/// <summary>
/// objekt, který lze naplnit a identifikovat v js
/// </summary>
public interface wsi_fillable_object
{
    /// <summary>
    /// identifikátor pro js
    /// </summary>
    string js_id { get; }
}
