namespace MELVILIA.Config
{
  /// <summary>
  /// The state of a registered service end point.
  /// </summary>
  public enum ServiceStatus
  {
    Unknown,
    Running,
    Stopped
  }
}
