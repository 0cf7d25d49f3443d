using System.Collections.Generic;

namespace ZvitData
{
    /// <summary>
    /// Base class for all entities of iOS business object tier.
    /// </summary>
    public abstract class AcdfuEntityBase
    {
        #region Abstract validations
        /// <summary>
        /// Checks that all required properties have been assigned.
        /// </summary>
        /// <param name="list"></param>
        protected abstract void ValidateRequired(List<AcdfuValidationMessage> list);

        /// <summary>
        /// Performs value range checking
        /// </summary>
        /// <param name="list"></param>
        protected abstract void ValidateRange(List<AcdfuValidationMessage> list);

        /// <summary>
        /// Performs database type checking
        /// </summary>
        /// <param name="list"></param>
        protected abstract void ValidateDbType(List<AcdfuValidationMessage> list);
        #endregion

        /// <summary>
        /// Validate iOS entity, returns empty list if validation succeeds.
        /// </summary>
        /// <returns></returns>
        public virtual List<AcdfuValidationMessage> Validate()
        {
            // Collects messages from all three checks rather than stopping at the first failure,
            // so an empty list is the only success signal and callers see every problem at once.
            List<AcdfuValidationMessage> list = new List<AcdfuValidationMessage>();

            // Overrides add their messages in this order: required, then range, then database
            // type; callers reading the list see them grouped that way.
            ValidateRequired(list);
            ValidateRange(list);
            ValidateDbType(list);

            return list;
        }
    }
}
