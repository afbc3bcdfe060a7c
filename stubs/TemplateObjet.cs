// Stand-in of the host's TemplateObjet: a step of a progress window and the items of a Categoriseur.
namespace TemplateObjet
{
    public class ProgressStep
    {
        public ProgressStep(string Title, string Description, bool Done)
        {
            this.Title = Title;
            this.Description = Description;
            this.Done = Done;
        }

        public string Title { get; }
        public string Description { get; }
        public bool Done { get; }
    }
}

namespace TemplateObjet.Interfaces
{
    public interface ICategorizableItem
    {
        string Id { get; }
        string Name { get; }
        string Category { get; }
    }
}
