/*
 * A named section contract that reports pending changes and saves them.
 */
namespace EvreTix.Adm.Sections
{
    public interface IDataSection
    {
        string SectionName { get; }
        bool HasChanges();
        void SaveChanges();
    }
}
