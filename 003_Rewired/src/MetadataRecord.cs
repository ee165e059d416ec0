/// <summary>
/// Stores one caption string, which the property reads and writes without any checks, so null is
/// allowed.
/// </summary>
public class MetadataRecord
{
  private string caption;

  public string Caption
  {
    get
    {
      return this.caption;
    }
    set
    {
      this.caption = value;
    }
  }
}
