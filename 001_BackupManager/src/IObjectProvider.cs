using System.Collections.Generic;
using System.Reflection;

namespace MELVILIA.Config.ClassConfig
{

    /// <summary>
    /// Інтерфейс об'єкта, що реєструє та генерує запитуванні об'єкти.
    /// d_requirements
    /// </summary> 
    public interface IObjectProvider
    {
        /// <summary>Оточення даних користувача  програми.</summary> 
        IDMFEnvironment Env
        {
            // Env has only a getter here, so callers cannot replace the provider's environment
            // through this interface; IObjectWithMELVILIAEnvironment exposes a setter instead.
            get;
        }
        /// <summary>Сгенерувати об'єкт.</summary> 
        /// <param name="object_type">String.</param> 
        object GetObject(System.String object_type);
        /// <summary>Сгенерувати об'єкт.</summary> 
        /// <param name="object_type">Type.</param> 
        object GetObject(System.Type object_type);
        /// <summary>Сгенерувати об'єкт.</summary> 
        /// <param name="object_type">Type.</param> 
        /// <param name="param">Object[].</param> 
        object GetObject(System.Type object_type, System.Object[] param);

        /// <summary>Сгенерувати об'єкт.</summary>
        /// <param name="customEnvironment">Словник інформації про користувача.</param>
        /// <param name="object_type">Type.</param> 
        /// <param name="param">Object[].</param> 
        object GetObject(System.Type object_type, System.Object[] param, Dictionary<string, object> customEnvironment);
        /// <summary>Зареєструвати певний тип.</summary> 
        /// <param name="name">Type.</param> 
        /// <param name="ForActive">String.</param> 
        /// <param name="active_params">Object[].</param> 
        /// <param name="remote">String.</param> 
        /// <param name="create_once">Boolean.</param> 
        void AddSimpleType(System.Type name, System.String ForActive, System.Object[] active_params, System.String remote, System.Boolean create_once);
        /// <summary>Використовувати тільки локальні об'єкти.</summary>
        bool OnlyLocal
        {
            // OnlyLocal must be both readable and writable on every implementation, so it can be
            // switched after the provider is created.
            get;
            set;
        }

        /// <summary>
        /// UseInternalConfig carries no documented meaning here; implementers must supply both the
        /// getter and the setter.
        /// </summary>
        System.Boolean UseInternalConfig
        {
            get;
            set;
        }

        /// <summary>
        /// MainServiceAddr is a plain string that callers can change at any time; Reset also takes
        /// a server address as a string, separately from this property.
        /// </summary>
        System.String MainServiceAddr
        {
            get;
            set;
        }

        /// <summary>скинути кэшований об'єк.т</summary> 
        /// <param name="remoteServerAddr">адрес сервера для кешованого сервісу усіх даних</param> 
        void Reset(System.String remoteServerAddr);
        /// <summary>отримати збірку в пам'ялі.</summary> 
        /// <param name="name">String.</param> 
        System.Reflection.Assembly GetInMemoryAssembly(System.String name);
    }


}
