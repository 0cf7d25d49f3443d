namespace ZvitClientInterface.Properties
{
    /// <summary>
    /// The newer toolbar pictures that the client's views look up by name (itemnew12, ...); the first commit holds
    /// none of them, so the resources stand empty and each look-up gives null (the tool keeps its picture).
    /// </summary>
    public static class Resourcesnew
    {
        private static System.Resources.ResourceManager resourceMan;

        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("ZvitClientInterface.Properties.Resourcesnew", typeof(Resourcesnew).Assembly);
                return resourceMan;
            }
        }
    }
}
