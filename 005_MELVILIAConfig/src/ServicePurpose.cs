namespace MELVILIA.Config
{
  /// <summary>
  /// What a registered service end point serves: the application itself or the main server.
  /// </summary>
  public enum ServicePurpose
  {
    Application,
    Server
  }
}
