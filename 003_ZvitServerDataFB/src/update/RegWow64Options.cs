namespace update
{
  /// <summary>
  /// Which registry view a key is opened in, as the Windows access flags name them.
  /// </summary>
  public enum RegWow64Options
  {
    None = 0,
    KEY_WOW64_64KEY = 0x0100,
    KEY_WOW64_32KEY = 0x0200
  }
}
