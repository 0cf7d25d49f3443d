namespace MELVILIA.Config.ClassConfig
{

    /// <summary>
    /// Об'єкт, що знає про оточення даних користувача .
    /// d_user_data_environment
    /// </summary> 
    public interface IObjectWithMELVILIAEnvironment
    {
        /// <summary>Оточення даних користувача  програми.</summary> 
        IDMFEnvironment Env
        {
            // Unlike IObjectProvider.Env, this has a setter, so the environment can be assigned
            // after construction.
            get; set;
        }
    }


}
